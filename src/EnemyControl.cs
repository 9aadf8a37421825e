/*
 * Moves one unit per frame along local x, not scaled by frame time, and is destroyed on any Melee
 * or Bullet contact.
 */
using UnityEngine;

public class EnemyControl : MonoBehaviour
{

public int Speed;
public GameObject Target;
public float DistanciaMax;
// Use this for initialization
void Start ()
{
	Speed = 40;
	DistanciaMax = 5;
}
void Update ()
{
	transform.Translate(1,0,0);
}
void OnCollisionEnter( Collision colli ){
if(colli.gameObject.tag == "Melee" || colli.gameObject.tag == "Bullet"){
Destroy(gameObject);
}
}
}
