/*
 * Moves a background by parallax and tiles it. Each physics step places the object at the hero's
 * starting x plus kayma_hizi times the hero's displacement, with the sign reversed. Update adds
 * copies of clone_numune 19.195 units apart as the hero advances.
 */
using UnityEngine;

public class scrol_back_Maker : MonoBehaviour {
	private float ilk_hero_konum;
	private float hero_konum;
	public float kayma_farki;


	public GameObject clone_numune;
	public int varOlanClone=0;
	public int olmasiGerekenClone;
	public float olmasiGerekenfloatClone;
	public float kayma_hizi=0.5f;
	void Start () 
	{
		ilk_hero_konum=GameObject.FindGameObjectWithTag("Hero").transform.position.x;
	}
	
	void FixedUpdate ()
	{
		hero_konum=GameObject.FindGameObjectWithTag("Hero").transform.position.x;
		kayma_farki=ilk_hero_konum-hero_konum;
		// For example, with kayma_hizi 0.5 and the hero moved +10, kayma_farki is -10 and x is the
		// start minus 5.
		transform.localPosition=new Vector3(ilk_hero_konum+kayma_hizi*kayma_farki,transform.localPosition.y,transform.localPosition.z);

	}
	void Update()
	{
		// Subtracting v%1 truncates v toward zero, and then 2 is added. With the hero at its
		// start, v = 40*0.5/19.195 ≈ 1.04, which gives 3.
		olmasiGerekenfloatClone=((-kayma_farki +40)*kayma_hizi/19.195f-((-kayma_farki +40)*kayma_hizi/19.195f)%1+2);
		olmasiGerekenClone=(int)(olmasiGerekenfloatClone);

		if(olmasiGerekenClone>varOlanClone)
		{
			// Only one clone is added per frame, so a jump in the target count is filled over
			// several frames.
			varOlanClone=varOlanClone+1;
			 GameObject clone=Instantiate(clone_numune)as GameObject;
			clone.transform.parent=gameObject.transform;
			clone.transform.localPosition=transform.localPosition;
			clone.transform.localPosition=new Vector3(19.195f*varOlanClone,0,0);
			if(varOlanClone%2>0)
			{
				// Clones with odd numbers are mirrored in x, so the tiles alternate orientation.
				clone.transform.localScale=new Vector3(-1f*clone.transform.localScale.x,clone.transform.localScale.y,clone.transform.localScale.z);
			}
		}

	}
}
