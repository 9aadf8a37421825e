/*
 * Moves along local +y at 40 units per second and is destroyed after five seconds.
 */
using UnityEngine;

public class SB0 : MonoBehaviour
{
public float Speed = 40;
void Start ()
{
}
void  Update ()
{
	transform.Translate(0,Speed*Time.deltaTime,0);
	Destroy(gameObject,5);
}
}
