/*
 * Tracks what has been put on one pizza and sets its tag once a known set is complete. When a
 * tagged object enters the trigger, a sauce bottle is tweened over the pizza to pour, which swaps
 * and grows the first child's sprite. A topping is instead hidden, parented to the pizza and shown
 * through a preset Ingredients object. Each branch records its result in the flags A to D, and the
 * closing checks turn these into the same Pizza1 to Pizza3 tags that the pizzaorder scripts put on
 * orders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;



public class pizaaScript : MonoBehaviour
{
    public Sprite[] Keyychuplayers;
    public GameObject[] Ingredients;

    public bool A;
    public bool B;
    public bool C;
    public bool D;
    public bool E;
    public bool F;




    void Start()
    {







    }

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine. After a sauce, the tag checks at
    /// the end run about 3.5 s later; after a topping they run at once.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ketchup")
        {

            Destroy(other.GetComponent<Drag>());

            // Disabling the collider stops the bottle from raising this trigger again while it
            // pours.
            other.GetComponent<BoxCollider>().enabled = false;
            other.transform.DOMove(new Vector2(-0.81f, 1.05f), 0.5f).SetEase(Ease.InSine);
            other.transform.DORotate(new Vector3(0, 0, 180), 0.5f).SetEase(Ease.InSine);

            yield return new WaitForSeconds(0.5f);

            
            other.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            // Keyychuplayers needs at least three sprites: index 0 for Ketchup, 2 for Wsouce and 1
            // for YSouce.
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Keyychuplayers[0];
            other.GetComponent<Animator>().enabled = true;
            gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 3).SetEase(Ease.InSine);
            yield return new WaitForSeconds(3);
            // Ketchup sets A and clears C, YSouce does the reverse, and Wsouce clears both, so the
            // last sauce poured decides which flag holds.
            A = true;
            C = false;
            Destroy(other.gameObject);



        }


        if (other.tag == "Wsouce")
        {

            Destroy(other.GetComponent<Drag>());
            other.GetComponent<BoxCollider>().enabled = false;
            other.transform.DOMove(new Vector2(-0.81f, 1.05f), 0.5f).SetEase(Ease.InSine);
            other.transform.DORotate(new Vector3(0, 0, 180), 0.5f).SetEase(Ease.InSine);

            yield return new WaitForSeconds(0.5f);
           
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Keyychuplayers[2];
            other.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            other.GetComponent<Animator>().enabled = true;
            gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 3).SetEase(Ease.InSine);
            yield return new WaitForSeconds(3);
            A = false;
            C = false;
            Destroy(other.gameObject);




        }

        if (other.tag == "YSouce")
        {
            Destroy(other.GetComponent<Drag>());
            other.GetComponent<BoxCollider>().enabled = false;
            other.transform.DOMove(new Vector2(-0.81f, 1.05f), 0.5f).SetEase(Ease.InSine);
            other.transform.DORotate(new Vector3(0, 0, 180), 0.5f).SetEase(Ease.InSine);

            yield return new WaitForSeconds(0.5f);
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Keyychuplayers[1];
            other.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            other.GetComponent<Animator>().enabled = true;
            gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 3).SetEase(Ease.InSine);
            yield return new WaitForSeconds(3);
            C = true;
            A = false;
            Destroy(other.gameObject);




        }
        if (other.tag == "Pep")
        {
            // Toppings get no visible tween: the object is reparented, hidden and moved with a
            // zero-length local tween. Ingredients[3] for Pep or Ingredients[1] for Olive is shown
            // in its place.
            B = true;
            Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.GetComponent<SpriteRenderer>().enabled = false;
            Ingredients[3].SetActive(true);
            other.transform.DOLocalMove(new Vector2(-0.8f, 0.01f), 0);




            Destroy(other.GetComponent<BoxCollider>());



            // FindObjectOfType returns null when no active CookingScript exists, and this call
            // then throws.
            FindObjectOfType<CookingScript>().InstPep();








        }

        if (other.tag == "Olive")
        {



            D = true;
            Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.GetComponent<SpriteRenderer>().enabled = false;
            Ingredients[1].SetActive(true);
            other.transform.DOLocalMove(new Vector2(-0.8f, 0.01f), 0);
            Destroy(other.GetComponent<BoxCollider>());


            FindObjectOfType<CookingScript>().InstOlive();


        }





        // A later match overwrites the tag. With A, B and D set, the tag ends as Pizza3 although
        // the Pizza1 test also passed; C with B gives Pizza2.
        if (A && B)
        {



            gameObject.tag = ("Pizza1");








        }

        if (C && B)
        {



            gameObject.tag = ("Pizza2");








        }

        if (D && A && B)
        {



            gameObject.tag = ("Pizza3");








        }


    }



    void Update()
    {



    }
}
