/*
 * Drives an enemy that walks toward the hero while the hero is near, and stops to play its attack
 * animation when its wall check touches something. Each physics step reads the hero's x, picks a
 * direction of -10, 0 or 10, scales it by maxSpeed into horizontal velocity, and mirrors the
 * sprite to face that way.
 */
using UnityEngine;

public class sisko1_move : MonoBehaviour {

    public float maxSpeed = 0.01f;
    public bool facingRigth = true;
    public float move;
    public bool walled = true;
    public float wallRadius = 0.5f;

    public Transform wallCheck;
    public LayerMask whatIswall;

    public bool Sattack;
    Animator anim;
    public bool BDonus;

    Vector3 hero_position;
    public bool hareket_zamani;
    public float hero_x;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
	}
	
	void FixedUpdate () {
        // A hit on whatIswall both starts the attack animation and halts movement below.
        walled = Physics2D.OverlapCircle(wallCheck.position, wallRadius, whatIswall);
        anim.SetBool("attack", walled);

        // hero kordinatı alma
        hero_position = GameObject.FindGameObjectWithTag("Hero").transform.position;
        hero_x = hero_position.x;
        // The window is lopsided: a hero 21 units to the right is chased, but one 21 units to the
        // left is not, since -21 is not above -20.
        if ((hero_x - transform.position.x < 22f) && (hero_x - transform.position.x > -20f))
        {
            hareket_zamani = true;
        }
        else
        {
            hareket_zamani = false;
        }

        if (walled) hareket_zamani = false;

        if (hareket_zamani)
        {
            if (hero_x > transform.position.x)
                move = 10f;
            else
                move = -10f;
        }
        else
            move = 0f;


        // At the default maxSpeed this is ±0.1 units per second, while vertical velocity is kept
        // so gravity still works.
        GetComponent<Rigidbody2D>().velocity = new Vector2(move * maxSpeed , GetComponent<Rigidbody2D>().velocity.y);
    
        // move 0 leaves the facing unchanged.
        if (move > 0  && !facingRigth )
        {
            Flip();
        }
        else if (move < 0  && facingRigth)
        {
            Flip();
        }
        
	}

    
    void Update()
    {
    }

    /// <summary>
    /// Negating the x scale mirrors the object and any children around its pivot.
    /// </summary>
    void Flip()
    {
        facingRigth = !facingRigth;
        Vector3 thescale = transform.localScale;
        thescale.x *= -1;
        transform.localScale = thescale;
    }
}
