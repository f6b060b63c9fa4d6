/*
 * While INICIO.Subir is true, sets the animator's "Sube" integer to 1 and starts the sper
 * coroutine to set it back to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Sube : MonoBehaviour
{
public Animator Anix;

public Sube()
{
}

public virtual void Start()
{
}

public virtual void Update()
{
	if (INICIO.Subir)
	{
		Anix.SetInteger("Sube", 1);
		StartCoroutine(sper());
	}
}

/// <summary>
/// A new coroutine starts on every frame that Subir is true, so the last reset lands about one
/// second after Subir goes false.
/// </summary>
public virtual IEnumerator sper()
{
	yield return new WaitForSeconds(1);
	Anix.SetInteger("Sube", 0);
}

public virtual void Main()
{
}

}
