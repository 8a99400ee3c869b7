/*
 * When a collider tagged T1, T2 or T3 enters this trigger, sets the sprite of the object named
 * "Bar4" to the matching stage. For T2 and T3 it also swaps the sprite of the object named
 * "FaceA4".
 */
using UnityEngine;

public class barcollision3A : MonoBehaviour {

    /// <summary>
    /// Needs at least three sprites, indexed 0 to 2 for T1 to T3.
    /// </summary>
    public Sprite[] BARSS;
    /// <summary>
    /// Needs at least two sprites, used for T2 and T3 only.
    /// </summary>
    public Sprite[] ChangeFacee;
	// Use this for initialization
	void Start () {
	}
	 void OnTriggerEnter(Collider other)
    {
        // Logs the tag of every entering collider, whether or not it matches a branch.
        Debug.Log("" + other.tag);

        // T1 updates only the bar; any other tag does nothing beyond the log.
        if (other.tag == "T1")
        {
            // GameObject.Find searches by name on every hit and returns null when no active object
            // matches.
            GameObject.Find("Bar4").GetComponent<SpriteRenderer>().sprite = BARSS[0];
        }
        if (other.tag == "T2")
        {
            Debug.Log("Coll");
            GameObject.Find("Bar4").GetComponent<SpriteRenderer>().sprite = BARSS[1];
            GameObject.Find("FaceA4").GetComponent<SpriteRenderer>().sprite = ChangeFacee[0];
        }
        if (other.tag == "T3")
        {
            GameObject.Find("Bar4").GetComponent<SpriteRenderer>().sprite = BARSS[2];
            GameObject.Find("FaceA4").GetComponent<SpriteRenderer>().sprite = ChangeFacee[1];
        }
    }
	void Update () {
	
	}
}
