/*
 * Every frame, while the shared INICIO.Stress is zero or below, lifts this object to y = 1000 and
 * keeps its x and z.
 */
using UnityEngine;

[System.Serializable]
public class Save : MonoBehaviour
{

public Save()
{
}

public virtual void Start()
{
}

public virtual void Update()
{
	if (INICIO.Stress <= 0)
	{
		int height = 1000;
		Vector3 position = gameObject.transform.position;
		position.y = height;
		gameObject.transform.position = position;
	}
}

public virtual void Main()
{
}

}
