/*
 * Handles the hero's weapon trigger touching enemies: for four enemy tags it plays a death sound,
 * spawns blood, a skull and a floating score object at the enemy, adds random points and destroys
 * the enemy. Start finds the object tagged Hero and caches its hero_touch_control and hero_move
 * components; Update copies the facing direction into P_Donus as +1 or -1, which mirrors the blood
 * offset and rotation. Each puanAta method must run before the score object is spawned, because it
 * chooses P_atanan.
 */
using UnityEngine;

public class hero_Sword_attack : MonoBehaviour {

	public AudioClip death1; 
	public AudioClip death2; 
	public AudioClip death3; 
	public AudioClip man_die1; 
	public AudioClip man_die2; 
	public AudioClip man_die3; 
	public AudioClip ice1; 
	public AudioClip ice2; 
	AudioSource Source;


	hero_touch_control HtK;
	hero_move HmS;

	/// <summary>
	/// Reset to 0 in Start and increased by every kill.
	/// </summary>
	public int score_puan;
	/// <summary>
	/// +1 when the hero faces right, -1 when it faces left; refreshed each frame in Update.
	/// </summary>
	public int P_Donus;
	public GameObject blood_red;
	public GameObject skull_red;

	public GameObject blood_blue;



	//puanlar
	public GameObject P_100;
	public GameObject P_200;
	public GameObject P_300;
	public GameObject P_400;
	public GameObject P_500;
	public GameObject P_700;
	public GameObject P_1000;
	public GameObject P_1500;
	public GameObject P_2000;
	/// <summary>
	/// Chosen by the puanAta methods and spawned right after; it stays null until the first kill.
	/// </summary>
	GameObject P_atanan;

	int puan_numarasi;
	int eklenecek_puan;



	void Start () {

		Source = GetComponent<AudioSource> ();

		score_puan = 0;
		// Needs an object tagged Hero; FindGameObjectWithTag returns null when none exists, and
		// reading its transform then throws.
		HtK = GameObject.FindGameObjectWithTag ("Hero").transform.GetComponent<hero_touch_control> ();
		HmS = GameObject.FindGameObjectWithTag ("Hero").transform.GetComponent<hero_move> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		//heronun yönüne göre silah
		if (HmS.facingRigth == true) {
			P_Donus = 1;
		} else {
			P_Donus = -1;
		}

	}

	void OnTriggerEnter2D(Collider2D other){
		//heron silahýna temasla
		if (other.tag == "Dusman1") {//normal düþman	
			Man_Die();
			// Facing right gives an x offset of -0.5 and a 90 degree Y rotation; facing left gives
			// +0.5 and -90 degrees, so the blood sprays away from the hero.
			Instantiate(blood_red, other.transform.position + new Vector3(-0.5f * P_Donus,2,0), Quaternion.Euler(0, 90 * P_Donus, 0));
			Instantiate(skull_red, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			// Must come before the next Instantiate, which spawns the P_atanan it sets.
			puanAta_dusman1();
			Instantiate(P_atanan, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			Destroy(other.gameObject); 
		}
		if (other.tag == "DusmanDev") { //küçük düþman
			Man_Die();
			Instantiate(blood_red, other.transform.position + new Vector3(-0.5f * P_Donus,2,0), Quaternion.Euler(0, 90 * P_Donus, 0));
			Instantiate(skull_red, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			puanAta_dusmanDev();
			Instantiate(P_atanan, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			Destroy(other.gameObject); 
		}
		if (other.tag == "BuyukDusman") { //büyük düþman
			Man_Die();
			Instantiate(blood_red, other.transform.position + new Vector3(-0.5f * P_Donus,2,0), Quaternion.Euler(0, 90 * P_Donus, 0));
			Instantiate(skull_red, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			puanAta_BuyukDusman();
			Instantiate(P_atanan, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			Destroy(other.gameObject); 
		}
		// Uses the ice sound and blue blood, but scores in the same 1000 to 2000 range as
		// BuyukDusman.
		if (other.tag == "whitewalker") { //büyük düþman
			Ice_Die();
			Instantiate(blood_blue, other.transform.position + new Vector3(-0.5f * P_Donus,2,0), Quaternion.Euler(0, 90 * P_Donus, 0));
			Instantiate(skull_red, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			puanAta_BuyukDusman();
			Instantiate(P_atanan, other.transform.position + new Vector3(0,2.2f,0), Quaternion.Euler(0,0,0));
			Destroy(other.gameObject); 
		}
	}

	void puanAta_dusman1(){
		// The integer Random.Range excludes its maximum, so 1, 2 and 3 are equally likely; for
		// example, 2 adds 200 and picks P_200.
		puan_numarasi = Random.Range(1,4);
			if (puan_numarasi == 1) {
				eklenecek_puan = 100;
				P_atanan = P_100;
			}else if (puan_numarasi == 2) {
				eklenecek_puan = 200;
				P_atanan=P_200;
			}else if (puan_numarasi == 3) {
				eklenecek_puan = 300;
				P_atanan = P_300;
			}
			score_puan = score_puan + eklenecek_puan;
	}

	/// <summary>
	/// Same draw as puanAta_dusman1, with the values 400, 500 or 700.
	/// </summary>
	void puanAta_dusmanDev(){
		puan_numarasi = Random.Range(1,4);
			if (puan_numarasi == 1) {
				eklenecek_puan = 400;
				P_atanan = P_400;
			}else if (puan_numarasi == 2) {
				eklenecek_puan = 500;
				P_atanan=P_500;
			}else if (puan_numarasi == 3) {
				eklenecek_puan = 700;
				P_atanan = P_700;
			}
			score_puan = score_puan + eklenecek_puan;
	}

	/// <summary>
	/// Same draw, with the values 1000, 1500 or 2000.
	/// </summary>
	void puanAta_BuyukDusman(){
		puan_numarasi = Random.Range(1,4);
			if (puan_numarasi == 1) {
				eklenecek_puan = 1000;
				P_atanan = P_1000;
			}else if (puan_numarasi == 2) {
				eklenecek_puan = 1500;
				P_atanan=P_1500;
			}else if (puan_numarasi == 3) {
				eklenecek_puan = 2000;
				P_atanan = P_2000;
			}
			score_puan = score_puan + eklenecek_puan;
	}

	/// <summary>
	/// Picks one of three death clips at equal odds and plays it at 0.7 volume.
	/// </summary>
	void DeathSound(){
		int random_death_sound = Random.Range(1,4); 
		if (random_death_sound == 1) 
		{ 
			Source.PlayOneShot(death1, 0.7F); 
		}
		if (random_death_sound == 2) 
		{ 
			Source.PlayOneShot(death2, 0.7F); 
		}
		if (random_death_sound == 3) 
		{ 
			Source.PlayOneShot(death3, 0.7F); 
		}
	}
	/// <summary>
	/// Plays one of three clips at volume 0.5, the sound used for the three human enemy tags.
	/// </summary>
	void Man_Die(){

		int random_death_sound = Random.Range(1,4); 
		if (random_death_sound == 1) 
		{ 
			Source.PlayOneShot(man_die1, 0.5F); 
		}
		if (random_death_sound == 2) 
		{ 
			Source.PlayOneShot(man_die2, 0.5F); 
		}
		if (random_death_sound == 3) 
		{ 
			Source.PlayOneShot(man_die3, 0.5F); 
		}
	}
	void Ice_Die(){
		// A maximum of 3 yields only 1 or 2, choosing between the two ice clips.
		int ices = Random.Range(1,3); 
		if (ices == 1) 
		{ 
			Source.PlayOneShot(ice1, 0.7F); 
		}
		if (ices == 2) 
		{ 
			Source.PlayOneShot(ice2, 0.7F); 
		}
	}
}
