/*
 * Aims at the player once at spawn, then flies along its forward axis at 100 units per second at z
 * 10, and is removed after four seconds.
 */
using UnityEngine;

public class EnemyBulletScript : MonoBehaviour
{
public GameObject Target;
public float ToY;
public float ToX;
public int Speed;
public int rotationSpeed;
void Start ()
{
	Target = GameObject.FindGameObjectWithTag("Player");
	ToY = Target.transform.position.y;
	ToX = Target.transform.position.x;
	Speed = rotationSpeed = 100;

// Slerp clamps t to 1, so for any frame of 0.01 s or longer the bullet faces the player fully.
transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(Target.transform.position - transform.position), rotationSpeed * Time.deltaTime);
}

void Update ()
{
transform.position += transform.forward * Speed * Time.deltaTime;
var position = transform.position;
		position.z = 10;
		transform.position = position;
Destroy(gameObject,4);
}
}
