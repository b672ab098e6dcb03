/*
 * Slides this object sideways against the hero's horizontal travel, so it drifts at a fraction of
 * the hero's pace, like a scrolling backdrop.
 */
using UnityEngine;

public class scrool_back : MonoBehaviour {

    private float ilk_hero_konum;
    private float hero_konum;
    private float kayma_farki;
    public float kayma_hizi = 0.5f;


	// Use this for initialization
	void Start () {
        ilk_hero_konum = GameObject.FindGameObjectWithTag("Hero").transform.position.x;
        
    }
	
    void FixedUpdate() {
        hero_konum = GameObject.FindGameObjectWithTag("Hero").transform.position.x;
        kayma_farki = ilk_hero_konum - hero_konum;

        // The base is the hero's starting x, not this object's own x; a hero starting at 0 and now
        // at 10 gives local x 0 + 0.5 * -10 = -5.
        transform.localPosition = new Vector3(ilk_hero_konum + kayma_hizi*kayma_farki, transform.localPosition.y, transform.localPosition.z);

	}
    

}
