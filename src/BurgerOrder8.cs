/*
 * Picks one of eleven burger sprites at random when the object starts, and tags the object with
 * the "BurgurDone" name for that index, so the shown sprite and the tag always match.
 */
using UnityEngine;

public class BurgerOrder8 : MonoBehaviour
{

    public Sprite[] Burgersss;
    private int A;
    // Use this for initialization
    void Start()
    {
        // Random.Range excludes 11, so A is 0 to 10, and Burgersss must hold at least eleven
        // sprites or the next line throws.
        A = Random.Range(0, 11);
        // This requires a SpriteRenderer on this object, or it throws.
        gameObject.GetComponent<SpriteRenderer>().sprite = Burgersss[A];
        // These are separate ifs, but only one can match. Index 0 has no suffix; for example, A =
        // 10 gives "BurgurDone10" with Burgersss[10]. Every tag name must be defined in the
        // project.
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
        if (A == 5)
        {
            gameObject.tag = "BurgurDone5";
        }
        if (A == 6)
        {
            gameObject.tag = "BurgurDone6";
        }
        if (A == 7)
        {
            gameObject.tag = "BurgurDone7";
        }
        if (A == 8)
        {
            gameObject.tag = "BurgurDone8";
        }
        if (A == 9)
        {
            gameObject.tag = "BurgurDone9";
        }
        if (A == 10)
        {
            gameObject.tag = "BurgurDone10";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
