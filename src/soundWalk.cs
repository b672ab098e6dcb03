/*
 * Flags the animator "walk" while the hero's move value is nonzero and holds one-shot footstep
 * sounds at a shared volume. The hero's hero_move is looked up once at start, then read every
 * frame.
 */
using UnityEngine;

public class soundWalk : MonoBehaviour {

    public AudioClip a1;
    public AudioClip a2;
    public AudioClip a3;
    public AudioClip a4;
    public AudioClip a5;
    public AudioClip a6;
    public AudioClip a7;

    hero_move HM;
    public float WalkGlobalSound = 0.7f;

    public bool walk;
    AudioSource Source;
    Animator AnimSoun;

    float hiz;

	// Use this for initialization
	void Start () {
        // Needs a "Hero"-tagged object carrying hero_move to exist when this starts, or HM stays
        // null and Update fails.
        HM = GameObject.FindGameObjectWithTag("Hero").transform.GetComponent<hero_move>(); 
        Source = GetComponent<AudioSource>();
        AnimSoun = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        hiz = HM.move;
        // This is an exact float test, so any nonzero move, however small, counts as walking.
        if (hiz == 0) walk = false; 
        else walk = true;
        AnimSoun.SetBool("walk",walk);
    }

    /// <summary>
    /// Each Play method layers one clip over whatever is already sounding, scaled by
    /// WalkGlobalSound, 0.7 by default.
    /// </summary>
    void Play1() { Source.PlayOneShot(a1, WalkGlobalSound); }
    void Play2() { Source.PlayOneShot(a2, WalkGlobalSound); }
    void Play3() { Source.PlayOneShot(a3, WalkGlobalSound); }
    void Play4() { Source.PlayOneShot(a4, WalkGlobalSound); }
    void Play5() { Source.PlayOneShot(a5, WalkGlobalSound); }
    void Play6() { Source.PlayOneShot(a6, WalkGlobalSound); }
    void Play7() { Source.PlayOneShot(a7, WalkGlobalSound); }

    /// <summary>
    /// Stop halts this whole AudioSource, not a single footstep clip.
    /// </summary>
    void Pause() { Source.Stop();}
    
}
