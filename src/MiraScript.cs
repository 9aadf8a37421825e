/*
 * Turns toward the player each frame and, every two seconds, spawns the Bullet prefab at the
 * Salida point with no rotation.
 */
using UnityEngine;

public class MiraScript : MonoBehaviour
{
public GameObject Target;
public int rotationSpeed;
public Transform Bullet;
public float CoolDown;
public float TimeCD;
public Transform Salida;
void Start ()
{
	Target = GameObject.FindGameObjectWithTag("Player");
	rotationSpeed = 40;
	CoolDown = TimeCD = 2;
}

void Update ()
{
	// With t of 40 times the frame time, this turns fully for any frame of 0.025 s or longer.
	transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(Target.transform.position - transform.position), rotationSpeed * Time.deltaTime);
	
	
	if(CoolDown == 0){
	Instantiate(Bullet,Salida.position,Quaternion.identity);
	CoolDown = TimeCD;
	}
	
		CoolDown -= Time.deltaTime;
		if(CoolDown<0){CoolDown = 0;}
}
}
