using UnityEngine;

//This simple script randomizes objects's orientation at Awake.
public class CFX_Demo_RandomDir : MonoBehaviour 
{
	public Vector3 min = new Vector3(0, 0, 0);
	public Vector3 max = new Vector3(0, 360, 0);

	void Awake()
	{

		// Each axis gets its own random angle in degrees, between min and max.
		transform.eulerAngles = new Vector3(
			Random.Range(this.min.x, this.max.x),
			Random.Range(this.min.y, this.max.y),
			Random.Range(this.min.z, this.max.z));
	}
}
