// The start: plays the Unity engine's part for the scripts in src/. It builds the scene, runs the
// frames and hands in the touches read from standard input, then prints what each line changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each Engine.Frame call advances the clock by this many seconds, 0.03125. Every touch and set
	/// line runs one frame, and a wait line runs as many as fit.
	/// </summary>
	public const float Frame = 1f / 32;
	/// <summary>
	/// Buttons stand at x = 100 + 200 × index and y 1000. KO is index 6, so it sits at (1300,
	/// 1000).
	/// </summary>
	static readonly string[] Buttons = { "ING", "ESP", "POR", "HDOn", "HDOff", "OK", "KO", "Mix", "BotonInventario" };
	/// <summary>
	/// Laid out in rows of 11, 170 apart and 180 between rows. Fuse, index 1, is at (270, 150). The
	/// name "Cubo Agua" contains a space, which Run handles by joining the words after the first.
	/// </summary>
	static readonly string[] Items = {
		"Trapo", "Fuse", "TuboCar", "TuboCarPolvora", "Polvora", "Alcohol", "Llave1", "Llave2", "Llave3", "Llave4", "Medicina",
		"Medicina2", "Medicina3", "Medicina4", "Pilas", "Linterna", "LinternaBateria", "Palo", "Garrafa", "GarrafaF", "GarrafaTrapo", "Jeringa",
		"Saco", "Guantes", "JeringaV", "Mechero", "Book", "Tijeras", "Sierra", "Destor", "Barra", "Rope", "Tubo",
		"Pala", "Pala1", "Pala2", "Mask", "TuboTig", "Pica", "Dinamita", "Cubo", "Cubo Agua" };

	public static void Main()
	{
		BuildScene();
		// The first frame runs every Start, so its changes, such as Load's stored size, are
		// printed before any input is read.
		Print(() => Engine.Frame(Frame));
		string line;
		while ((line = Console.ReadLine()) != null)
			Print(() => Run(line));
	}

	// The scene, as the engine would load it, on a display of 1920 by 1080: one world unit a pixel.
	public static void BuildScene()
	{
		// Set before the first frame, so Load.Start stores 1920 by 1080.
		Screen.width = 1920;
		Screen.height = 1080;
		GameObject camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		// Rays start at this z and go along +z. Items at z 0 have their near face at -0.5 and the
		// tray at z 1 has its near face at 0.5, so an item is hit before the tray behind it.
		camera.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		new GameObject("Load").AddComponent<Load>();
		GameObject inventory = new GameObject("Inventario");
		inventory.AddComponent<AudioSource>();
		// The label that the inventory writes lives on its own object named Text.
		inventory.AddComponent<ToqueInvent>().Text = new GameObject("Text").AddComponent<TextMesh>();
		TUTORIAL tutorial = new GameObject("Tutorial").AddComponent<TUTORIAL>();
		tutorial.t1 = new GameObject("t1");
		tutorial.t2 = new GameObject("t2");
		tutorial.t3 = new GameObject("t3");
		tutorial.t4 = new GameObject("t4");
		new GameObject("Puerta").AddComponent<QuitCerrado>();
		GameObject save = new GameObject("Save");
		save.transform.position = new Vector3(300, 500, 2);
		// Save has no collider, so no touch can hit it.
		save.AddComponent<Save>();
		Sube sube = new GameObject("Ascensor").AddComponent<Sube>();
		sube.Anix = sube.gameObject.AddComponent<Animator>();
		// The tray lies behind the items; the buttons stand in a row above it.
		Box("Bandeja", 960, 450, 1, 1920, 900).tag = "Bandeja";
		for (int i = 0; i < Buttons.Length; i++)
			Box(Buttons[i], 100 + 200 * i, 1000, 0, 150, 100);
		// Find returns the first shown object with this name, which is the Mix button that Box has
		// just made.
		GameObject.Find("Mix").AddComponent<Animator>();
		for (int i = 0; i < Items.Length; i++)
			Box(Items[i], 100 + 170 * (i % 11), 150 + 180 * (i / 11), 0, 100, 100).tag = "Objeto";
	}

	/// <summary>
	/// The collider is centred on the object, with the given width and height and a depth of 1.
	/// </summary>
	static GameObject Box(string name, float x, float y, float z, float width, float height)
	{
		GameObject box = new GameObject(name);
		box.transform.position = new Vector3(x, y, z);
		box.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return box;
	}

	// One line of input, run as frames of the engine.
	public static void Run(string line)
	{
		// An empty or blank line leaves no first word, so the switch falls through to "not
		// understood".
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case "began": case "moved": case "ended":
					float x = 0, y = 0;
					// An object name is tried first, and the touch lands on that object's centre.
					// Otherwise the line must be exactly "phase x y", as in "moved 960 850".
					GameObject target = GameObject.Find(string.Join(" ", words.Skip(1)));
					if (target != null) { x = target.transform.position.x; y = target.transform.position.y; }
					else if (words.Length != 3 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
						|| !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) break;
					// The touch lasts exactly one frame and is then cleared, so the next frame
					// sees no touch.
					Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = Enum.Parse<TouchPhase>(words[0], true) } };
					Engine.Frame(Frame);
					Input.touches = new Touch[0];
					return;
				case "set":
					// An unknown field name breaks out of the switch and is reported as not
					// understood.
					var field = typeof(INICIO).GetField(words[1], BindingFlags.Public | BindingFlags.Static);
					if (field == null) break;
					// "set INTER 21 1" sets INTER[21] to 1.
					if (field.FieldType == typeof(int[]))
						INICIO.INTER[int.Parse(words[2])] = int.Parse(words[3]);
					else if (field.FieldType == typeof(GameObject))
						field.SetValue(null, GameObject.Find(string.Join(" ", words.Skip(2))));
					else
						field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
					Engine.Frame(Frame);
					return;
				case "wait":
					// "wait 0.1" runs frames starting at time 0, 0.03125, 0.0625 and 0.09375, so
					// four frames in all. "wait 0" runs none.
					for (double time = 0; time < double.Parse(words[1], CultureInfo.InvariantCulture); time += Frame)
						Engine.Frame(Frame);
					return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException) { }
		// Reached by a break, or by missing words, bad numbers or overflow caught above.
		Console.WriteLine("not understood: " + line);
	}

	/// <summary>
	/// Compares state before and after the action and prints only keys whose text changed. A key
	/// that is new shows "none" as its old value, and a key that disappears is not printed.
	/// </summary>
	static void Print(Action action)
	{
		Dictionary<string, string> before = State();
		action();
		foreach (var after in State())
		{
			string old = before.GetValueOrDefault(after.Key, "none");
			if (old != after.Value) Console.WriteLine($"{after.Key}: {old} -> {after.Value}");
		}
	}

	/// <summary>
	/// Keys are built from object names, so objects with the same name overwrite each other and the
	/// last one wins.
	/// </summary>
	static Dictionary<string, string> State()
	{
		var state = new Dictionary<string, string>();
		foreach (var field in typeof(INICIO).GetFields(BindingFlags.Public | BindingFlags.Static))
			if (field.GetValue(null) is int[] values)
				for (int i = 0; i < values.Length; i++) state[$"INICIO.{field.Name}[{i}]"] = Show(values[i]);
			else state["INICIO." + field.Name] = Show(field.GetValue(null));
		state["Load"] = $"{Load.Ancho}x{Load.Alto}";
		state["Screen"] = $"{Screen.width}x{Screen.height}";
		foreach (GameObject o in Engine.objects)
		{
			state[o.name + ".position"] = Show(o.transform.position);
			state[o.name + ".tag"] = o.tag;
			state[o.name + ".shown"] = Show(o.activeSelf);
			if (o.GetComponent<TextMesh>() is TextMesh label) state[o.name + ".text"] = "'" + label.text + "'";
			if (o.GetComponent<AudioSource>() is AudioSource audio) state[o.name + ".plays"] = Show(audio.plays);
			if (o.GetComponent<Animator>() is Animator animator)
				foreach (var value in animator.integers) state[$"{o.name}.Animator.{value.Key}"] = Show(value.Value);
		}
		return state;
	}

	/// <summary>
	/// The invariant culture keeps 0.5 from being written as 0,5.
	/// </summary>
	static string Show(object value) => value switch
	{
		null => "null",
		GameObject o => o.name,
		Vector3 p => FormattableString.Invariant($"({p.x}, {p.y}, {p.z})"),
		_ => Convert.ToString(value, CultureInfo.InvariantCulture),
	};
}
