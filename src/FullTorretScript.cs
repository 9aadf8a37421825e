/*
 * Every twelve seconds spawns all eight projectile prefabs at its own position with no rotation.
 * The B0 copy is kept in BX and shifted five units along y.
 */
using UnityEngine;

public class FullTorretScript : MonoBehaviour
{
public Transform B0;
public Transform B1;
public Transform B2;
public Transform B3;
public Transform B4;
public Transform B5;
public Transform B6;
public Transform B7;
public Transform BX;
private float CoolDown ;
private float CD;
void  Start ()
{
	CoolDown = CD = 12F;
}

void  Update ()
{
	// The countdown is clamped at zero below, so this equality fires once per period, and the
	// first volley comes twelve seconds after Start.
	if(CoolDown == 0)
	{
		BX = (Transform)Instantiate(B0,transform.position,Quaternion.identity);
		BX.transform.Translate(0,5,0);
		Instantiate(B1,transform.position,Quaternion.identity);
		Instantiate(B2,transform.position,Quaternion.identity);
		Instantiate(B3,transform.position,Quaternion.identity);
		Instantiate(B4,transform.position,Quaternion.identity);
		Instantiate(B5,transform.position,Quaternion.identity);
		Instantiate(B6,transform.position,Quaternion.identity);
		Instantiate(B7,transform.position,Quaternion.identity);
		CoolDown = CD;
	}
		CoolDown -= Time.deltaTime;
		if(CoolDown<0){CoolDown = 0;}
}
}
