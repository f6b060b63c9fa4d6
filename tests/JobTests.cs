/*
 * Tests the game scripts by driving them with the same lines the start reads, then checking
 * INICIO, the scene objects and their components. Before every test, Fresh returns INICIO's static
 * fields to their defaults, clears the engine and rebuilds the scene, because all of that state is
 * static and would otherwise carry over between tests. The Each helper records one reading after
 * each line, so a test can state how a value steps through a sequence.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// One test a job of shared/jobs.md, then the rules they rest on: each from a fresh scene and
// INICIO's defaults, driven with the start's own lines.
public class JobTests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so each test starts from a fresh scene.
	/// </summary>
	public JobTests() { Fresh(); }

	static void Fresh()
	{
		foreach (FieldInfo field in typeof(INICIO).GetFields(BindingFlags.Public | BindingFlags.Static))
			field.SetValue(null, field.GetValue(null) is int[] inter ? new int[inter.Length]
				: field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Engine.Reset();
		Program.BuildScene();
		// One frame runs every Start, so Load already holds 1920 by 1080 when a test begins.
		Engine.Frame(Program.Frame);
	}

	static void Run(params string[] lines) { foreach (string line in lines) Program.Run(line); }
	/// <summary>
	/// Returns one reading per line, taken after that line has run.
	/// </summary>
	static T[] Each<T>(Func<T> read, params string[] lines) => lines.Select(line => { Program.Run(line); return read(); }).ToArray();
	static GameObject Find(string name) => GameObject.Find(name);
	static Vector3 At(string name) => Find(name).transform.position;
	static string Label => Find("Text").GetComponent<TextMesh>().text;

	[Fact]
	public void TutorialPanelsAreShownExactlyWhileTheirFlagIsOne()
	{
		TUTORIAL tutorial = Find("Tutorial").GetComponent<TUTORIAL>();
		Func<string> shown = () => string.Concat(new[] { tutorial.t1, tutorial.t2, tutorial.t3, tutorial.t4 }.Select(t => t.activeSelf ? 1 : 0));
		// Each string shows t1 to t4 in order. Setting INTER[21] to 1 shows t1 alone, setting it
		// back to 0 hides all four, and setting INTER[24] to 1 shows t4.
		Assert.Equal(new[] { "1000", "1000", "0000", "0001" }, Each(shown, "set INTER 21 1", "set INTER 23 2", "set INTER 21 0", "set INTER 24 1"));
	}

	[Fact]
	public void DoorOpensOnFlag28AndStaysOpen()
	{
		// The wait shows that the door keeps Untagged without the flag. Once INTER[28] is 1, the
		// door's tag stays Abierto even after the flag is cleared.
		Assert.Equal(new[] { "Untagged", "Abierto", "Abierto" }, Each(() => Find("Puerta").tag, "wait 0.1", "set INTER 28 1", "set INTER 28 0"));
	}

	[Fact]
	public void SavePointIsHeldAtHeight1000WhileStressIsZeroOrBelow()
	{
		// After the first frame with Stress at 0, Save has moved from y 500 to y 1000.
		Assert.Equal(new Vector3(300, 1000, 2), At("Save"));
		Run("set Stress 1");
		Find("Save").transform.position = new Vector3(4, 5, 6);
		Run("wait 0.1");
		Assert.Equal(new Vector3(4, 5, 6), At("Save"));
		Run("set Stress -1");
		// Only y is reset, while x and z keep the values set by hand.
		Assert.Equal(new Vector3(4, 1000, 6), At("Save"));
	}

	[Fact]
	public void RiseAnimationReturnsToZeroOneSecondAfterSubir()
	{
		Animator animator = Find("Ascensor").GetComponent<Animator>();
		// The value is still 1 after about 0.9 seconds and is 0 by about one second later.
		Assert.Equal(new[] { 1, 1, 1, 0 }, Each(() => animator.integers["Sube"], "set Subir true", "set Subir false", "wait 0.9", "wait 0.1"));
	}

	[Fact]
	public void LoadStoresTheScreenSize()
	{
		Assert.Equal((1920, 1080), (Load.Ancho, Load.Alto));
	}

	[Fact]
	public void NoTouchActsWhileLoadingOrWithoutACamera()
	{
		GameObject camera = Find("Camera");
		// While Cargar is true, the release on ING changes nothing.
		Run("set Cargar true", "ended ING", "set Cargar false");
		// With the camera hidden, Camera.main finds no camera.
		camera.SetActive(false);
		Run("ended ING");
		Assert.Equal(0, INICIO.Idioma);
		camera.SetActive(true);
		Run("ended ING");
		Assert.Equal(1, INICIO.Idioma);
	}

	[Fact]
	public void LanguageButtonsStepTheLanguageOnRelease()
	{
		// Pressing does nothing and releasing acts: ING gives 1, ESP gives 2 and POR gives 0.
		Assert.Equal(new[] { 0, 1, 2, 0 }, Each(() => INICIO.Idioma, "began ING", "ended ING", "ended ESP", "ended POR"));
	}

	[Fact]
	public void HdButtonsSetHalfOrAllOfTheStoredSize()
	{
		// HDOn halves the stored 1920 by 1080 to 960 by 540.
		Assert.Equal(new[] { "960x540 True", "1920x1080 False" }, Each(() => $"{Screen.width}x{Screen.height} {INICIO.HD}", "ended HDOn", "ended HDOff"));
	}

	[Fact]
	public void TouchingAnItemShowsItsNameWithTheTapSound()
	{
		Run("set Idioma 1", "began Trapo");
		Assert.Equal("Trapo sucio", Label);
		Assert.Equal(1, Find("Inventario").GetComponent<AudioSource>().plays);
		// Touching the tray instead of an item empties the label.
		Run("began Bandeja");
		Assert.Equal("", Label);
	}

	[Fact]
	public void ItemNamesFollowIdiomaAndTheBucketState()
	{
		// Idioma 3 gives an empty label.
		Assert.Equal(new[] { "Dirty cloth", "Trapo sucio", "Pano sujo", "" }, new[] { 0, 1, 2, 3 }.Select(idioma => { INICIO.Idioma = idioma; Run("began Trapo"); return Label; }));
		INICIO.Idioma = 0;
		// The Cubo object is named only while Cubo is 1, and Cubo Agua only while Cubo is 2.
		Assert.Equal(new[] { "", "", "Cubo", "", "", "Cubo con agua" }, Each(() => Label, "began Cubo", "set Cubo 1", "began Cubo", "began Cubo Agua", "set Cubo 2", "began Cubo Agua"));
	}

	[Fact]
	public void MixRunsTheRecipeOfBothSlots()
	{
		Animator mix = Find("Mix").GetComponent<Animator>();
		mix.SetInteger("Estados", 1);
		Run("set Suma1 Pilas", "set Suma2 Linterna", "began Mix");
		Assert.Equal((10, 2, 2, 1), (INICIO.Energy, INICIO.Pilas, INICIO.Linterna, INICIO.LinternaBateria));
		Assert.True(INICIO.Suma1 == null && INICIO.Suma2 == null);
		Assert.Equal(0, mix.integers["Estados"]);
	}

	[Fact]
	public void EveryRecipeWorksInEitherOrder()
	{
		var recipes = new (string, string, Func<bool>)[] {
			("Pilas", "Linterna", () => INICIO.Energy == 10 && INICIO.Pilas == 2 && INICIO.Linterna == 2 && INICIO.LinternaBateria == 1),
			("TuboCar", "Polvora", () => INICIO.TuboCar == 2),
			("TuboCarPolvora", "Rope", () => INICIO.TuboCar == 3 && INICIO.Dinamita == 1 && INICIO.Rope == 2),
			("Alcohol", "Mask", () => INICIO.Mascara == 2),
			("Pala", "Sierra", () => INICIO.Pala == 2 && INICIO.Pala1 == 1 && INICIO.Pala2 == 1),
			("Tijeras", "Tubo", () => INICIO.Tubo == 2 && INICIO.TuboTig == 1),
			("GarrafaF", "Trapo", () => INICIO.GarrafaF == 2 && INICIO.Trapo == 2 && INICIO.GarrafaTrapo == 1) };
		// Each pair is tried in both slot orders, with Fresh between tries so the counters start
		// from zero.
		foreach (var (a, b, done) in recipes.Concat(recipes.Select(r => (r.Item2, r.Item1, r.Item3))))
		{
			Fresh();
			Run("set Suma1 " + a, "set Suma2 " + b, "began Mix", "wait 0.1");
			Assert.True(done() && INICIO.Suma1 == null && INICIO.Suma2 == null && !INICIO.Error3, a + " + " + b);
		}
	}

	[Fact]
	public void MixSetsError3OnlyForTwoItemsWithNoRecipe()
	{
		// With only one slot filled, Mix does not set Error3.
		Run("set Suma1 Trapo", "began Mix");
		Assert.False(INICIO.Error3);
		Run("set Suma2 Fuse", "began Mix");
		Assert.True(INICIO.Error3);
	}

	[Fact]
	public void OkClearsTheErrors()
	{
		Run("set RETARD true", "set Error2 true", "set Error3 true", "began OK");
		Assert.False(INICIO.RETARD || INICIO.Error2 || INICIO.Error3);
	}

	[Fact]
	public void OkAfterAReleaseDeletesTheSelectedItem()
	{
		// Selects Trapo, gives one Trapo, asks for deletion and then releases the touch.
		Run("set BtnInvet true", "began Trapo", "set Trapo 1", "set Eliminar true", "ended Trapo");
		Assert.True(INICIO.Seguro);
		Run("began OK");
		Assert.Equal(0, INICIO.Trapo);
		Assert.False(INICIO.Seguro || INICIO.Eliminar);
	}

	[Fact]
	public void KoCancelsTheDeleteAndMovesTheItemToTheTouch()
	{
		Run("set BtnInvet true", "began Trapo", "set Trapo 1", "set Eliminar true", "ended Trapo", "began KO");
		Assert.Equal(1, INICIO.Trapo);
		Assert.False(INICIO.Seguro || INICIO.Eliminar);
		// The item is moved to the KO button's position, (1300, 1000), and keeps z 0.
		Assert.Equal(new Vector3(1300, 1000, 0), At("Trapo"));
	}

	[Fact]
	public void InventoryButtonOpensTheInventoryUnlessError3()
	{
		Run("set BtnInvet true", "set ESPERA true", "set Error3 true", "began BotonInventario");
		Assert.True(INICIO.BtnInvet && INICIO.ESPERA);
		Run("set Error3 false", "began BotonInventario");
		Assert.False(INICIO.BtnInvet || INICIO.ESPERA);
	}

	[Fact]
	public void TouchingAnItemSelectsItAndTheTrayDropsIt()
	{
		Run("set BtnInvet true", "began Fuse");
		// Fuse's built position, index 1 in the item row.
		Assert.Equal((270f, 150f), (INICIO.PosIniX, INICIO.PosIniY));
		// After the release, a touch on the tray and a drag leave Fuse where it started.
		Run("ended Fuse", "began Bandeja", "moved 960 850");
		Assert.Equal(new Vector3(270, 150, 0), At("Fuse"));
	}

	[Fact]
	public void DraggingMovesTheSelectedItemInItsOwnPlane()
	{
		Run("set BtnInvet true", "began Trapo", "moved 960 850");
		Assert.Equal(new Vector3(960, 850, 0), At("Trapo"));
	}

	[Fact]
	public void NoDragDuringAnErrorADeleteConfirmOrWithBtnInvetFalse()
	{
		// Each gate is tried alone from a fresh scene, and Trapo must stay at its built position
		// (100, 150, 0).
		foreach (string gate in new[] { "set Error3 true", "set Seguro true", "set BtnInvet false" })
		{
			Fresh();
			Run("set BtnInvet true", "began Trapo", gate, "moved 960 850");
			Assert.Equal(new Vector3(100, 150, 0), At("Trapo"));
		}
	}
}
