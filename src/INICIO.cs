/*
 * Holds the game's state as public static fields: int counters and INTER flags, bool switches, two
 * float coordinates and two GameObject slots. Because they are static, the values belong to no
 * single INICIO instance. The start reads and writes every public static field here by reflection,
 * so any field added becomes settable with a "set" line and appears in the printed changes.
 */
using UnityEngine;

// The game's shared state, read and written by the other scripts.
[System.Serializable]
public class INICIO : MonoBehaviour
{
/// <summary>
/// Twenty-nine entries, indices 0 to 28. The start and the tests write them as "set INTER 28 1",
/// and a higher index is caught as out of range and reported as not understood.
/// </summary>
public static int[] INTER = new int[29];
public static int Idioma;
public static int Stress;
public static int Cubo;
public static int Energy;
public static int Pilas;
public static int Linterna;
public static int LinternaBateria;
public static int TuboCar;
public static int Dinamita;
public static int Rope;
public static int Mascara;
public static int Pala;
public static int Pala1;
public static int Pala2;
public static int Tubo;
public static int TuboTig;
public static int GarrafaF;
public static int Trapo;
public static int GarrafaTrapo;
public static int Fuse;
public static int Polvora;
public static int Llave1;
public static int Llave2;
public static int Llave3;
public static int Llave4;
public static int Medicina;
public static int Garrafa;
public static bool Subir;
public static bool Cargar;
public static bool Eliminar;
public static bool Seguro;
public static bool HD;
public static bool RETARD;
public static bool Error2;
public static bool Error3;
public static bool BtnInvet;
public static bool ESPERA;
public static float PosIniX;
public static float PosIniY;
public static GameObject Suma1;
public static GameObject Suma2;
}
