/*
 * Each physics step this turns touches on four on-screen GUITexture buttons into three public
 * outputs: bdShoot, bdzipla and bdMove. It first reads the pause, death, end and wic flags from
 * pauseMenu and uses them to show or hide the buttons. It then hit-tests every touch against the
 * buttons. Left takes priority over right, and with neither held bdMove decays toward zero.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(BoxCollider2D))]
public class hero_touch_control:MonoBehaviour 
{

	
	public float bdMove;
	public float dikHizi;
	public bool bdShoot;
	public bool bdzipla;
	public GUITexture guiLeft;
	public GUITexture guiRight;
	public GUITexture guiJump;
	public GUITexture Ztus;
	public float bdHiz=1f;
	public float bdYavaslamaHizi=0.002f;

	public bool ziplama_Gizli_mi=true;
	private pauseMenu pMenu;
	private bool is_pause;
	private bool is_death;
	private bool is_end;
	private bool is_wic;
	private bool k_ates;
	private bool k_zipla;
	private bool k_saga;
	private bool k_sola;
	
	void Start()
	{
		dikHizi=1f;
		// pMenu is looked up only once, by tag, and FixedUpdate reads it every step.
		pMenu=GameObject.FindGameObjectWithTag("pauseMenu").transform.GetComponent<pauseMenu>();

	}
	void Awake()
	{

	}



	void FixedUpdate ()
	{
		is_pause=pMenu.pauseIsGame;
		is_death=pMenu.deathGame;
		is_end=pMenu.endGame;
		// The flag is inverted, so the buttons stay hidden until pauseMenu sets wic_sonugeldi to
		// true.
		is_wic=!pMenu.wic_sonugeldi;

		if(is_pause || is_death || is_end ||is_wic )
		{
			Ztus.enabled=false;
			guiRight.enabled=false;
			guiLeft.enabled=false;
			guiJump.enabled=false;

		}
		else
		{
			Ztus.enabled=true;
			guiRight.enabled=true;
			guiLeft.enabled=true;
			guiJump.enabled=true;

		}

		// Because each hit test below also requires enabled, a hidden jump button keeps bdzipla
		// false.
		if(ziplama_Gizli_mi)
		{
			guiJump.enabled=false;
		}


		// These flags are cleared every step, so a lifted finger releases its button on the next
		// step.
		k_ates=k_saga=k_sola=k_zipla=false;
		if(is_pause==false || is_death==false|| is_end==false )
		{
			if(Input.touchCount>0)
			{
				for (int n=0;n<Input.touchCount;n++)
				{
					
					Touch touch =Input.GetTouch(n);
					
					if( guiLeft.HitTest( touch.position, Camera.main ) && guiLeft.enabled)
					{
						k_sola=true;
					}
					if( guiRight.HitTest( touch.position, Camera.main ) && guiRight.enabled )
					{
						k_saga=true;
					}
					if( Ztus.HitTest( touch.position, Camera.main ) && Ztus.enabled )
					{
						k_ates=true;
					}
					
					if( guiJump.HitTest( touch.position, Camera.main ) && guiJump.enabled )
					{
						k_zipla=true;
					}
					
				}
				
				
				
			}
			
			
		}
		
		if(k_ates)
		{
			bdShoot=true;
		}
		else
		{
			bdShoot=false;
		}
		if(k_zipla)
		{
			bdzipla=true;
		}
		else
		{
			bdzipla=false;
		}
		
		if(k_sola)
		{
			bdMove=-bdHiz;
		}
		else if( k_saga)
		{
			bdMove= bdHiz;
		}
		else if (bdMove>0)
		{
			// Inside FixedUpdate, Time.deltaTime is the fixed step. For example, with bdHiz 1, a
			// step of 0.02 and bdYavaslamaHizi 0.002, each step removes 0.00004, so bdMove takes
			// 25000 steps to reach zero.
			bdMove-=Time.deltaTime*bdYavaslamaHizi;
			// This clamp stops the decay from overshooting past zero.
			if(bdMove<0f)
			{
				bdMove=0f;
			}
		}
		else if (bdMove<0)
		{
			bdMove+=Time.deltaTime*bdYavaslamaHizi;
			if(bdMove>0f)
			{
				bdMove=0f;
			}
		}
		else
		{
			bdMove=0f;
		}
		
	}
}
