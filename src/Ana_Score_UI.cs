using UnityEngine;

public class Ana_Score_UI : MonoBehaviour {


	private hero_Sword_attack hSA;
	public int score = 0;
	public GameObject Score_Text;


	// Use this for initialization
	void Start () {
		// Expects hero_Sword_attack on this same GameObject.
		hSA = GetComponent<hero_Sword_attack> ();
	}
	
	// Update is called once per frame
	void Update () {
		score = hSA.score_puan;
		// Copied every frame, so the text follows score_puan without any event.
		Score_Text.guiText.text = "" + score;
	}
}
