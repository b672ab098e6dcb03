using UnityEngine;
using System.Collections;

//To be used with particle system.
//Checks every 0.5 seconds whether the particle system is still alive,
//and destroys the gameObject once it is not.
//If OnlyDeactivate is set, will deactivate gameObject instead of destroying it.
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour 
{
	public bool OnlyDeactivate;

	void OnEnable()
	{
		// Restarts on every enable, so a re-enabled object is checked again.
		StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive ()
	{
		while(true) 
		{
			yield return new WaitForSeconds(0.5f);
			// Passing true keeps the object while any child system still has particles.
			if(!particleSystem.IsAlive(true))
			{
				if(OnlyDeactivate)
				{
					this.gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(this.gameObject);
				break;
			}
		}
	}
}
