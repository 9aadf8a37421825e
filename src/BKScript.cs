/*
 * Chases the object tagged "Player" on both axes at Speed units per second, choosing a
 * sprite-sheet row by horizontal direction and cycling three frames on a timer. A six-second
 * movement countdown gates the chase, and a separate frame countdown drives the animation. Five
 * "Bullet" hits destroy it and load "Level2".
 */
using UnityEngine;
public class BKScript :MonoBehaviour
{
GameObject Target;
public float Speed;
public float CoolDownMove;
float CD;
public float CD2;
public float CD2t;
public float CDM;
public float CD2M;
public int checkd;
public int lastm;
int Vida;
void Start ()
{
	Speed =10;
	Vida = 100;
	CD = CoolDownMove = 6;
	CD2 = CD2t = 0.5F;
	CDM = CD2M = 0.6F;
	checkd = 1;
	lastm = 1;
	Target = GameObject.FindGameObjectWithTag("Player");
	// Starts on the row at y 0.75, the same row Update uses while moving right.
	renderer.material.mainTextureOffset = new Vector2(0,0.75F);
}
void Update ()
{
	// When the movement countdown reaches exactly zero, it is refilled and that frame skips both
	// movement and animation.
	if(CoolDownMove == 0){
		CoolDownMove = CD;
	}else{
		if(Target.transform.position.x > transform.position.x){
		print(checkd);
		transform.Translate(Speed *Time.deltaTime,0,0);
		if(Target.transform.position.y > transform.position.y){
		transform.Translate(0,Speed*Time.deltaTime,0);
		} else {
		transform.Translate(0,Speed*Time.deltaTime*-1,0);
		}
		var rowOffset = renderer.material.mainTextureOffset;
		rowOffset.y = 0.75F;
		renderer.material.mainTextureOffset = rowOffset;
		// Every 0.6 s the frame x steps down by a third and then wraps: 0.6666, 0.3333, about 0,
		// then back to 0.6666.
		if(CDM == 0){
		if (renderer.material.mainTextureOffset.x - 0.3333F >= 0)
		{
		var frameOffset = renderer.material.mainTextureOffset;
		frameOffset.x -= 0.3333F;
		renderer.material.mainTextureOffset = frameOffset;
		} else {
		var frameOffset = renderer.material.mainTextureOffset;
		frameOffset.x = 0.6666F;
		renderer.material.mainTextureOffset = frameOffset;
		}
		CDM =CD2M;
		}
	} else {
		transform.Translate(Speed*Time.deltaTime*-1,0,0);
		if(Target.transform.position.y > transform.position.y){
		transform.Translate(0,Speed*Time.deltaTime,0);
		} else {
		transform.Translate(0,Speed*Time.deltaTime*-1,0);
		}
		var rowOffset = renderer.material.mainTextureOffset;
		// Moving left uses the row at y 0.5.
		rowOffset.y = 0.5F;
		renderer.material.mainTextureOffset = rowOffset;
		if(CDM == 0){
		if (renderer.material.mainTextureOffset.x - 0.3333F >= 0)
		{
		var frameOffset = renderer.material.mainTextureOffset;
		frameOffset.x -= 0.3333F;
		renderer.material.mainTextureOffset = frameOffset;
		} else {
		var frameOffset = renderer.material.mainTextureOffset;
		frameOffset.x = 0.6666F;
		renderer.material.mainTextureOffset = frameOffset;
		}
		CDM =CD2M;
		}
	}
	// CDM only counts down on frames where the chase ran.
	CDM -= Time.deltaTime;
	if(CDM<0){CDM = 0;}
	}
	CoolDownMove -= Time.deltaTime;
	if(CoolDownMove<0){CoolDownMove = 0;}
}
void OnCollisionEnter( Collision colli ){
	if(colli.gameObject.tag == "Bullet"){
		// Vida starts at 100, so the fifth hit brings it to 0.
		Vida -= 20;
		if(Vida <= 0){
		Destroy(gameObject);
		Application.LoadLevel("Level2");
		}
	}
}
}
