using UnityEngine;

public class touch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape is read with GetKey, so it stays true while held; it loads scene 0.
		if(Input.GetKey(KeyCode.Escape))
				{
				Application.LoadLevel(0);
				}
	}
}
