/*
 * Starts "Level1" as soon as the Jump axis reads nonzero.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
public Texture aTexture;
void Start ()
{
}
void Update ()
{
	if (Input.GetAxis("Jump") != 0)
	{
		Application.LoadLevel("Level1");
	}
}
void OnGUI()
{
}
}
