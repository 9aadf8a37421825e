/*
 * Drives the player sprite each frame: it moves the object by the input axes, cycles a
 * sprite-sheet texture offset to animate walking, and spawns an attack particle. Update records
 * the last walking direction in LastP, and Ataque reads it to choose the attack frame's row and
 * where to place the particle. Two countdown timers, CDA for attacks and MoveCD for animation
 * steps, gate those actions. Touching an object tagged Bullet, Boss or Moco destroys the player
 * and loads the GameOver scene.
 */
using UnityEngine;

[System.Serializable]
public class PlayerScript : MonoBehaviour 
{
	public int Speed;
	public Texture PlayerMat;
	public GameObject Particulas;
	public Vector2 Offset;
	public int LastPos;
	/// <summary>
	/// MoveCD and CDA count down in seconds toward 0; MVCL and CoolDA hold the values they are
	/// reset to, both set in Start.
	/// </summary>
	public float MoveCD, MVCL, CDA, CoolDA;
	/// <summary>
	/// Facing direction used by Ataque: 1 and 2 come from Horizontal +1 and -1, 3 and 4 from
	/// Vertical -1 and +1; it starts at 4.
	/// </summary>
	int LastP;
	GameObject part;
	// Use this for initialization
	public void Start () 
	{
		Speed = 100;
		LastP = 4;
		MoveCD = MVCL = 0.1f;
		CoolDA = CDA = 0.3f;
		Offset = renderer.material.mainTextureOffset;
	}

	/// <summary>
	/// Shows the attack frame in column 0.8 of the row for LastP and spawns a Particulas copy at z
	/// 10, offset 15 sideways or 8 vertically from the player; any other LastP value does nothing.
	/// </summary>
	public void Ataque ()
	{
		if (LastP == 1) 
		{
			renderer.material.mainTextureOffset = new Vector2(0.8f, 0.25f);
			Instantiate(Particulas.transform, new Vector3(transform.position.x - 15, transform.position.y, 10), Quaternion.identity);
		}

		if (LastP == 2) 
		{
			renderer.material.mainTextureOffset = new Vector2(0.8f, 0.5f);
			Instantiate(Particulas.transform, new Vector3(transform.position.x + 15, transform.position.y, 10), Quaternion.identity);
		}
		
		if (LastP == 3) 
		{
			renderer.material.mainTextureOffset = new Vector2(0.8f, 0.75f);
			Instantiate(Particulas.transform, new Vector3(transform.position.x - 1, transform.position.y - 8, 10), Quaternion.identity);
		}

		if (LastP == 4) 
		{
			renderer.material.mainTextureOffset = new Vector2(0.8f, 0);
			Instantiate(Particulas.transform, new Vector3(transform.position.x + 3, transform.position.y + 8, 10), Quaternion.identity);
		}
	}

	// Update is called once per frame
	public void Update () 
	{
		// Para movimiento vertical y horizontal
		transform.Translate (Input.GetAxis ("Horizontal") * Speed * Time.deltaTime * -1, Input.GetAxis ("Vertical") * Speed * Time.deltaTime, 0);

		// Attack fires only once CDA has counted all the way down to 0; the clamp below keeps it at 0
		// so this equality test can succeed.
		if (Input.GetAxis("Jump") != 0 && CDA == 0)
		{
			Ataque();
			CDA = CoolDA;
		}
		CDA -= Time.deltaTime;
		if (CDA<0) CDA = 0;

		// Textura 1
		if (Input.GetAxis ("Horizontal") == 1 && MoveCD == 0)
		{
			LastP = 1;
			// Steps one frame left and wraps at the sheet's edge: after an attack at 0.8 the
			// frames go 0.6, 0.4, 0.2, 0, then back to 0.6.
			if (renderer.material.mainTextureOffset.x - 0.2f >= 0) 
			{
				renderer.material.mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x - 0.2f, 0.25f);
			}else
			{
				renderer.material.mainTextureOffset = new Vector2(0.6f, 0.25f);
			}
			MoveCD = MVCL;
		}

		// Textura 2
		if (Input.GetAxis ("Horizontal") == -1 && MoveCD == 0)
		{
			LastP = 2;
			if (renderer.material.mainTextureOffset.x - 0.2f >= 0)
			{
				renderer.material.mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x - 0.2f, 0.5f);
			}else
			{
				renderer.material.mainTextureOffset = new Vector2(0.6f, 0.5f);
			}
			MoveCD = MVCL;
		}

		// Textura 3
		// Se mueve para bajo
		if (Input.GetAxis ("Vertical") == -1 && MoveCD == 0)
		{
			LastP = 3;
			if (renderer.material.mainTextureOffset.x - 0.2f >= 0)
			{
				renderer.material.mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x - 0.2f, 0.75f);
			}else
			{
				renderer.material.mainTextureOffset = new Vector2(0.6f, 0.75f);
			}
			MoveCD = MVCL;
		}

		// Textura 4
		// Se mueve para arriba
		if (Input.GetAxis ("Vertical") == 1 && MoveCD == 0)
		{
			LastP = 4;
			if (renderer.material.mainTextureOffset.x - 0.2f >= 0)
			{
				renderer.material.mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x - 0.2f, 0);
			}else
			{
				renderer.material.mainTextureOffset = new Vector2(0.6f, 0);
			}
			MoveCD = MVCL;
		}
		MoveCD -= Time.deltaTime;
		if (MoveCD<0) MoveCD = 0;
	}

	public void OnCollisionEnter (Collision colli)
	{
		if (colli.gameObject.tag=="Bullet"||colli.gameObject.tag=="Boss"||colli.gameObject.tag=="Moco") 
		{
			Destroy(this.gameObject);
			Application.LoadLevel("GameOver");
		}
	}
}
