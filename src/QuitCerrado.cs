/*
 * Each frame, tags this object "Abierto" once INICIO.INTER[28] equals 1; nothing here ever
 * restores the old tag.
 */
using UnityEngine;

[System.Serializable]
public class QuitCerrado : MonoBehaviour
{

public QuitCerrado()
{
}

public virtual void Start()
{
}

public virtual void Update()
{
	if (INICIO.INTER[28] == 1)
	{gameObject.tag = "Abierto";}
}

public virtual void Main()
{
}

}
