/*
 * Walking hazard. Each physics step it finds the hero by tag and checks whether the hero is less
 * than 22 units ahead and more than 20 behind. If so, it sets x velocity to ±10*maxSpeed, which is
 * 0.1 at the default, toward the hero and keeps y velocity. It also flips its scale to face the
 * direction it moves.
 */
using UnityEngine;
using System.Timers;

public class tehlikel_yuruyen:MonoBehaviour 
{
	private Vector3 hero_position;
	public float move;
	public bool Sattack;
	public bool BDonus;
	public bool hareket_zamani=false;
	public float hero_x;
	public float maxSpeed=0.01f;
	public bool facingRigth=true;

	void Start()
	{


	}
	void FixedUpdate() 
	{
		
		
		hero_position=GameObject.FindGameObjectWithTag("Hero").transform.position;
		hero_x=hero_position.x;
		// For example, a hero 25 units ahead falls outside the window, so move is 0 and the hazard
		// stops.
		if((hero_x - transform.position.x) <22)
		{
			if((hero_x - transform.position.x) >-20)
			{
				hareket_zamani=true;

			}
			else
			{
				hareket_zamani=false;
			}
		}
		else
		{
			hareket_zamani=false;
		}
		
		if(hareket_zamani)
		{
			if(hero_x >transform.position.x)
			{
				move=10;
			}
			else
			{
				move=-10;
			}
		}
		else
		{
			move=0;
		}
		
		rigidbody2D.velocity=new Vector2(move*maxSpeed,rigidbody2D.velocity.y);
		
		if(move>0 && !facingRigth)
		{
			Flip();
		}
		else if(move<0&& facingRigth)
		{
			Flip();
		}
	}
	
	
	void Update()
	{

	}
	void Flip()
	{
		facingRigth=!facingRigth;
		Vector3 theScale=transform.localScale;
		// Negating scale x mirrors the sprite, and facingRigth records which way it faces.
		theScale.x*=-1;
		transform.localScale=theScale;
	}


}
