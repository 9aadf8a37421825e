/*
 * Moves diagonally along local -x and -y at 40 units per second per axis and expires after five
 * seconds.
 */
using UnityEngine;

public class SB3 : MonoBehaviour
{
public float Speed = 40;
void Start ()
{
}
void  Update ()
{
	transform.Translate(Speed*Time.deltaTime*-1,Speed*Time.deltaTime*-1,0);
	Destroy(gameObject,5);
}
}
