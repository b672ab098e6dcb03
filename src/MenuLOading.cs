using UnityEngine;

/// <summary>
/// Boot scene: sets defaults on the very first launch, then forwards to the menu.
/// </summary>
public class MenuLOading : MonoBehaviour {
	
	int ilk_sefer_mi;

	// Use this for initialization
	void Start () {
		ilk_sefer_mi = PlayerPrefs.GetInt("ilk_sefer_mi");
		if (ilk_sefer_mi==0) { 
			PlayerPrefs.SetInt("ilk_sefer_mi",1);
			// Progress 11 means world 1 with its first level open.
			PlayerPrefs.SetInt("o_ana_kadar_acik_olan_bolum",11);
			// LoadLevel takes effect after this frame, so the settings written below are still
			// saved.
			Application.LoadLevel(2);
			PlayerPrefs.SetInt("dil",0);
			PlayerPrefs.SetInt("music",1);
		}else{
			Application.LoadLevel(1);
		}
			
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
