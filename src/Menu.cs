/*
 * Runs a three-step touch menu: a title screen with play and settings buttons, a world-selection
 * screen, and a grid of nine levels. Start reads saved texts, the high score and a progress count
 * from PlayerPrefs, decides which worlds are unlocked and sets their textures. Update turns touch
 * Began and Ended events into state changes; menu_statu moves up or down by one, and MenuGuncelle
 * shows or hides the GUITextures for that step. Choosing a world stores a base scene index of 10,
 * 20 or 30, and a level tap adds its number to it before BolumYukle loads that scene. Level taps
 * are accepted only from the frame after the world tap, through the bolumler_acildimi to
 * bolumler_tiklansinmi handoff at the end of Update.
 */
using UnityEngine;

public class Menu : MonoBehaviour {


	public AudioClip click1; 
	public AudioClip click2; 
	public AudioClip click3;
	/// <summary>
	/// Fetched in Start; ClickSound and ClickSoundBack depend on it being set.
	/// </summary>
	AudioSource Source;

	//menu 1.durum elementleri 
	public GameObject main_name;
	public GameObject alt_main_name;
	public GameObject loading_bar;

	public GameObject rekor_text;
	public GameObject alt_rekor_text;
	public GameObject play_text;
	public GameObject alt_play_text;
	
	public GUITexture play_button;
	public GUITexture kurt_kafasi;
	public GUITexture geri;
	//-----------

	//dunyalar 
	public GUITexture dunya_1;
	public GUITexture dunya_2;
	public GUITexture dunya_3;
	public Texture2D dunya_KT;
	public Texture2D dunya_2T;
	public Texture2D dunya_3T;
	//----- 

		//bolumler
	public GUITexture bolum_1;
	public GUITexture bolum_2;
	public GUITexture bolum_3;
	public GUITexture bolum_4;
	public GUITexture bolum_5;
	public GUITexture bolum_6;
	public GUITexture bolum_7;
	public GUITexture bolum_8;
	public GUITexture bolum_9;

	public Texture2D bolum_KT;
	public Texture2D bolum_1T;
	public Texture2D bolum_2T;
	public Texture2D bolum_3T;
	public Texture2D bolum_4T;
	public Texture2D bolum_5T;
	public Texture2D bolum_6T;
	public Texture2D bolum_7T;
	public Texture2D bolum_8T;
	public Texture2D bolum_9T;
	//-----
	public GUITexture ayarlar;

	/// <summary>
	/// Menu step: 1 is the title screen, 2 is world selection and 3 is the level grid; MenuGuncelle
	/// reacts only to these three values.
	/// </summary>
	int menu_statu=1;
	bool dunya1_open=false;
	bool dunya2_open=false;
	bool dunya3_open=false;
	bool bolum1_open=false;
	bool bolum2_open=false;
	bool bolum3_open=false;
	bool bolum4_open=false;
	bool bolum5_open=false;
	bool bolum6_open=false;
	bool bolum7_open=false;
	bool bolum8_open=false;
	bool bolum9_open=false;
	bool geriGeldi=false;
	bool playden_parmak_cekildi=false;
	/// <summary>
	/// Base scene index: 5 on the title screen, then 10, 20 or 30 once a world is picked;
	/// BolumYukle loads only when it is above 9.
	/// </summary>
	int yuklenecek_bolum=5;
	int alt_yuklenecek_bolum=0;
	int dunya_statu=0;
	int bolumler_statusu=0;

	int rekor_puani;
	/// <summary>
	/// Saved progress count; Start compares it with 20 and 30 to unlock worlds, and MenuGuncelle
	/// offsets it by ten per world to unlock levels.
	/// </summary>
	int o_ana_kadar_acik_olan_bolum;
	int ilk_sefer_mi;
	bool ilk_acilis=false;
	bool bolumler_acildimi;
	bool bolumler_tiklansinmi;
	

	void Start () {

		Source = GetComponent<AudioSource> ();

		main_name.guiText.text = PlayerPrefs.GetString("GameOfJon");
		alt_main_name.guiText.text = PlayerPrefs.GetString("GameOfJon");
		loading_bar.renderer.enabled = false;

		rekor_puani = PlayerPrefs.GetInt("kayitli_rekor");
		play_text.guiText.text = PlayerPrefs.GetString("play");
		alt_play_text.guiText.text = PlayerPrefs.GetString("play");

		// A stored score of 0 shows the saved text instead of the number.
		if (rekor_puani == 0) {
			rekor_text.guiText.text = PlayerPrefs.GetString("highScore");
			alt_rekor_text.guiText.text = PlayerPrefs.GetString("highScore");
		} else {
			rekor_text.guiText.text = ""+ rekor_puani;
			alt_rekor_text.guiText.text = ""+ rekor_puani;
		}

		menu_statu=1;
		MenuGuncelle(menu_statu);
		
		// The flag is written as 1 at once, so ilk_acilis becomes true only while the key is still
		// unset.
		ilk_sefer_mi = PlayerPrefs.GetInt("ilk_sefer_mi");
		if (ilk_sefer_mi==0) { 
			ilk_acilis=true;
			PlayerPrefs.SetInt("ilk_sefer_mi",1);
		}
		// A missing key reads as 0, which falls below 20 and opens world 1 alone.
		o_ana_kadar_acik_olan_bolum = PlayerPrefs.GetInt ("o_ana_kadar_acik_olan_bolum");
		

		// Progress below 20 opens only world 1, 20 to 29 adds world 2, 30 and above opens all three.
		if (o_ana_kadar_acik_olan_bolum < 20) {
			dunya1_open = true;
			dunya2_open = false;
			dunya3_open = false;

		} else if (o_ana_kadar_acik_olan_bolum < 30) {
			dunya1_open = true;
			dunya2_open = true;
			dunya3_open = false;
		}else if (o_ana_kadar_acik_olan_bolum >= 30) {
			dunya1_open = true;
			dunya2_open = true;
			dunya3_open = true;
		}

		
		// World 1 keeps its own texture; a locked world 2 or 3 gets the shared dunya_KT texture.
		if (dunya2_open) {
			dunya_2.texture=dunya_2T;
		} else {
			dunya_2.texture=dunya_KT;
		}
		if (dunya3_open) {
			dunya_3.texture=dunya_3T;
		} else {
			dunya_3.texture=dunya_KT;
		}
	}

	void Update () {

		//sistem esc ile oyun kapatma
		if (Input.GetKey(KeyCode.Escape)==true) 
		{
			Application.Quit();
		}

		//dokunmasal iþlemler 
		if (Input.touchCount>0) {
			// Each touch is tested against every button, so one touch can trigger more than one
			// check.
			for(int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch (i);
				//el sürülmesi
				if (touch.phase==TouchPhase.Began) 
				{
					//play butonuna parmak deðdiðinde
					if (play_button.HitTest(touch.position,Camera.main) && play_button.enabled==true) {
						// Touch Began sets the play button to 0.33 by 0.165; Touch Ended sets it
						// back to 0.29 by 0.15.
						play_button.transform.localScale = new Vector3(0.33f,0.165f,1);
						ClickSound();
					}
					//geri butonuna parmak deðdiðinde
					if (geri.HitTest(touch.position,Camera.main)) {
						// The back sound plays on any hit, but geriGeldi is set only while the
						// button is shown; the step change waits until after the touch loop.
						if (geri.enabled==true) 
						{
							geriGeldi=true;
						}
						ClickSoundBack();
					}
					//ayarlar butonuna parmak deðdiðinde
					if (ayarlar.HitTest(touch.position,Camera.main)) 
					{
						if (ayarlar.enabled==true) 
						{ 
							// Scene 2 loads on Touch Began, without waiting for the finger to
							// lift.
							Application.LoadLevel(2);
						}
						ClickSound();
					}
				}
				//parmak düþmesi
				if (touch.phase==TouchPhase.Ended) 
				{//play butonuna bastýktan sonra parmaðýný çektiðinde
					if (play_button.HitTest(touch.position,Camera.main) && play_button.enabled==true) 
					{
						play_button.transform.localScale = new Vector3(0.29f,0.15f,1);
						// Releasing Play only raises a flag; the move to step 2 happens after the
						// loop.
						playden_parmak_cekildi = true;
					}
					//dünyalara seçtikden sonra
					if(dunya_1.HitTest(touch.position,Camera.main) && dunya1_open  && dunya_1.enabled==true){ 
						// A world tap records the world number, steps the menu from 2 to 3 and
						// sets the base index to ten times that number.
						dunya_statu=1;
						menu_statu=menu_statu+1;
						MenuGuncelle(menu_statu);
						yuklenecek_bolum=10;
						bolumler_acildimi=true;
						ClickSound();
					}
					if(dunya_2.HitTest(touch.position,Camera.main) && dunya2_open  && dunya_2.enabled==true){ 
						dunya_statu=2;
						menu_statu=menu_statu+1;
						MenuGuncelle(menu_statu);
						yuklenecek_bolum=20;
						bolumler_acildimi=true;

						ClickSound();
					}
					if(dunya_3.HitTest(touch.position,Camera.main) && dunya3_open  && dunya_1.enabled==true){ 
						dunya_statu=3;
						menu_statu=menu_statu+1;
						MenuGuncelle(menu_statu);
						yuklenecek_bolum=30;
						bolumler_acildimi=true;

						ClickSound();
					}

					//---- 

					//bolümler seçilince
					if(bolum_1.HitTest(touch.position,Camera.main) && bolum1_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=1;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_2.HitTest(touch.position,Camera.main) && bolum2_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=2;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_3.HitTest(touch.position,Camera.main) && bolum3_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=3;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_4.HitTest(touch.position,Camera.main) && bolum4_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=4;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_5.HitTest(touch.position,Camera.main) && bolum5_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=5;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_6.HitTest(touch.position,Camera.main) && bolum6_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=6;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_7.HitTest(touch.position,Camera.main) && bolum7_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=7;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_8.HitTest(touch.position,Camera.main) && bolum8_open==true && bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=8;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}
					if(bolum_9.HitTest(touch.position,Camera.main) && bolum9_open==true &&  bolumler_tiklansinmi==true){ 
						alt_yuklenecek_bolum=9;
						BolumYukle(alt_yuklenecek_bolum);
						ClickSound();
					}

				}
			}
		}


		// Deferred moves run once per frame, after every touch has been checked against the
		// current step.
		if (playden_parmak_cekildi==true) {
			menu_statu=2;
			MenuGuncelle(menu_statu);
			playden_parmak_cekildi=false;
		}


		// The level grid becomes tappable one frame after the world tap. The touch that picked the
		// world therefore cannot also pick a level.
		if (bolumler_acildimi==true) {
			bolumler_tiklansinmi=true;
			bolumler_acildimi=false;
		}
		// Back clears the chosen world and steps down once; from 3 this returns to world
		// selection, which locks and hides the levels again, and from 2 it returns to the title
		// screen.
		if (geriGeldi==true) {
			dunya_statu=0 ;
			menu_statu=menu_statu-1;
			MenuGuncelle(menu_statu);
			geriGeldi=false;
		}
	}




	/// <summary>
	/// The parameter shadows the field of the same name; any value outside 1 to 3 changes nothing.
	/// </summary>
	void MenuGuncelle(int menu_statu){
		if (menu_statu == 1 ) {
			kurt_kafasi.enabled = true;
			play_button.enabled = true;
			ayarlar.enabled = true;
			play_text.guiText.enabled = true;
			alt_play_text.guiText.enabled = true;
			rekor_text.guiText.enabled = true;
			alt_rekor_text.guiText.enabled = true;

			geri.enabled = false;
			dunya_1.enabled = false;
			dunya_2.enabled = false;
			dunya_3.enabled = false;

			// Resetting to 5 keeps BolumYukle from loading anything until a world is chosen again.
			yuklenecek_bolum=5;
		}
		if (menu_statu == 2) {
			play_button.enabled = false;
			ayarlar.enabled = false;
			play_text.guiText.enabled = false;
			alt_play_text.guiText.enabled = false;
			kurt_kafasi.enabled = false;
			rekor_text.guiText.enabled = false;
			alt_rekor_text.guiText.enabled = false;

			dunya_1.enabled = true;
			dunya_2.enabled = true;
			dunya_3.enabled = true;
			geri.enabled = true;


			// All nine levels are locked with bolum_KT and hidden, so the next world choice starts
			// from a fully locked grid.
			bolum1_open=false;
			bolum_1.texture = bolum_KT;
			bolum2_open=false;
			bolum_2.texture = bolum_KT;
			bolum3_open=false;
			bolum_3.texture = bolum_KT;
			bolum4_open=false;
			bolum_4.texture = bolum_KT;
			bolum5_open=false;
			bolum_5.texture = bolum_KT;
			bolum6_open=false;
			bolum_6.texture = bolum_KT;
			bolum7_open=false;
			bolum_7.texture = bolum_KT;
			bolum8_open=false;
			bolum_8.texture = bolum_KT;
			bolum9_open=false;
			bolum_9.texture = bolum_KT;

			bolum_1.enabled=false;
			bolum_2.enabled=false;
			bolum_3.enabled=false;
			bolum_4.enabled=false;
			bolum_5.enabled=false;
			bolum_6.enabled=false;
			bolum_7.enabled=false;
			bolum_8.enabled=false;
			bolum_9.enabled=false;
			bolumler_tiklansinmi=false;
		}
		if (menu_statu == 3) {
			dunya_1.enabled = false;
			dunya_2.enabled = false;
			dunya_3.enabled = false;
			//son kalan bölüm hesaplama
			if(dunya_statu > 0){ 
				// Levels whose position is below this count unlock. For example, progress 23 in
				// world 2 gives 3, opening levels 1 to 3; progress 11 in world 1 gives 1; zero or
				// less opens none, and 9 or more opens all nine.
				bolumler_statusu=o_ana_kadar_acik_olan_bolum - (10 * dunya_statu);
				if (bolumler_statusu > 0) {
					bolum_1.texture = bolum_1T;
					bolum1_open=true;
				}
				if (bolumler_statusu > 1) {
					bolum_2.texture = bolum_2T;
					bolum2_open=true;
				}
				if (bolumler_statusu > 2) {
					bolum_3.texture = bolum_3T;
					bolum3_open=true;
				}
				if (bolumler_statusu > 3) {
					bolum_4.texture = bolum_4T;
					bolum4_open=true;
				}
				if (bolumler_statusu > 4) {
					bolum_5.texture = bolum_5T;
					bolum5_open=true;
				}
				if (bolumler_statusu > 5) {
					bolum_6.texture = bolum_6T;
					bolum6_open=true;
				}
				if (bolumler_statusu > 6) {
					bolum_7.texture = bolum_7T;
					bolum7_open=true;
				}
				if (bolumler_statusu > 7) {
					bolum_8.texture = bolum_8T;
					bolum8_open=true;
				}
				if (bolumler_statusu > 8) {
					bolum_9.texture = bolum_9T;
					bolum9_open=true;
				}
			}
			// All nine are shown, and locked ones keep bolum_KT; taps on them are ignored because
			// their open flags stay false.
			bolum_1.enabled=true;
			bolum_2.enabled=true;
			bolum_3.enabled=true;
			bolum_4.enabled=true;
			bolum_5.enabled=true;
			bolum_6.enabled=true;
			bolum_7.enabled=true;
			bolum_8.enabled=true;
			bolum_9.enabled=true;

		}
	}

	/// <summary>
	/// Adds the level number to the base index in place, saves the result under "suankiBolum",
	/// shows the loading bar and loads that scene; with a base of 9 or less it does nothing.
	/// </summary>
	void BolumYukle(int alt_bolum){
		if (yuklenecek_bolum > 9) {
			yuklenecek_bolum = yuklenecek_bolum + alt_bolum;
			loading_bar.renderer.enabled = true;
			PlayerPrefs.SetInt ("suankiBolum", yuklenecek_bolum);
			Application.LoadLevel (yuklenecek_bolum);
		}
	}

	/// <summary>
	/// Plays click1 at full volume; ClickSoundBack does the same with click3.
	/// </summary>
	void ClickSound(){
		Source.PlayOneShot (click1, 1.0F);
	}
	
	void ClickSoundBack(){
		Source.PlayOneShot (click3, 1.0F);
	}
}
