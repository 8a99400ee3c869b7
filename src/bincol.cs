/*
 * Handles an item dropped into the bin. Every entering collider costs 100 from the CookingScript
 * coin count, and then some tags re-enable a station or call a CookingScript step. The collider is
 * then stripped of dragging, tweened with DOTween into the bin and shrunk, dropped under physics
 * and destroyed, while the bin sprite switches and, after a delay, three buttons are re-enabled.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class bincol : MonoBehaviour {
    /// <summary>
    /// Index 0 is shown while an item is being taken, and index 1 after it is gone, so two sprites
    /// are needed.
    /// </summary>
    public Sprite[] binchange;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Unity runs OnTriggerEnter as a coroutine when it returns IEnumerator, so the waits below
	/// spread the handling over about one and a half seconds.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)
    {
        // Each call to FindObjectOfType searches the scene again and needs a CookingScript to
        // exist, or it throws.
        FindObjectOfType<CookingScript>().Coins -= 100;
        // The label shows the stored "CoinAdd" preference, which this method does not change, not
        // the Coins value just reduced.
        FindObjectOfType<CookingScript>().coinsss.text = "" + PlayerPrefs.GetInt("CoinAdd");
       
        // Ice cream and drinks turn the collider of their source object back on.
        if (other.tag == "IceCream")
        {
            GameObject.Find("Icecream").GetComponent<BoxCollider>().enabled = true;

        }
        if (other.tag == "Drink")
        {
            GameObject.Find("SoftDrinks").GetComponent<BoxCollider>().enabled = true;
        }
        // The three pizza-like tags below re-enable the "Item5" button. Pizza2 then calls
        // YellowInst, and the others call KetchupInst.
        if (other.tag == "Pizza2")
        {
            GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = true;
            FindObjectOfType<CookingScript>().YellowInst();
        }
        if (other.tag == "Pizza1")
        {
            
            GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = true;
            FindObjectOfType<CookingScript>().KetchupInst();
        }
        if (other.tag == "Piz")
        {
            GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = true;
            FindObjectOfType<CookingScript>().KetchupInst();
        }
        // Only the two statements inside these braces depend on Pizza3; the braced block that
        // follows is unconditional.
        if (other.tag == "Pizza3")
        {GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = true;
            FindObjectOfType<CookingScript>().KetchupInst(); }
        {
        // Runs for every entering collider. Removing Drag and turning off the collider stop the
        // item from being dragged again or hitting this trigger a second time.
        Destroy(other.GetComponent<Drag>());
        other.GetComponent<BoxCollider>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().sprite = binchange[0];
            // Moves the item to a fixed world position in 0.5 seconds, and shrinks it to zero from
            // 0.2 seconds to 1.2 seconds.
            other.transform.DOMove(new Vector2(-4.27f, -1.82f), 0.5f);
            other.transform.DOScale(new Vector2(0f, 0f), 1f).SetDelay(.2f);

        // Resumes once the move tween has had its 0.5 seconds.
        yield return new WaitForSeconds(0.5f);
            // The item must have a SpriteRenderer and a Rigidbody, or these lines throw. A
            // non-kinematic body lets physics take over.
            other.GetComponent<SpriteRenderer>().sortingOrder = 5;
        other.GetComponent<Rigidbody>().isKinematic = false;
        
        // This schedules removal one second on, about 1.5 seconds after entry, and the scale tween
        // has ended by then.
        Destroy(other.gameObject, 1);
        
        // Resumes around the time the item is destroyed, and then resets the bin.
        yield return new WaitForSeconds(1f);
        gameObject.GetComponent<SpriteRenderer>().sprite = binchange[1];
         // Turns the three named buttons back on; each must exist by that name, or Find returns
         // null and this throws.
         GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Item1").GetComponent<tk2dButton>().enabled = true;}
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
