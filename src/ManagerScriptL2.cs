/*
 * Every five seconds spawns three Manejo prefabs, each at a random one of four fixed points, and
 * loads "Level1B" after thirty seconds, with no on-screen text.
 */
using UnityEngine;

public class ManagerScriptL2 : MonoBehaviour
{
public float CoolDown;
public float TimeCD;
public Transform EnemyT;
public Transform Manejo;
public AudioClip AudioS4;
public int i;
int dias;
UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
float NextLevel;
void Start ()
{
dias = 0;
arr.Push(new Vector3(1.5f, 78, 10));
arr.Push(new Vector3(-130, 3, 10));
arr.Push(new Vector3(2, -73, 10));
arr.Push(new Vector3(126, 7, 10));
CoolDown = TimeCD = 5F;
NextLevel = 30;
}
void Update ()
{
	if(CoolDown == 0)
	{
	// Integer Random.Range excludes 4, so each spawn gets an index from 0 to 3.
	Instantiate(Manejo,(Vector3)arr[Random.Range(0, 4)],Quaternion.identity);
	Instantiate(Manejo,(Vector3)arr[Random.Range(0, 4)],Quaternion.identity);
	Instantiate(Manejo,(Vector3)arr[Random.Range(0, 4)],Quaternion.identity);
	CoolDown = TimeCD;
	}
	CoolDown -= Time.deltaTime;
	if(CoolDown<0){CoolDown = 0;}
	NextLevel -= Time.deltaTime;
	if(NextLevel<=0)
	{
	Application.LoadLevel("Level1B");
	}
}
}
