/*
 * Animates an object by stepping its texture offset along a sprite-sheet row every CD seconds and
 * draws a debug line to the object tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class RangedScript : MonoBehaviour 
{
	public int Speed;
	public GameObject Target;
	public float DistanciaMax, Cool, CD;
	// Use this for initialization
	public void Start () 
	{
		Speed = 40;
		DistanciaMax = 5;
		Cool = CD = 0.1f;
		Target = GameObject.FindGameObjectWithTag("Player");
		renderer.material.mainTextureOffset = new Vector2(0.75f,0.75f);
	}
	
	// Update is called once per frame
	public void Update () 
	{
		Debug.DrawLine (Target.transform.position, transform.position, Color.yellow);
		// Frames go 0.75, 0.5, 0.25, 0; the next step gives -0.25, which resets to 0.75.
		if (Cool == 0)
		{
			renderer.material.mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x - 0.25f, renderer.material.mainTextureOffset.y);
			if (renderer.material.mainTextureOffset.x<0)
			{
				renderer.material.mainTextureOffset = new Vector2(0.75f,0.75f);
			}
			Cool = CD;
		}
		Cool -= Time.deltaTime;
		if (Cool<0) Cool = 0;
	}
}
