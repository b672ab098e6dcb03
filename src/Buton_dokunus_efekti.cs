/*
 * Enlarges each of four on-screen GUITexture buttons while any touch lies over it, and restores
 * its normal size otherwise, checking again every frame.
 */
using UnityEngine;

public class Buton_dokunus_efekti : MonoBehaviour {
	public GUITexture sol,sag,sword,zipla;
	private bool k_sol,k_sag,k_sword,k_zipla;
	
	void Start () {
		

	
	
	}

	void Update () {

		// Flags are cleared every frame, so a button stays enlarged only while a finger is on it.
		k_sag=k_sol=k_sword=k_zipla=false;
		
		if(Input.touchCount > 0)
		{
			// Every active touch is tested, so several buttons can show as pressed at once.
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if(sag.HitTest(touch.position,Camera.main))k_sag=true;
				if(sol.HitTest(touch.position,Camera.main))k_sol=true;
				if(sword.HitTest(touch.position,Camera.main))k_sword=true;
				if(zipla.HitTest(touch.position,Camera.main))k_zipla=true;
				
			}
		} 
		
		if(k_sag==true){
			sag.transform.localScale=new Vector3(0.170f,0.275f,1);
		}else{
			sag.transform.localScale=new Vector3(0.150f,0.240f,1);
		}

		if(k_sol==true){
			sol.transform.localScale=new Vector3(0.170f,0.275f,1);
		}else{
			sol.transform.localScale=new Vector3(0.150f,0.240f,1);
		}

		if(k_sword==true){
			sword.transform.localScale=new Vector3(0.170f,0.275f,1);
		}else{
			sword.transform.localScale=new Vector3(0.150f,0.240f,1);
		}

		// This button uses its own smaller pair of scales.
		if(k_zipla==true){
			zipla.transform.localScale=new Vector3(0.130f,0.195f,1);
		}else{
			zipla.transform.localScale=new Vector3(0.117f,0.180f,1);
		}


	}
}
