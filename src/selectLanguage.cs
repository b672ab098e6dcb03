/*
 * Language picker. Each frame it hit-tests every touch against ten language buttons and a back
 * button. A chosen language fills six UI strings with yaziAta, persists them to PlayerPrefs with
 * yaziKaydet, shows loadingBar and loads scene 1. pauseMenu later reads the strings saved under
 * "yourScore", "youAreDead" and "nextLevel". On the first launch the English defaults are saved
 * and the back button is hidden.
 */
using UnityEngine;

public class selectLanguage : MonoBehaviour {
	private AudioSource Source;
	public AudioClip click1;
	public AudioClip click2;
	public AudioClip click3;
	public GUITexture eng;
	public GUITexture fra;
	public GUITexture tur;
	public GUITexture rus;
	public GUITexture port;
	public GUITexture spa;
	public GUITexture ger;
	public GUITexture jap;
	public GUITexture chi;
	public GUITexture kor;
	public GUITexture backButton;
	public GameObject loadingBar;
	private bool eglish;
	private bool french;
	private bool turkish;
	private bool russia;
	private bool portugue;
	private bool spain;
	private bool german;
	private bool japan;
	private bool chine;
	private bool kore;
	private bool back;

	/// <summary>
	/// These English defaults are what Start saves on the first launch.
	/// </summary>
	private string youAreDead="You Are Dead!";
	private string yourScore="Your Score ";
	private string nextLevel="Next Level";
	private string play="PLAY";
	private string GameOfJon="Game Of Jon";
	private string highScore="HIGHSCORE";

	// Use this for initialization
	void Start () 
	{
		Source=GetComponent<AudioSource>();
		eglish=french=turkish=russia=portugue=spain=german=japan=chine=kore=back=false;
		// GetInt returns 0 when "dil" is absent. Setting it to 1 means this block, which hides
		// back and saves the defaults, runs only on the first visit.
		if(PlayerPrefs.GetInt("dil")==0)
		{
			backButton.GetComponent<GUITexture>().enabled=false;
			PlayerPrefs.SetInt("dil",1);
			yaziKaydet();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount>0)
		{
			for (int n=0;n<Input.touchCount;n++)
			{
				
				Touch touch =Input.GetTouch(n);

				
				// The language buttons skip the enabled check that the back button has, and they
				// react to a touch in any phase.
				if( eng.HitTest( touch.position, Camera.main ))
				{
					eglish=true;
					ClickSound();
				}
				if( fra.HitTest( touch.position, Camera.main ))
				{
					french=true;
					ClickSound();
				}
				if( tur.HitTest( touch.position, Camera.main ))
				{
					turkish=true;
					ClickSound();
				}
				if( rus.HitTest( touch.position, Camera.main ))
				{
					russia=true;
					ClickSound();
				}
				if( port.HitTest( touch.position, Camera.main ))
				{
					portugue=true;
					ClickSound();
				}
				if( spa.HitTest( touch.position, Camera.main ))
				{
					spain=true;
					ClickSound();
				}
				if( ger.HitTest( touch.position, Camera.main ))
				{
					german=true;
					ClickSound();
				}
				if( jap.HitTest( touch.position, Camera.main ))
				{
					japan=true;
					ClickSound();
				}
				if( chi.HitTest( touch.position, Camera.main ))
				{
					chine=true;
					ClickSound();
				}
				if( kor.HitTest( touch.position, Camera.main ))
				{
					kore=true;
					ClickSound();
				}


				if( backButton.HitTest( touch.position, Camera.main ) && backButton.enabled)
				{
					back=true;
				}
			}
		}
		// Every flag that is set runs its block within the same frame. If several are set, English
		// is checked last, so its strings are the ones left saved.
		if(german)
		{
			yaziAta("Sie Sind Tot!","Ihre Partitur ","Nächste Stufe","SPIELEN","Game Of Jon","Partitur");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(french)
		{		
			yaziAta("Vous Êtes Mort!","Votre Score ","Niveau Suivant","JOUER","Game Of Jon","SCORE");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);

		}
		if(spain)
		{	
			yaziAta("Usted Está Muerto!","Su Puntuación ","Siguiente Nivel","JUGAR","Game Of Jon","PUNTUACION");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(russia)
		{
			yaziAta("вы мертвы!","ваша оценка: ","Следующий Yровень","играть","Game Of Jon","оценка");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(portugue)
		{
			yaziAta("Você Está Morto!","Sua Pontuação ","Próximo Nível","JOGAR","Game Of Jon","SCORE");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(turkish)
		{
			yaziAta("Geberdin!","Sikorun ","Bi Sonraki Bölüm","OYNA","Pij Jon","Sikor");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(japan)
		{
			yaziAta("あなたが死んでいる!","あなたのスコア ","次のレベル","遊ぶ","Game Of Jon","スコア");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(chine)
		{
			yaziAta("你死了!","你的分数 ","一个新的水平","播放","Game Of Jon","评分");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
		if(kore)
		{
			yaziAta("당신은 죽은!","점수 ","다음 단계","재생","Game Of Jon","점수");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}	
		if(back)
		{
			// Back loads scene 1 without changing the saved strings.
			ClickSoundBack();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}

		if(eglish)
		{
			yaziAta("You Are Dead!","Your Score ","Next Level","PLAY","Game Of Jon","SCORE");
			yaziKaydet();
			loadingBar.renderer.enabled=true;
			Application.LoadLevel(1);
		}
	}
	void yaziAta(string deadText,string scoreText, string nextLevelText, string playText, string titleText,string highScoreText)
	{
		// This only changes the fields. Nothing is persisted until yaziKaydet runs, so it must be
		// called afterwards.
		youAreDead=deadText;
		yourScore=scoreText;
		nextLevel=nextLevelText;
		play=playText;
		GameOfJon=titleText;
		highScore=highScoreText;


	}
	void yaziKaydet()
	{
		// These keys must match the keys that pauseMenu reads.
		PlayerPrefs.SetString("youAreDead",youAreDead);
		PlayerPrefs.SetString("yourScore",yourScore);
		PlayerPrefs.SetString("nextLevel",nextLevel);
		PlayerPrefs.SetString("play",play);
		PlayerPrefs.SetString("GameOfJon",GameOfJon);
		PlayerPrefs.SetString("highScore",highScore);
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
