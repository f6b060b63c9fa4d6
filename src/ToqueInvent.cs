/*
 * Handles touch input on an inventory screen by casting a ray from the first touch through the
 * main camera and reacting to the name and tag of the object it hits. Released touches drive the
 * language and resolution buttons. New touches show a localized item label, clear error flags,
 * combine the two items held in INICIO.Suma1 and INICIO.Suma2, confirm or cancel a deletion, and
 * pick or drop the selected object. Moving touches drag that object. All game state is shared
 * through static INICIO fields, and two coroutines finish the work after short delays: one resets
 * the mix button's animator, the other clears the combine slots.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ToqueInvent : MonoBehaviour {
	/// <summary>
	/// Hit-point coordinates copied into Selected's position, both when a deletion is cancelled and
	/// while dragging.
	/// </summary>
	float x;
	float y;
	int tapCount;
	float s;
	bool d = false;
	/// <summary>
	/// True while a drag is in progress. A new touch is ignored while it is set, and it is reset to
	/// false only by a released touch whose ray hits a collider.
	/// </summary>
	public bool  Mov = false;
	Quaternion rot = Quaternion.identity;
	/// <summary>
	/// Label that receives the localized item name. It is blanked on every new touch that hits a
	/// collider.
	/// </summary>
	public TextMesh Text;
	/// <summary>
	/// Object picked by touching something tagged "Objeto". Drags move it, a cancelled deletion
	/// repositions it, and a confirmed deletion reads its name.
	/// </summary>
	GameObject Selected;
	/// <summary>
	/// Mix button object whose Animator is reset by Quitar.
	/// </summary>
	GameObject quit;
	Animator Anix;
	public virtual void  Start (){}

	public virtual void  Update (){
		// While INICIO.Cargar is true, no touch is processed at all.
		if (INICIO.Cargar == true) {return;}
		if (Input.touchCount > 0) {
			// Without a main camera the frame is skipped instead of failing in ScreenPointToRay.
			if (Camera.main == null) return;
			// Only the first touch is read. Any other fingers are ignored.
			Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			RaycastHit hit = new RaycastHit ();
			// The released and new-touch handling below runs only when the ray hits a collider.
			// Drag handling further down sits outside this test.
			if (Physics.Raycast (ray, out hit)) {
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
					// A pending delete request is promoted to the confirmation state on any
					// released touch that hits a collider. The next new touch on OK or KO is then
					// handled by the confirmation block instead of the plain OK handler.
					if (INICIO.Eliminar == true)
						INICIO.Seguro = true;
					Mov = false;
//					====================================================================MENSIJES
					if (hit.collider.gameObject.name == "ING") {
						// The label blocks below read Idioma as an index: 0 picks the first
						// string, 1 the second and 2 the third.
						INICIO.Idioma = 1;
						GetComponent <AudioSource>().Play();	
						return;
					}
					if (hit.collider.gameObject.name == "ESP") {
						INICIO.Idioma = 2;
						GetComponent <AudioSource>().Play();	return;
					}
					if (hit.collider.gameObject.name == "POR") {
						INICIO.Idioma = 0;
						GetComponent <AudioSource>().Play();	return;
					}
					if (hit.collider.gameObject.name == "HDOn") {
						GetComponent <AudioSource>().Play();	
						// Integer halves of the stored size are applied in full screen. For
						// example, 1920×1080 becomes 960×540, and an odd width such as 1281
						// becomes 640.
						Screen.SetResolution (Load.Ancho / 2,Load.Alto / 2, true);
						INICIO.HD=true;
						return;
					}
					if (hit.collider.gameObject.name == "HDOff") {
						GetComponent <AudioSource>().Play();	
						// Restores the full stored size and clears the HD flag.
						Screen.SetResolution (Load.Ancho,Load.Alto, true);
						INICIO.HD=false;
						return;
					}
				}

				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					// A new touch is ignored while a drag is still marked as in progress.
					if (Mov == true)	return;
					// Records the touched object's starting x and y in shared state before any
					// other handling.
					INICIO.PosIniX = hit.collider.gameObject.transform.position.x;
					INICIO.PosIniY = hit.collider.gameObject.transform.position.y;
					// Blanked first, so a touch on an object not listed below leaves the label
					// empty, as does an Idioma outside 0–2.
					Text.text = string.Empty;

//					=====================================================MENSAJES
					if (hit.collider.gameObject.name == "Trapo") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Dirty cloth";else if (INICIO.Idioma == 1)Text.text = "Trapo sucio";else if (INICIO.Idioma == 2)Text.text = "Pano sujo";}
					if (hit.collider.gameObject.name == "Fuse") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Fuse";else if (INICIO.Idioma == 1)Text.text = "Fusible";else if (INICIO.Idioma == 2)Text.text = "Fusível";}
					if (hit.collider.gameObject.name == "TuboCar") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Wide tube";else if (INICIO.Idioma == 1)Text.text = "Tubo Ancho";else if (INICIO.Idioma == 2)Text.text = "Tubo de largura";}
					if (hit.collider.gameObject.name == "TuboCarPolvora") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Pipe with Gunpowder";else if (INICIO.Idioma == 1)Text.text = "Tubo con polvora";else if (INICIO.Idioma == 2)Text.text = "Tubulação com pólvora";}
					if (hit.collider.gameObject.name == "Polvora") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Polvora";else if (INICIO.Idioma == 1)Text.text = "Polvora";else if (INICIO.Idioma == 2)Text.text = "Pólvora";}
					if (hit.collider.gameObject.name == "Alcohol") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Poison";else if (INICIO.Idioma == 1)Text.text = "Veneno";else if (INICIO.Idioma == 2)Text.text = "Veneno";}
					if (hit.collider.gameObject.name == "Llave1") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Rusty key";else if (INICIO.Idioma == 1)Text.text = "Llave Oxidada";else if (INICIO.Idioma == 2)Text.text = "Chave oxidada";}
					if (hit.collider.gameObject.name == "Llave2") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Locker key";else if (INICIO.Idioma == 1)Text.text = "Llave";else if (INICIO.Idioma == 2)Text.text = "Chave";}
					if (hit.collider.gameObject.name == "Llave3") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Door key";else if (INICIO.Idioma == 1)Text.text = "Llave";else if (INICIO.Idioma == 2)Text.text = "Chave";}
					if (hit.collider.gameObject.name == "Llave4") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Golden key";else if (INICIO.Idioma == 1)Text.text = "Llave dorada";else if (INICIO.Idioma == 2)Text.text = "Chave";}
					if (hit.collider.gameObject.name == "Medicina") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Medicine";else if (INICIO.Idioma == 1)Text.text = "Medicina";else if (INICIO.Idioma == 2)Text.text = "Medicina";}
					if (hit.collider.gameObject.name == "Medicina2") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Medicine";else if (INICIO.Idioma == 1)Text.text = "Medicina";else if (INICIO.Idioma == 2)Text.text = "Medicina";}
					if (hit.collider.gameObject.name == "Medicina3") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Medicine";else if (INICIO.Idioma == 1)Text.text = "Medicina";else if (INICIO.Idioma == 2)Text.text = "Medicina";}
					if (hit.collider.gameObject.name == "Medicina4") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Medicine";else if (INICIO.Idioma == 1)Text.text = "Medicina";else if (INICIO.Idioma == 2)Text.text = "Medicina";}
					if (hit.collider.gameObject.name == "Pilas") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Battery";else if (INICIO.Idioma == 1)Text.text = "Pilas";else if (INICIO.Idioma == 2)Text.text = "Pilas";}
					if (hit.collider.gameObject.name == "Linterna") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Flashlight";else if (INICIO.Idioma == 1)Text.text = "Linterna descargada";else if (INICIO.Idioma == 2)Text.text = "Lanterna baixado";}
					if (hit.collider.gameObject.name == "LinternaBateria") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Charged flashlight";else if (INICIO.Idioma == 1)Text.text = "Linterna cargada";else if (INICIO.Idioma == 2)Text.text = "Lanterna cobrado";}
					if (hit.collider.gameObject.name == "Palo") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Lever";else if (INICIO.Idioma == 1)Text.text = "Palanca";else if (INICIO.Idioma == 2)Text.text = "Alavanca";}
					if (hit.collider.gameObject.name == "Garrafa") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Empty jerrycan";else if (INICIO.Idioma == 1)Text.text = "Garrafa vacía";else if (INICIO.Idioma == 2)Text.text = "Carafe vazia";}
					if (hit.collider.gameObject.name == "GarrafaF") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Jerrycan propane";else if (INICIO.Idioma == 1)Text.text = "Garrafa con combustible";else if (INICIO.Idioma == 2)Text.text = "Carafe com combustível";}
					if (hit.collider.gameObject.name == "GarrafaTrapo") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Propane bomb wick";else if (INICIO.Idioma == 1)Text.text = "Garrafa con mecha";else if (INICIO.Idioma == 2)Text.text = "Bomba de gás propano";}
					if (hit.collider.gameObject.name == "Jeringa") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Syringe";else if (INICIO.Idioma == 1)Text.text = "Jeringa";else if (INICIO.Idioma == 2)Text.text = "Seringa";}
					if (hit.collider.gameObject.name == "Saco") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Sand bag";else if (INICIO.Idioma == 1)Text.text = "Saco de arena";else if (INICIO.Idioma == 2)Text.text = "Saco de pancadas";}
					if (hit.collider.gameObject.name == "Guantes") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Gloves";else if (INICIO.Idioma == 1)Text.text = "Guantes";else if (INICIO.Idioma == 2)Text.text = "Luvas";}
					if (hit.collider.gameObject.name == "JeringaV") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Syringe with poison";else if (INICIO.Idioma == 1)Text.text = "Jeringa con veneno";else if (INICIO.Idioma == 2)Text.text = "Seringa com veneno";}
					if (hit.collider.gameObject.name == "Mechero") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Lighter";else if (INICIO.Idioma == 1)Text.text = "Mechero";else if (INICIO.Idioma == 2)Text.text = "Acendedor de cigarros";}
					if (hit.collider.gameObject.name == "Book") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Bible";else if (INICIO.Idioma == 1)Text.text = "Biblia";else if (INICIO.Idioma == 2)Text.text = "Bíblia";}
					if (hit.collider.gameObject.name == "Tijeras") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Scissors";else if (INICIO.Idioma == 1)Text.text = "Tijeras";else if (INICIO.Idioma == 2)Text.text = "Tesoura";}
					if (hit.collider.gameObject.name == "Sierra") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Saw";else if (INICIO.Idioma == 1)Text.text = "Sierra";else if (INICIO.Idioma == 2)Text.text = "Serra";}
					if (hit.collider.gameObject.name == "Destor") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Screwdriver";else if (INICIO.Idioma == 1)Text.text = "Destor";else if (INICIO.Idioma == 2)Text.text = "Chave de fenda";}
					if (hit.collider.gameObject.name == "Barra") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Iron bar";else if (INICIO.Idioma == 1)Text.text = "Barra";else if (INICIO.Idioma == 2)Text.text = "Alavanca";}
					if (hit.collider.gameObject.name == "Rope") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Rope";else if (INICIO.Idioma == 1)Text.text = "Cuerda";else if (INICIO.Idioma == 2)Text.text = "Corda";}
					if (hit.collider.gameObject.name == "Tubo") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Pipe";else if (INICIO.Idioma == 1)Text.text = "Tubo";else if (INICIO.Idioma == 2)Text.text = "Tubo";}
					if (hit.collider.gameObject.name == "Pala") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Sholvel";else if (INICIO.Idioma == 1)Text.text = "Pala";else if (INICIO.Idioma == 2)Text.text = "Pá";}
					if (hit.collider.gameObject.name == "Pala1") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Sholvel";else if (INICIO.Idioma == 1)Text.text = "Pala";else if (INICIO.Idioma == 2)Text.text = "Pá";}
					if (hit.collider.gameObject.name == "Pala2") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Shovel handle";else if (INICIO.Idioma == 1)Text.text = "Mango Pala";else if (INICIO.Idioma == 2)Text.text = "Punho da pá";}
					if (hit.collider.gameObject.name == "Mask") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Antigas Mask";else if (INICIO.Idioma == 1)Text.text = "Mascara Antigas";else if (INICIO.Idioma == 2)Text.text = "Mascara de gás";}
					if (hit.collider.gameObject.name == "TuboTig") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Pipe-Scissors";else if (INICIO.Idioma == 1)Text.text = "Tubo-Tijeras";else if (INICIO.Idioma == 2)Text.text = "Tubo-Tesoura";}
					if (hit.collider.gameObject.name == "Pica") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Latch";else if (INICIO.Idioma == 1)Text.text = "Picaporte";else if (INICIO.Idioma == 2)Text.text = "Picaporte";}
					if (hit.collider.gameObject.name == "Dinamita") {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Dynamite";else if (INICIO.Idioma == 1)Text.text = "Dinamita";else if (INICIO.Idioma == 2)Text.text = "Dinamita";}
					// The bucket labels depend on INICIO.Cubo: "Cubo" shows only when it is 1, and
					// "Cubo Agua" only when it is 2.
					if (hit.collider.gameObject.name == "Cubo" && INICIO.Cubo == 1) {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Cubo";else if (INICIO.Idioma == 1)Text.text = "Cubo";else if (INICIO.Idioma == 2)Text.text = "Balde";}
					if (hit.collider.gameObject.name == "Cubo Agua" && INICIO.Cubo == 2) {
						GetComponent <AudioSource>().Play();	
						if (INICIO.Idioma == 0)Text.text = "Cubo con agua";else if (INICIO.Idioma == 1)Text.text = "Cubo con agua";else if (INICIO.Idioma == 2)Text.text = "Balde com água";}

					// Outside a deletion confirmation, OK clears the RETARD, Error2 and Error3
					// flags. Clearing Error3 re-enables opening the inventory and dragging, both
					// of which check that flag.
					if (hit.collider.gameObject.name == "OK" && !INICIO.Seguro) {
						GetComponent <AudioSource>().Play();	
						INICIO.RETARD = false; INICIO.Error2 = false; INICIO.Error3 = false;
						return;}
					// Mix plays the click and starts the button's animator reset. If both combine
					// slots are filled, it tests each recipe by item name in either order. If
					// either slot is empty, nothing else happens and no error is raised.
					if (hit.collider.gameObject.name == "Mix") {
						GetComponent <AudioSource>().Play();	
						quit = hit.collider.gameObject;
						StartCoroutine(Quitar());
						if (INICIO.Suma1 != null && INICIO.Suma2 != null) {
//					1=======================
							if ((INICIO.Suma1.name == "Pilas" && INICIO.Suma2.name == "Linterna") || (INICIO.Suma2.name == "Pilas" && INICIO.Suma1.name == "Linterna"))	{
								INICIO.Energy=10;
								INICIO.Suma1 = null;
								INICIO.Suma2 = null;
								INICIO.Pilas = 2;
								INICIO.Linterna = 2;
								INICIO.LinternaBateria = 1;
								return;
							}
//					2=======================
						if ((INICIO.Suma1.name == "TuboCar" && INICIO.Suma2.name == "Polvora") || (INICIO.Suma2.name == "TuboCar" && INICIO.Suma1.name == "Polvora"))	{
							// Recipes 2 to 6 move both inputs to the same fixed local position.
							// They leave the slots filled until sper clears them 0.1 s later.
							INICIO.Suma1.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							INICIO.Suma2.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							StartCoroutine(sper());
							INICIO.TuboCar = 2;
							return;
						}
//					3=======================							
						if ((INICIO.Suma1.name == "TuboCarPolvora" && INICIO.Suma2.name == "Rope") || (INICIO.Suma2.name == "TuboCarPolvora" && INICIO.Suma1.name == "Rope"))    {
							INICIO.Suma1.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							INICIO.Suma2.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							StartCoroutine(sper());
							// One combine updates three counters at once: the tube, the new
							// dynamite and the rope.
							INICIO.TuboCar = 3;INICIO.Dinamita = 1; INICIO.Rope = 2;
							return;
						}
//					4=======================
						if ((INICIO.Suma1.name == "Alcohol" && INICIO.Suma2.name == "Mask") || (INICIO.Suma2.name == "Alcohol" && INICIO.Suma1.name == "Mask"))    {
							INICIO.Suma1.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							INICIO.Suma2.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							StartCoroutine(sper());
							INICIO.Mascara = 2;
							return;
						}
//					5=======================
						if ((INICIO.Suma1.name == "Pala" && INICIO.Suma2.name == "Sierra") || (INICIO.Suma2.name == "Pala" && INICIO.Suma1.name == "Sierra"))    {
							INICIO.Suma1.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							INICIO.Suma2.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							StartCoroutine(sper());
							// Cutting the shovel sets the original to 2 and enables both resulting
							// parts.
							INICIO.Pala = 2; INICIO.Pala1 = 1; INICIO.Pala2 = 1;
							return;
						}
//					6=======================
						if ((INICIO.Suma1.name == "Tijeras" && INICIO.Suma2.name == "Tubo") || (INICIO.Suma2.name == "Tijeras" && INICIO.Suma1.name == "Tubo"))    {
							INICIO.Suma1.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							INICIO.Suma2.transform.localPosition = new Vector3(0.79f,0.61f,-0.72f);
							StartCoroutine(sper());
							INICIO.Tubo = 2; INICIO.TuboTig = 1;
							return;
						}
//					7=======================			
						if ((INICIO.Suma1.name == "GarrafaF" && INICIO.Suma2.name == "Trapo") || (INICIO.Suma2.name == "GarrafaF" && INICIO.Suma1.name == "Trapo")) {
							INICIO.Suma1 = null;
							INICIO.Suma2 = null;
							INICIO.GarrafaF = 2;	INICIO.Trapo = 2; INICIO.GarrafaTrapo = 1;
							return;}
							// Reached only when both slots are filled and no recipe matched.
							// Error3 then blocks opening the inventory and dragging until OK
							// clears it.
							INICIO.Error3 = true;
						}
					}
// ================================================FIN AREGLAR	--	BOTONES
					if (INICIO.Seguro == true) {		// ELIMINAR OBJETO			
						if (hit.collider.gameObject.name == "KO") {
							GetComponent <AudioSource>().Play();	
							INICIO.Seguro = false;INICIO.Eliminar = false;
							// Cancelling leaves deletion mode and moves Selected to the touch
							// point. The two assignments together yield (hit.x, hit.y, previous
							// z).
							x = hit.point.x;y = hit.point.y;
							Selected.transform.position = new Vector3(x,Selected.transform.position.y,Selected.transform.position.z);Selected.transform.position = new Vector3(Selected.transform.position.x,y,Selected.transform.position.z);return;}
						if (hit.collider.gameObject.name == "OK") {
							GetComponent <AudioSource>().Play();	
							INICIO.Seguro = false;INICIO.RETARD = false;
							// Confirming sets the counter to 0 only for the names listed here. Any
							// other selected name, such as Medicina2, still ends deletion mode but
							// leaves its counter unchanged.
							if (Selected.name == "Trapo") INICIO.Trapo = 0;if (Selected.name == "Fuse") INICIO.Fuse = 0;if (Selected.name == "Polvora") INICIO.Polvora = 0;if (Selected.name == "Rope") INICIO.Rope = 0;if (Selected.name == "Llave1") INICIO.Llave1 = 0;
							if (Selected.name == "Llave2") INICIO.Llave2 = 0;if (Selected.name == "Llave3") INICIO.Llave3 = 0;if (Selected.name == "Llave4") INICIO.Llave4 = 0;if (Selected.name == "Medicina") INICIO.Medicina = 0;if (Selected.name == "Pilas") INICIO.Pilas = 0;if (Selected.name == "Linterna") INICIO.Linterna = 0;
							if (Selected.name == "LinternaBateria") INICIO.LinternaBateria = 0;if (Selected.name == "Cubo") INICIO.Cubo = 0;if (Selected.name == "Garrafa") INICIO.Garrafa = 0;
							INICIO.Eliminar = false;return;}
					}
					// Opening needs BtnInvet true and Error3 clear. It then sets ESPERA and
					// BtnInvet to false and returns.
					if (INICIO.BtnInvet == true && hit.collider.gameObject.name == "BotonInventario"  && !INICIO.Error3) {	// ABRIR INVENTARIO
						GetComponent <AudioSource>().Play();	
						INICIO.ESPERA = false;
						INICIO.BtnInvet = false;
						return;}
					// With BtnInvet still true, a touch on BotonInventario reaches this point only
					// when Error3 is set, because the opening test above returns otherwise. In
					// that case the touch just drops the selection.
					if (INICIO.BtnInvet == true) {					// CERRAR INVENTARIO
						if (hit.collider.gameObject.name == "BotonInventario") {
							GetComponent <AudioSource>().Play();	
							Selected = null;
							return;}
						// Touching the tray drops the current selection.
						if (hit.collider.gameObject.tag == "Bandeja") {		// PARA CUANDO SUELTAS EL OBJET..AL PULSAR SOBRE LA BANDEJA :D
							Selected=null;
							return;}						
						// Touching an inventory object makes it the drag target. Nothing follows
						// this assignment, so the touch ends here.
						if (hit.collider.gameObject.tag == "Objeto") 		// ESCOGER OBJETO LUEGO MOVER
							Selected=hit.collider.gameObject;
					}
				}
			}
// ==============Agarrar - Mover
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				if (INICIO.Error3 == true)	return;
				if (INICIO.Seguro == true) return;
				// Drags are refused while an error is raised, while a deletion awaits
				// confirmation, or when BtnInvet is false.
				if (INICIO.BtnInvet == false)	return;					// CERRAR INVENTARIO --	BOTONES
				if (Selected != null && Selected.tag == "Objeto" && hit.collider != null)
					if ((hit.collider.gameObject.tag == "Objeto") || (hit.collider.gameObject.tag == "Bandeja")) {
						// Marks the drag so that a new touch is ignored until a released touch
						// over a collider resets this flag.
						Mov = true;
						x = hit.point.x;y = hit.point.y;
						// Moves Selected in the x–y plane to the hit point and keeps its z. For a
						// hit at (0.4, −1.2), the new position is (0.4, −1.2, previous z).
						Selected.transform.position = new Vector3(x,Selected.transform.position.y,Selected.transform.position.z);Selected.transform.position = new Vector3(Selected.transform.position.x,y,Selected.transform.position.z);
					}
			}
		}
//==============MOVIMIENTO DE OBJETOS
	}
	/// <summary>
	/// Sets the Animator integer "Estados" on the stored mix button to 0, waits 0.3 s and ends. The
	/// loop body always finishes with yield break, so it runs only once and does nothing after the
	/// wait. The stored button must carry an Animator.
	/// </summary>
	public virtual IEnumerator  Quitar (){
		while (true) {
			Anix = quit.GetComponent<Animator>();
			Anix.SetInteger ("Estados",0);
			yield return new WaitForSeconds (0.3f);
			yield break;			
		}
	}

	/// <summary>
	/// Clears both combine slots 0.1 s after a recipe has moved its inputs. The slots therefore
	/// keep their objects for that interval, and a second Mix within it would test the same pair
	/// again.
	/// </summary>
	public virtual IEnumerator  sper (){
		yield return new WaitForSeconds (0.1f);
		INICIO.Suma1 = null;
		INICIO.Suma2 = null;
	}
	public virtual void Main (){}
}
