/*
 * Runs the in-level overlay. Each frame it copies the score from HsA and the death and end flags
 * from HH, handles Escape, and then enables the pause, death or level-end set of GUITextures. It
 * then acts on touches on those buttons. pauseIsGame, deathGame, endGame and wic_sonugeldi are
 * public, and hero_touch_control reads them to hide its controls. The music choice is kept in the
 * PlayerPrefs key "music", and leaving through the menu, restart or next-level buttons adds the
 * score to "kayitli_rekor".
 */
using UnityEngine;

public class pauseMenu : MonoBehaviour {
	private AudioSource Source;
	public AudioClip click1;
	public AudioClip click2;
	public AudioClip click3;
	
	public bool pauseIsGame;
	public bool deathGame;
	public bool endGame;
	public bool wic_sonugeldi;
	
	public GUITexture BG;
	public GUITexture play;
	public GUITexture music;
	public GUITexture menu;
	public GUITexture cikis;
	public GameObject score;
	public GameObject Youaredead;
	public GameObject WinterIsComing;
	public GUITexture End_play;
	public GUITexture death_restart;
	public GUITexture death_menu;
	public GUITexture pause;

	public Texture2D music_on;
	public Texture2D music_off;

	public bool musicIsOn =true;

	private int yuklenenBolum;
	private int score_puani;
	public bool kapat=true;
	private Hero_Healt HH;
	private hero_Sword_attack HsA;
	
	private Animator anim;
	

	void Start () 
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so music starts off until a value of 1
		// has been saved. Any other stored value keeps the default of true.
		if(PlayerPrefs.GetInt("music")==1)
		{
			musicIsOn=true;
		}
		else if(PlayerPrefs.GetInt("music")==0)
		{
			musicIsOn=false;
		}


		Source=GetComponent<AudioSource>();
		// Update dereferences HH and HsA on every frame, so both tagged objects must exist when
		// Start runs.
		HH=GameObject.FindGameObjectWithTag("Hero").transform.GetComponent<Hero_Healt>();
		HsA=GameObject.FindGameObjectWithTag("HeroSword").transform.GetComponent<hero_Sword_attack>();
		anim=transform.GetComponent<Animator>();
	}
	

	void Update () 
	{
		
	
		score_puani=HsA.score_puan;
		deathGame=HH.deathHero;
		endGame=HH.EndGame;
		// The prefix is the string selectLanguage saved under "yourScore".
		score.guiText.text=PlayerPrefs.GetString("yourScore")+score_puani;



		if(Input.GetKey(KeyCode.Escape))
		{
			if(pauseIsGame==false)
			{
				// Once death or the level end has been reached, Escape cannot pause.
				if(deathGame==false && endGame==false)
				{
					pauseIsGame=true;
				}
			}
			else
			{
				// Closes the overlay as play does: its closing clip hides it.
				pauseIsGame=false;
				anim.SetBool("is_pause",false);}
		}




		// The pause, death and end blocks run in that order. If more than one flag is set, the
		// later block's enable settings win, so end overrides death and death overrides pause.
		if(pauseIsGame)
		{
			
			anim.SetBool("is_pause",true);
			BG.enabled=true;
			play.enabled=true;
			music.enabled=true;
			menu.enabled=true;
			cikis.enabled=true;
			score.guiText.enabled=false;
			Youaredead.guiText.enabled=false;
			End_play.enabled=false;
			death_restart.enabled=false;
			death_menu.enabled=false;
			pause.enabled=false;
		}



		if(deathGame)
		{
			anim.SetBool("is_pause",true);
			BG.enabled=true;
			play.enabled=false;
			music.enabled=false;
			menu.enabled=false;
			cikis.enabled=false;
			score.guiText.enabled=true;
			Youaredead.guiText.text=PlayerPrefs.GetString("youAreDead");
			Youaredead.guiText.enabled=true;
			End_play.enabled=false;
			death_restart.enabled=true;
			death_menu.enabled=true;
			pause.enabled=false;
		}

		if(endGame)
		{
			anim.SetBool("is_pause",true);
			BG.enabled=true;
			play.enabled=false;
			music.enabled=false;
			menu.enabled=false;
			cikis.enabled=false;
			score.guiText.enabled=true;
			Youaredead.guiText.text=PlayerPrefs.GetString("nextLevel");
			Youaredead.guiText.enabled=true;
			End_play.enabled=true;
			death_restart.enabled=false;
			death_menu.enabled=false;
			pause.enabled=false;
		}

		if(wic_sonugeldi==false)
		{
			pause.enabled=false;
		}

		// kapat acts as a one-shot. It hides the whole overlay on one frame and then clears
		// itself, and it fires again only after animasyonSonuAs sets it back to true.
		if(endGame==false && deathGame==false && pauseIsGame==false)
		{
			if(kapat)
			{
				kapat=false;
				BG.enabled=false;
				play.enabled=false;
				music.enabled=false;
				menu.enabled=false;
				cikis.enabled=false;
				score.guiText.enabled=false;
				Youaredead.guiText.enabled=false;
				End_play.enabled=false;
				death_restart.enabled=false;
				death_menu.enabled=false;
				
			}
			if(wic_sonugeldi)
			{
				pause.enabled=true;
		
			}
		}



		if(Input.touchCount>0)
		{
			for (int n=0;n<Input.touchCount;n++)
			{
				
				Touch touch =Input.GetTouch(n);
				
				// Only the music toggle waits for the finger to lift, so one tap flips it exactly
				// once. The other buttons react to any phase of a touch.
				if(touch.phase==TouchPhase.Ended)
				{

					if( music.HitTest( touch.position, Camera.main ) && music.enabled )
					{
						if(musicIsOn)
						{
							musicIsOn=false;
							PlayerPrefs.SetInt("music",0);
						}
						else if (musicIsOn==false)
						{
							musicIsOn=true;
							PlayerPrefs.SetInt("music",1);
						}
					ClickSound();
					}
				}

					if( play.HitTest( touch.position, Camera.main ) && play.enabled )
					{
						pauseIsGame=false;
						kapat=false;
						anim.SetBool("is_pause",false);
						ClickSound();
					}

					
					if( menu.HitTest( touch.position, Camera.main ) && menu.enabled )
					{
						puaniEkle(score_puani);
						Application.LoadLevel(1);
						ClickSound();
					}
					
					if( cikis.HitTest( touch.position, Camera.main ) && cikis.enabled )
					{
						kapat=false;
						anim.SetBool("is_pause",false);
						ClickSoundBack();
						Application.Quit();
					}

					if( End_play.HitTest( touch.position, Camera.main ) && End_play.enabled )
					{
						ClickSound();
						kapat=false;
						anim.SetBool("is_pause",false);
						puaniEkle(score_puani);
						// The next index skips 20 and 30. For example, 19 becomes 20 and is then
						// bumped to 21, and 29 becomes 31. The unlocked level is only ever raised,
						// never lowered.
						yuklenenBolum=PlayerPrefs.GetInt("suankiBolum");
						yuklenenBolum=yuklenenBolum+1;
						if(yuklenenBolum==20)
						{
							yuklenenBolum=yuklenenBolum+1;
						}
						if(yuklenenBolum==30)
						{
							yuklenenBolum=yuklenenBolum+1;
						}
						if(yuklenenBolum>PlayerPrefs.GetInt("o_ana_kadar_acik_olan_bolum"))

						{

							PlayerPrefs.SetInt("o_ana_kadar_acik_olan_bolum",yuklenenBolum);
						}


						PlayerPrefs.SetInt("suankiBolum",yuklenenBolum);

						Application.LoadLevel(yuklenenBolum);
					}

					if( death_restart.HitTest( touch.position, Camera.main ) && death_restart.enabled )
					{
						ClickSound();
						kapat=false;
						anim.SetBool("is_pause",false);
						puaniEkle(score_puani);

						// Restart reloads the current level index that was saved in "suankiBolum".
						Application.LoadLevel(PlayerPrefs.GetInt("suankiBolum"));
					}


					if( death_menu.HitTest( touch.position, Camera.main ) && death_menu.enabled )
					{
						ClickSound();
						kapat=false;
						anim.SetBool("is_pause",false);
						puaniEkle(score_puani);
						Application.LoadLevel(1);
					}

					
					if( pause.HitTest( touch.position, Camera.main ) && pause.enabled )
					{
						ClickSoundBack();
						pauseIsGame=true;
					}
				
			}
		}


		// This runs every frame, so the button texture and the mute state always follow musicIsOn.
		if(musicIsOn==false)
		{
			music.texture=music_off;
			Source.mute=true;
		}

		if(musicIsOn)
		{
			music.texture=music_on;
			Source.mute=false;
		}


	}
	void wicSonu()
	{
		wic_sonugeldi=true;
	}

	void animasyonSonuKapat()
	{
		kapat=false;

	}
	void animasyonSonuAs()
	{
		kapat=true;
	}

	void puaniEkle(int puan)
	{
		// The score accumulates across calls, and a missing key starts the total at 0.
		PlayerPrefs.SetInt("kayitli_rekor",PlayerPrefs.GetInt("kayitli_rekor") + puan);
	}

	void ClickSound()
	{

		Source.PlayOneShot(click1,1f);
	}

	void ClickSoundBack()
	{
		
		Source.PlayOneShot(click3,1f);
	}
}
