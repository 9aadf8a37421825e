/*
 * Moves along local +x at 40 units per second and is destroyed after five seconds.
 */
using UnityEngine;

public class SB6 : MonoBehaviour
{
public float Speed = 40;
void Start ()
{
}
void  Update ()
{
	transform.Translate(Speed*Time.deltaTime,0,0);
	Destroy(gameObject,5);
}
}
