/*
 * Returns to the "Menu" scene as soon as the Jump axis reads nonzero.
 */
using UnityEngine;

public class GOScript : MonoBehaviour
{
void Start ()
{
}
void Update ()
{
	if (Input.GetAxis("Jump") != 0)
	{
		Application.LoadLevel("Menu");
	}
}
}
