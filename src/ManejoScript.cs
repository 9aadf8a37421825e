/*
 * Steers one enemy. On Start it spawns an EnemyT instance and keeps its EnemyControl. Each frame
 * it turns toward the player, pulls the enemy to its own position and moves forward at 40 units
 * per second. It also flips the enemy texture between two frames. It removes itself once the enemy
 * is gone, after 90 seconds, or on a Melee or Bullet hit.
 */
using UnityEngine;

public class ManejoScript : MonoBehaviour
{
public  int Speed;
public GameObject Target;
public float DistanciaMax;
public int rotationSpeed;
public Transform EnemyT;
EnemyControl EnScript;
float CoolD;
float CD;
void Start ()
{
	Speed = 40;
	rotationSpeed = 10;
	DistanciaMax = 5;
	CoolD = CD = 0.05F;
	Target = GameObject.FindGameObjectWithTag("Player");
	Transform Enemy = (Transform)Instantiate(EnemyT,new Vector3(transform.position.x,transform.position.y,10),Quaternion.identity);
	EnScript = (EnemyControl)Enemy.gameObject.GetComponent("EnemyControl");
	// This replaces the z of 10 given at spawn with this object's own z.
	EnScript.transform.position = transform.position;
}

void Update ()
{
Debug.DrawLine(Target.transform.position,transform.position,Color.yellow);
	// Unity reports a destroyed component as equal to null, so once the enemy dies this object is
	// removed too.
	if(EnScript == null)
	{
	Destroy(gameObject);
	print("Referencia invalida");
	return;
	}
transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(Target.transform.position - transform.position), rotationSpeed * Time.deltaTime);
// The position is copied before the move, so the enemy trails one frame behind.
EnScript.transform.position = transform.position;
transform.position = transform.position + transform.forward * Speed * Time.deltaTime;
if(CoolD == 0)
{
// Toggles the frame x between 0 and 0.5 every 0.05 s.
if(EnScript.renderer.material.mainTextureOffset.x == 0)
{
var frameOffset = EnScript.renderer.material.mainTextureOffset;
			frameOffset.x = 0.5F;
			EnScript.renderer.material.mainTextureOffset = frameOffset;
} else {
var frameOffset = EnScript.renderer.material.mainTextureOffset;
			frameOffset.x = 0;
			EnScript.renderer.material.mainTextureOffset = frameOffset;
}
		 CoolD = CD;
		}
		CoolD -= Time.deltaTime;
		if(CoolD<0){CoolD = 0;}
Destroy(gameObject,90);
}
void OnCollisionEnter( Collision colli ){
if(colli.gameObject.tag == "Melee" || colli.gameObject.tag == "Bullet"){
Destroy(gameObject);
}
}
}
