/*
 * Picks one of five burger sprites at random when the object starts, and tags the object with the
 * "BurgurDone" name for that index, so the shown sprite and the tag always match.
 */
using UnityEngine;

public class BurgerOrder2 : MonoBehaviour
{

    public Sprite[] Burgersss;
    private int A;
    // Use this for initialization
    void Start()
    {
        // The upper bound is exclusive, so A is 0 to 4, and Burgersss must hold at least five
        // sprites.
        A = Random.Range(0, 5);
        gameObject.GetComponent<SpriteRenderer>().sprite = Burgersss[A];
        // Index 0 gives the tag with no suffix. For example, A = 4 gives "BurgurDone4" with
        // Burgersss[4].
        if (A == 0)
        {
            gameObject.tag = "BurgurDone";
        }
        if (A == 1)
        {
            gameObject.tag = "BurgurDone1";
        }
        if (A == 2)
        {
            gameObject.tag = "BurgurDone2";
        }
        if (A == 3)
        {
            gameObject.tag = "BurgurDone3";
        }
        if (A == 4)
        {
            gameObject.tag = "BurgurDone4";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
