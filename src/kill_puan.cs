/*
 * On spawn it plays flesh once at 0.7 volume, then destroys itself after 0.6 seconds.
 */
using UnityEngine;


public class kill_puan : MonoBehaviour {
	private AudioSource Source;
	public AudioClip flesh;
	void Start () {
		Source=GetComponent<AudioSource>();
		Source.PlayOneShot(flesh,0.7f);
		Destroy(gameObject,0.6f);
	}
	

	void Update () {
	
	}
}
