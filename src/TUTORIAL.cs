/*
 * Every frame, shows each of t1 to t4 only while its INICIO.INTER slot (21 to 24, in that order)
 * equals 1, and hides it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class TUTORIAL : MonoBehaviour
{
public GameObject t1;
public GameObject t2;
public GameObject t3;
public GameObject t4;

public TUTORIAL()
{
}

public virtual void Start()
{
}

public virtual void Update()
{
	// Any other value, such as 0 or 2, hides the object.
	if (INICIO.INTER[21] == 1)
	t1.SetActive(true);
	else
	t1.SetActive(false);
	if (INICIO.INTER[22] == 1)
	t2.SetActive(true);
	else
	t2.SetActive(false);
	if (INICIO.INTER[23] == 1)
	t3.SetActive(true);
	else
	t3.SetActive(false);
	if (INICIO.INTER[24] == 1)
	t4.SetActive(true);
	else
	t4.SetActive(false);
}

public virtual void Main()
{
}

}
