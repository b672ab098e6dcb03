using UnityEngine;
using System.Collections;

//This scipt avoids a bug, where shuriken systems simulated at the same frame
//for the first time can result in the same random numbers
public class CFX_ShurikenThreadFix : MonoBehaviour 
{
	ParticleSystem[] systems;
	void Awake () 
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem ps in systems)
		{
			// Emission stays off until WaitFrame turns it back on a frame later.
			ps.enableEmission = false;
		}
		StartCoroutine("WaitFrame");
	}

	IEnumerator WaitFrame()
	{
		yield return null;
		foreach (ParticleSystem ps in systems)
		{
			ps.enableEmission = true;
			// Passing true also plays the child systems.
			ps.Play(true);
		}
	}
}
