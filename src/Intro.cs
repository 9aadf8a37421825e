/*
 * Plays a movie on this object's material, then loads "Menu" once playback stops.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
    public MovieTexture movTexture;
// Use this for initialization
void Start ()
{
	renderer.material.mainTexture = movTexture;
	movTexture.Play();
}

void Update ()
{
	
	if (!movTexture.isPlaying)
	{
	Application.LoadLevel("Menu");
	}
}
}
