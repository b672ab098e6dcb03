using UnityEngine;

public class hero_move : MonoBehaviour {

	public AudioClip attack1; 
	public AudioClip attack2; 
	public AudioClip yuru; 
	AudioSource Source;

	public Transform groundCheck;
	public LayerMask whatIsGround;
	public Transform wallCheck;
	public LayerMask whatIswall;
	bool doubleJump;

	bool bd_zipla;
	public bool Attackhali;
	bool bd_yuruyus;
	public bool Sattack;
	Animator anim;
	hero_touch_control BD;
	public bool BDonus;

	/// <summary>
	/// Horizontal speed is move times this, with move about 2 when running.
	/// </summary>
	public float maxSpeed = 0.01f;
	public float move;

	public bool facingRigth = true;
	public bool grounded = true;
	public float groundRadius = 0.5f;
	public bool walled = true;
	public float wallRadius = 0.5f;

	public float jumpForce = 140f;

	public float MovePosition;

	/// <summary>
	/// Small extra push added to move until the first right turn clears it.
	/// </summary>
	float birKereyeMahsus = 0.1f; //oyun baþlayoy yaratýk pozisyonunu düzeltmek için


	void Start () {
		
		Source = GetComponent<AudioSource> ();

		anim = GetComponent<Animator>();
		BD = GetComponent<hero_touch_control>();
	}

	void FixedUpdate(){ 
		//kamera pozisyonu hero pozisyonu ile 1 geriden takip eder 
		Camera.main.transform.position = new Vector3(transform.position.x + 1 ,1.8f, -10);

		grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);
		walled = Physics2D.OverlapCircle(wallCheck.position, wallRadius, whatIswall);

		anim.SetBool ("yerdeyken", grounded);	
		anim.SetBool ("walled", walled);

		if (grounded == false) {
			if(rigidbody2D.velocity.y > 0) {
				anim.SetBool ("cikarken",true);
			}
			if(rigidbody2D.velocity.y < 0) {
				anim.SetBool ("cikarken",false);
			}
				
		}else {
			anim.SetBool ("cikarken",false);
		
		}


		//zýplama eðer karakter yerdeyse ve zýplama komutu gelmiþse 

		bd_zipla = BD.bdzipla;

		// A jump is only applied while grounded, so holding jump cannot add force in the air.
		if (grounded == true && bd_zipla == true ) {
			anim.SetBool ("cikarken",true);
			rigidbody2D.AddForce(new Vector2(0, jumpForce));
		} 

		//yukarý vector'e göre degiskenler
		anim.SetFloat ("vSpeed", rigidbody2D.velocity.y);	
		Sattack = BD.bdShoot;
		if (Sattack) {
			// Stays true until attackSifirla clears it; nothing in this class calls that, so it
			// must come from outside, likely an animation event.
			Attackhali = true;
		} 
		anim.SetBool ("attack", Sattack);	

		move = BD.bdMove * 2f;
		move = move + birKereyeMahsus;

		if (Attackhali) {
			// The hero stands still for the whole attack.
			move=0f;
		}


		//saða/sola gitme
		rigidbody2D.velocity = new Vector2 (move * maxSpeed, rigidbody2D.velocity.y);

		MovePosition = rigidbody2D.velocity.x;
		//vektör farký bizim istediðimiz deðer olsun diye abs.Mathf kullanýlýyor
		anim.SetFloat ("Speed", Mathf.Abs (MovePosition));

		// Turning right clears the start push, so move stays at zero when there is no input.
		if (move > 0 && !facingRigth) {//hangi yöne basýlýyorsa o yöne dönülüyor şuuanki yüzü deðerine göre ayarlanýyor
			Flip ();
			birKereyeMahsus=0f;
		} else if (move < 0 && facingRigth) {

			Flip ();
		}
	}

	void Update () 
	{ 
		if (grounded && move != 0 && bd_yuruyus== false) {
			bd_yuruyus = true;
		}
		if (move == 0) {

			bd_yuruyus=false;
		}
	}

	void Flip(){ 
		facingRigth = !facingRigth; // facingRigth true=yada false olarak þu anki durumdan tersini alýyor

		Vector3 theScale = transform.localScale;
		theScale.x *= -1; // x ölçeðini -1 ile çarpýyor
		transform.localScale = theScale;// transfom deðerini scale deðeriyle eþliyor
	}

	void Kill(){

	}

	void AttackSound(){
		// Gives 1 or 2, one value per attack clip.
		int play = Random.Range(1,3);
		if (play == 1) {
			Source.PlayOneShot(attack1, 0.7F); 
		}
		if (play == 2) {
			Source.PlayOneShot(attack2, 0.7F); 
		}
	}
	void attackSifirla(){
		Attackhali = false;
	}

	void yuruSesi(){
	}
}
