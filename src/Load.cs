using UnityEngine;

[System.Serializable]
public class Load : MonoBehaviour
{
// The stored screen size, that ToqueInvent's HD buttons use.
public static int Ancho;
public static int Alto;

public virtual void Start()
{
	Ancho = Screen.width;
	Alto = Screen.height;
}

}
