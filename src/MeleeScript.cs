/*
 * Destroys any Enemy-tagged object it touches and is itself removed after 0.1 s.
 */
using UnityEngine;

public class MeleeScript : MonoBehaviour
{
void Start ()
{
}
void Update ()
{
Destroy(gameObject,0.1F);
}
void OnCollisionEnter( Collision colli ){
	if(colli.gameObject.tag == "Enemy"){
	Destroy(colli.gameObject);
	}
}
}
