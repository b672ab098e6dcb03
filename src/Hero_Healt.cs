/*
 * Tracks the hero's health and shows it as up to three icons. Trigger contacts drive it: an enemy
 * sword costs one point and sets geberdi, a pickup restores one point, and the end marker sets
 * EndGame. Update passes geberdi to the animator and sets deathHero at zero or less, and
 * gebermeBitti clears geberdi.
 */
using UnityEngine;

public class Hero_Healt : MonoBehaviour {
	public AudioClip can_alma,can_verme,end_game;
	AudioSource Source;
	public int hero_can=3;
	private Animator anim;
	public bool geberdi;
	public bool deathHero;
	private hero_Sword_attack HsA;
	public bool EndGame;
	public GUITexture can1,can2,can3;
	
	void Start () {
		Source = GetComponent<AudioSource>();
		geberdi=false;
		anim=GetComponent<Animator>();
	}
	
	void Update () {
		anim.SetBool("oldu",geberdi);
		
		// For example, hero_can 2 shows can1 and can2 only, while zero or less hides all three.
		if(hero_can>2){
			can1.enabled=true;
			can2.enabled=true;
			can3.enabled=true;
		}else if(hero_can>1){
			can1.enabled=true;
			can2.enabled=true;
			can3.enabled=false;	
		}else if(hero_can>0){
			can1.enabled=true;
			can2.enabled=false;
			can3.enabled=false;			
		}else if(hero_can<=0){
			can1.enabled=false;
			can2.enabled=false;
			can3.enabled=false;
			deathHero=true;
		}			
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag=="EnemySword"){
			Destroy(other.transform.parent.gameObject,0.25f);
			geberdi=true;
			hero_can--;
			// The hit and end sounds are skipped while the source is already playing, but the
			// pickup sound is not.
			if(Source.isPlaying==true){}
			else Source.PlayOneShot(can_verme,0.6f);
		}
		if(other.tag=="GameEnd"){
			if(Source.isPlaying==true){}
			else Source.PlayOneShot(end_game,0.6f);
			EndGame=true;
			Destroy(other.gameObject);
		}		
		if(other.tag=="Can"){
			Source.PlayOneShot(can_alma,0.6f);
			if(hero_can!=3) hero_can++;
			Destroy(other.gameObject);
		}		
	}
	void gebermeBitti(){
		geberdi=false;
	}
	
}
