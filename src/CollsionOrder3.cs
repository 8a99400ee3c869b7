/*
 * Settles a two-part order on a customer object whose first child holds two slot children, slot A
 * at index 0 and slot B at index 1, each tagged with the item it expects. OnTriggerEnter compares
 * the entering collider's tag with each slot, consumes a matching item, hides the slot and records
 * that half in the shared GameManager flags CheckOrderA and CheckOrderB. Once both flags are true,
 * the order is settled: coins and a sound play, the satisfied-customer count rises, the
 * character's face sprite changes, and the customer slides away and is destroyed. At eight
 * satisfied customers the end panel appears with a star rating from TimeCount; below eight,
 * CookingScript spawns the next character. DoneBar sends the customer away without settling the
 * order.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CollsionOrder3 : MonoBehaviour
{
    void Start()
    {
    }

    /// <summary>
    /// Both slot checks run on every entry. Destroy is deferred to the end of the frame, so the
    /// entering object's tag can still be read by the second check, and an item whose tag matches
    /// both slots fills both in one call.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("" + other.transform.name);
        // Slot A is the first grandchild reached through child 0. A tag match means the entering
        // item is the one this slot asks for.
        if (gameObject.transform.GetChild(0).transform.GetChild(0).transform.tag == other.transform.tag)
        {
            // The slot is untagged so that a second copy of the same item cannot be counted
            // against it again before the customer leaves.
            gameObject.transform.GetChild(0).transform.GetChild(0).transform.tag = "Untagged";
            Destroy(other.gameObject);
            // Hiding the slot's sprite shows that this half of the order is served.
            gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<SpriteRenderer>().enabled = false;
            // Item4 and Ingre12 are re-enabled after every slot-A delivery, whether or not the
            // order is now complete.
            GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;

            // CheckOrderA lives on the GameManager singleton and is shared by every order object.
            // It is cleared only when both flags are true, in the settlement below.
            GameManager.Instance.CheckOrderA = true;
            // The two halves may arrive in either order. Whichever delivery sets the second flag
            // runs the settlement.
            if (GameManager.Instance.CheckOrderA == true && GameManager.Instance.CheckOrderB == true)
            {
                // Both flags are reset first so the next customer starts with neither half served.
                GameManager.Instance.CheckOrderA = false;
                GameManager.Instance.CheckOrderB = false;
                GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
                // With integer arguments the upper bound is exclusive, so one of child indices 0
                // to 7 of Sounds is played. Sounds needs at least eight children, each with an
                // AudioSource.
                GameObject.Find("Sounds").transform.GetChild(Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();
                FindObjectOfType<CookingScript>().AddCoinss();
                GameManager.Instance.SatisifiedCustomers++;
                Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
                FindObjectOfType<CookingScript>().Numberofcustomers++;

                // Chracnumber picks the served character. Each case sets that character's face to
                // index 2 of a barcollision variant's ChangeFacee array: 0 uses Face with
                // barcollision, 1 uses Face1 with barcollision1, 2 uses Face4 with barcollision3,
                // and 3 uses Chrac3 with barcollision2. Any other value leaves the face unchanged.
                switch(GameManager.Instance.Chracnumber)
                {
                    case 0:
                        GameObject.Find("Face").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision>().ChangeFacee[2];
                        break;
                    case 1:
                        GameObject.Find("Face1").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision1>().ChangeFacee[2];
                        break;
                    case 2:
                        GameObject.Find("Face4").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision3>().ChangeFacee[2];
                        break;
                    case 3:
                        GameObject.Find("Chrac3").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision2>().ChangeFacee[2];
                        break;
                }
                // Removing the slot container and the BoxCollider stops further deliveries to this
                // customer. Both removals take effect at the end of the frame.
                Destroy(gameObject.transform.GetChild(0).gameObject);
                Destroy(gameObject.GetComponent<BoxCollider>());
                // The customer waits 0.5 s, then slides to x = 10 over 3 s. With the 2 s destroy
                // below, it is removed 1.5 s into that slide.
                this.gameObject.transform.DOMoveX(10, 3).SetDelay(0.5f);
                // RandomValcounter counts settled orders and is reset when the fourth customer is
                // satisfied. Starting from 0, customers one to three give 1, 2, 3, customer four
                // gives 0, and customers five to eight give 1 to 4.
                GameManager.Instance.RandomValcounter++;
                if (GameManager.Instance.SatisifiedCustomers == 4)
                {
                    GameManager.Instance.RandomValcounter = 0;
                  
                }
                // Eight satisfied customers end the level. Using >= still ends it if the count is
                // already past eight.
                if (GameManager.Instance.SatisifiedCustomers >= 8)
                {

                    // The Timer component is taken off TimeText before TimeCount is read for the
                    // rating.
                    Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
                    Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
                    // ChracObjs is destroyed together with all of its children.
                    Destroy(GameObject.Find("ChracObjs"));
                   
                    GameManager.Instance.Stopped = true;
                    // CookingScript's End object is activated, then the level-coin and customer
                    // texts are shown and filled in.
                    FindObjectOfType<CookingScript>().End.SetActive(true);

                    GameObject.Find("LevelCoin").GetComponent<UnityEngine.UI.Text>().enabled = true;
                    GameObject.Find("CustomerText").GetComponent<UnityEngine.UI.Text>().enabled = true;
                    // Numberofcustomers and COinsOfLevel are turned into text by concatenating
                    // them with an empty string.
                    FindObjectOfType<CookingScript>().NumberCust.text = "" + FindObjectOfType<CookingScript>().Numberofcustomers;
                    FindObjectOfType<CookingScript>().coinsssLevel.text = "" + FindObjectOfType<CookingScript>().COinsOfLevel;
                    Debug.Log("Counttimerr"+GameManager.Instance.TimeCount);
                    
                    // The star rating comes from TimeCount. Above 30 lights Filled1 to Filled3, 10
                    // to 30 lights Filled1 and Filled2, and below 10 lights only Filled1. For
                    // example, 30 gives two stars and 31 gives three.
                    if(GameManager.Instance.TimeCount>30)
                    {
                        Debug.Log("ThreeStars");
                        // The loop bounds follow the star names, so i = 1..3 finds Filled1,
                        // Filled2 and Filled3.
                        for(int i=1;i<4;i++)
                        {
                            GameObject.Find("Filled"+i).GetComponent<SpriteRenderer>().enabled = true;
                        }
                    }
                    else if (GameManager.Instance.TimeCount >= 10)
                    {
                        Debug.Log("Twostarss");
                        for (int i = 1; i < 3; i++)
                        {
                            GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled = true;
                        }
                    }
                    // This is a separate if, but it only holds when neither branch above ran, so
                    // exactly one rating applies.
                    if (GameManager.Instance.TimeCount < 10)
                    {
                        Debug.Log("OneStar");
                        for (int i = 1; i < 2; i++)
                        {
                            GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled = true;
                        }
                    }
                    // ralsanix.elnerex.particles_1 is called after the stars are shown.
                    ralsanix.elnerex.particles_1();
                }
                else
                {
                    // Below eight, CookingScript spawns the next character and the two buttons are
                    // enabled again for it.
                    FindObjectOfType<CookingScript>().instchracter();
                    GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
                }
                // On both paths the customer is destroyed 2 s after settlement.
                Destroy(this.gameObject, 2);
            }
           
        }
        // Slot B is the second grandchild. It is checked even when slot A has just matched in this
        // call.
        if (gameObject.transform.GetChild(0).transform.GetChild(1).transform.tag == other.transform.tag)
        {
            gameObject.transform.GetChild(0).transform.GetChild(1).transform.tag = "Untagged";
            Destroy(other.gameObject);
            gameObject.transform.GetChild(0).transform.GetChild(1).transform.GetComponent<SpriteRenderer>().enabled = false;
            // When drinkCehck is set, it is cleared, the SoftDrinks collider is re-enabled and
            // instDrinks is called. The ice-cream check below is independent, so both can fire in
            // one delivery.
            if (GameManager.Instance.drinkCehck == true)
            {
                GameManager.Instance.drinkCehck = false;
                GameObject.Find("SoftDrinks").GetComponent<BoxCollider>().enabled = true;
                FindObjectOfType<CookingScript>().instDrinks();

            }
            // The same reset applies to IcecreamCehck, the Icecream collider and instIcecreaamsss.
            if (GameManager.Instance.IcecreamCehck == true)
            {
                GameManager.Instance.IcecreamCehck = false;
                GameObject.Find("Icecream").GetComponent<BoxCollider>().enabled = true;
                FindObjectOfType<CookingScript>().instIcecreaamsss();

            }
            // Slot B sets the second shared flag. The settlement that follows repeats the slot-A
            // steps.
            GameManager.Instance.CheckOrderB = true;
            if (GameManager.Instance.CheckOrderA == true && GameManager.Instance.CheckOrderB == true)
            {
                GameManager.Instance.CheckOrderA = false;
                GameManager.Instance.CheckOrderB = false;
                GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
                // The sound is picked from Sounds children 0 to 7, as in slot A.
                GameObject.Find("Sounds").transform.GetChild(Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();
                FindObjectOfType<CookingScript>().AddCoinss();
                GameManager.Instance.SatisifiedCustomers++;
                Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
                FindObjectOfType<CookingScript>().Numberofcustomers++;
                // Same character-to-face mapping as the slot-A switch.
                switch (GameManager.Instance.Chracnumber)
                {
                    case 0:
                        GameObject.Find("Face").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision>().ChangeFacee[2];
                        break;
                    case 1:
                        GameObject.Find("Face1").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision1>().ChangeFacee[2];
                        break;
                    case 2:
                        GameObject.Find("Face4").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision3>().ChangeFacee[2];
                        break;
                    case 3:
                        GameObject.Find("Chrac3").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision2>().ChangeFacee[2];
                        break;
                }
                    Destroy(gameObject.transform.GetChild(0).gameObject);
                Destroy(gameObject.GetComponent<BoxCollider>());
                // The customer slides to x = 10 over 3 s after a 0.5 s delay and is destroyed at 2
                // s.
                this.gameObject.transform.DOMoveX(10, 3).SetDelay(0.5f);
                GameManager.Instance.RandomValcounter++;
                // RandomValcounter is reset at exactly four satisfied customers, as in slot A.
                if (GameManager.Instance.SatisifiedCustomers == 4)
                {
                    GameManager.Instance.RandomValcounter = 0;
                   
                }
                if (GameManager.Instance.SatisifiedCustomers >= 8)
                {

                    Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
                    Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
                    Destroy(GameObject.Find("ChracObjs"));

                    GameManager.Instance.Stopped = true;
                    FindObjectOfType<CookingScript>().End.SetActive(true);

                    GameObject.Find("LevelCoin").GetComponent<UnityEngine.UI.Text>().enabled = true;
                    GameObject.Find("CustomerText").GetComponent<UnityEngine.UI.Text>().enabled = true;
                    FindObjectOfType<CookingScript>().NumberCust.text = "" + FindObjectOfType<CookingScript>().Numberofcustomers;
                    FindObjectOfType<CookingScript>().coinsssLevel.text = "" + FindObjectOfType<CookingScript>().COinsOfLevel;
                    Debug.Log("Counttimerr" + GameManager.Instance.TimeCount);

                    // Same three star ranges: above 30, 10 to 30, and below 10.
                    if (GameManager.Instance.TimeCount > 30)
                    {
                        Debug.Log("ThreeStars");
                        for (int i = 1; i < 4; i++)
                        {
                            GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled = true;
                        }
                    }
                    else if (GameManager.Instance.TimeCount >= 10)
                    {
                        Debug.Log("Twostarss");
                        for (int i = 1; i < 3; i++)
                        {
                            GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled = true;
                        }
                    }
                    if (GameManager.Instance.TimeCount < 10)
                    {
                        Debug.Log("OneStar");
                        for (int i = 1; i < 2; i++)
                        {
                            GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled = true;
                        }
                    }
                }
                else
                {
                    FindObjectOfType<CookingScript>().instchracter();
                    GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
                }
                // The customer is removed 2 s after settlement.
                Destroy(this.gameObject, 2);
            }
     
        }

      
    }

    /// <summary>
    /// Sends the customer off without settling the order. Its own tag is cleared, its collider is
    /// removed, and it slides to x = -10 in 1 s and is destroyed after 2 s. CheckOrderA,
    /// CheckOrderB, coins and SatisifiedCustomers are left untouched.
    /// </summary>
    public void DoneBar()
    {
        // At eight or more the settlement path has already shown the end panel, so no next
        // character is spawned.
        if (GameManager.Instance.SatisifiedCustomers >= 8)
        {
            gameObject.tag = "Untagged";
            Destroy(gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(-10, 1);
            Destroy(this.gameObject, 2);
        }
        else
        {
            gameObject.tag = "Untagged";
            Destroy(gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(-10, 1);
            Destroy(this.gameObject, 2);
            // Below eight, the next character is spawned and Item4 and Ingre12 are re-enabled, as
            // after a settled order.
            FindObjectOfType<CookingScript>().instchracter();
            GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;

        }
    }


    void Update()
    {

    }
}
