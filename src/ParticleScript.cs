/*
 * Removes its object about 0.1 seconds after its first frame.
 */
using UnityEngine;

public class ParticleScript : MonoBehaviour
{
void Start ()
{
}
void Update ()
{
Destroy(gameObject,0.1F);
}
}
