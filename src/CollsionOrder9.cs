/*
 * Handles one customer's two-item order. When a served item's collider enters this object's
 * trigger, its tag is compared with the tags of two slot objects under the first child, and a
 * match marks that half of the order done in the shared GameManager flags CheckOrderA and
 * CheckOrderB. Once both flags are true, the customer pays, its face changes, it slides off and is
 * destroyed. Then either the next customer is spawned through CookingScript, or from 27 satisfied
 * customers on the level-end screen and star rating are shown. The two halves can arrive in either
 * order, because both slot blocks run the same completion code. DoneBar is the other exit, sending
 * the customer away to the left with no reward.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Expects a hierarchy where child 0 holds two slots: its child 0 is the first wanted item and its
/// child 1 the second. Each slot's tag names the wanted item and its SpriteRenderer shows it. A
/// BoxCollider on this object receives the items.
/// </summary>
public class CollsionOrder9 : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {

    }
    /// <summary>
    /// Both slot checks run on every entering collider, the first slot and then the second, so the
    /// second block still runs in the same call after the first block has completed the order.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("" +  other.transform.name );
        // The first slot matches only when its tag equals the item's tag exactly.
        if (this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).transform.tag == other.transform.tag)
        {
            // Retagging the slot stops a later item with the same tag from matching it again.
            this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).transform.tag ="Untagged";
            // The flag lives on the shared GameManager, not on this object, so it stays set until
            // a completion clears it.
            GameManager.Instance.CheckOrderA = true;
            // Pizza1 and Pizza3 lead to KetchupInst, and Pizza2 to YellowInst. Any other matching
            // tag skips both calls and leaves PizzaCheck as it was.
            if (other.transform.tag=="Pizza1" || other.transform.tag == "Pizza3")
            {
                GameManager.Instance.PizzaCheck = false;
                FindObjectOfType<CookingScript>().KetchupInst();
                
            }
            if (other.transform.tag == "Pizza2")
            {
                GameManager.Instance.PizzaCheck = false;
                FindObjectOfType<CookingScript>().YellowInst();
              
            }
            // Unity defers Destroy to the end of the frame, so other.tag can still be read below
            // for the Item5 check.
            Destroy(other.gameObject);
          this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // These two buttons are turned back on after every first-slot match, whatever the item
            // was.
            GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
        
            // Item5 is re-enabled only when the delivered item is one of the three pizza tags.
            if (other.tag=="Pizza1" || other.tag =="Pizza2" || other.tag=="Pizza3")
            {
                GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = true;
            }
            // The order completes only here, or in the same check in the second block, once both
            // halves are flagged.
            if (GameManager.Instance.CheckOrderA && GameManager.Instance.CheckOrderB)
            {
                GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
                // The int overload of Random.RandomRange excludes the upper bound, so one of the
                // Sounds children 0 to 7 is played.
                GameObject.Find("Sounds").transform.GetChild(Random.RandomRange(0,8)).gameObject.GetComponent<AudioSource>().Play();
            
                // Both flags are cleared before the next customer arrives, so that customer's
                // order starts empty.
                GameManager.Instance.CheckOrderA = false;
                GameManager.Instance.CheckOrderB = false;
                FindObjectOfType<CookingScript>().AddCoinss();
                // SatisifiedCustomers drives the thresholds below. Numberofcustomers on
                // CookingScript is the figure shown on the end screen.
                GameManager.Instance.SatisifiedCustomers++;
                Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
                FindObjectOfType<CookingScript>().Numberofcustomers++; ;
                // Chracnumber picks both the face object and the barcollision variant whose
                // ChangeFacee[2] sprite is used. Values outside 0 to 3 leave the face unchanged.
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
                    default:
                        break;
                }
                // Removing the slot holder and the BoxCollider stops any further trigger matches
                // on this customer. The deferred Destroy still lets the second block find child 0
                // in this same call.
                Destroy(this.gameObject.transform.GetChild(0).gameObject);
                Destroy(this.gameObject.GetComponent<BoxCollider>());
                // Moves to world x = 10 over 3 seconds, starting after a 0.5 second delay.
                this.gameObject.transform.DOMoveX(10, 3).SetDelay(0.5f);
                // The counters reset at 4, 7, 10 and so on up to 25, every third customer from 4.
                // For example, at 7 both reset to 0. At 8 no reset happens, and the else branch
                // below raises RandomValcounter to 1.
                if (GameManager.Instance.SatisifiedCustomers == 4)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 7)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
              
                if (GameManager.Instance.SatisifiedCustomers == 10)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 13)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 16)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 19)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 22)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 25)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                // Using >= means any count past 27 also ends the level.
                if (GameManager.Instance.SatisifiedCustomers >= 27)
                {
                    // Removing the Timer component and setting Stopped halts the level before the
                    // result screen is filled in.
                    Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
                    Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
                    Destroy(GameObject.Find("ChracObjs"));
                    GameManager.Instance.Stopped = true;
                    FindObjectOfType<CookingScript>().End.SetActive(true);
                    GameObject.Find("LevelCoin").GetComponent<Text>().enabled = true;
                    GameObject.Find("CustomerText").GetComponent<Text>().enabled = true;
                    // The end screen shows CookingScript's own customer and coin totals as plain
                    // text.
                    FindObjectOfType<CookingScript>().NumberCust.text = "" + FindObjectOfType<CookingScript>().Numberofcustomers;
                    FindObjectOfType<CookingScript>().coinsssLevel.text = "" + FindObjectOfType<CookingScript>().COinsOfLevel;
                    Debug.Log("Counttimerr" + GameManager.Instance.TimeCount);
                    // TimeCount picks the star count. Above 30 gives three stars, 10 to 30 gives
                    // two, and below 10 gives one. For example, 30 lights Filled1 and Filled2,
                    // while 31 lights all three. The last test is the exact complement of the >=
                    // 10 branch, so exactly one branch runs.
                    if (GameManager.Instance.TimeCount>30)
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
                    
                    // Called once at level end, after the stars are set.
                    ralsanix.elnerex.particles_1();
                }
                else
                {
                    // Below 27, the next customer is spawned and the ingredient buttons are
                    // re-enabled.
                    GameManager.Instance.RandomValcounter += 1;
                    FindObjectOfType<CookingScript>().instchracter();
                    GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;

                }
                // The object is removed 2 seconds from now, which is partway through the slide,
                // since the slide starts at 0.5 seconds and runs 3 seconds.
                Destroy(this.gameObject, 2);
            }







        }
        // The second slot is checked the same way, by an exact tag match.
        if (this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).transform.tag == other.transform.tag)
        {
            // The flag is set before the item-specific cleanup, so the completion check below sees
            // it whichever branch runs.
            GameManager.Instance.CheckOrderB = true;
            this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).transform.tag = "Untagged";
            this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Drinks and ice cream are recognised by the GameManager flags, not by the item's tag.
            // Fries are recognised by the tag Chipass.
            if (GameManager.Instance.drinkCehck)
            {
                Destroy(other.gameObject);
                GameManager.Instance.drinkCehck = false;
                FindObjectOfType<CookingScript>().instDrinks();
                // Turning the SoftDrinks collider back on, after instDrinks, lets another drink be
                // picked up.
                GameObject.Find("SoftDrinks").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.tag == "Chipass")
            {
                Debug.Log("Chipasssss");
                Destroy(other.gameObject);
                GameObject.Find("Item1").GetComponent<tk2dButton>().enabled = true;
                GameManager.Instance.friescheck = false;
            }
            if (GameManager.Instance.IcecreamCehck)
            {
                Destroy(other.gameObject);
                GameManager.Instance.IcecreamCehck = false;
                FindObjectOfType<CookingScript>().instIcecreaamsss();
                // As with drinks, the Icecream collider is turned back on for the next serving.
                GameObject.Find("Icecream").GetComponent<BoxCollider>().enabled = true;

            }

            // Repeats the first block's completion, for the case where the second item is the one
            // that finishes the order.
            if (GameManager.Instance.CheckOrderA && GameManager.Instance.CheckOrderB)
            {
                GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
                GameObject.Find("Sounds").transform.GetChild(Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();
              
                GameManager.Instance.CheckOrderA = false;
                GameManager.Instance.CheckOrderB = false;
                FindObjectOfType<CookingScript>().AddCoinss();
                GameManager.Instance.SatisifiedCustomers++;
                Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
                FindObjectOfType<CookingScript>().Numberofcustomers++; ;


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
                    default:
                        break;
                }
                // As in the first block, removing the slots and the collider ends matching for
                // this customer.
                Destroy(this.gameObject.transform.GetChild(0).gameObject);
                Destroy(this.gameObject.GetComponent<BoxCollider>());
                this.gameObject.transform.DOMoveX(10, 3).SetDelay(0.5f);
                // The same reset points, 4 to 25 in steps of 3, as in the first block.
                if (GameManager.Instance.SatisifiedCustomers == 4)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 7)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }

                if (GameManager.Instance.SatisifiedCustomers == 10)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 13)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 16)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 19)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 22)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }
                if (GameManager.Instance.SatisifiedCustomers == 25)
                {
                    GameManager.Instance.RandomValcounter = 0;
                    GameManager.Instance.RandomValcounter1 = 0;
                }

                // The level ends once 27 or more customers are satisfied.
                if (GameManager.Instance.SatisifiedCustomers >= 27)
                {
                    Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
                    Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
                    Destroy(GameObject.Find("ChracObjs"));
                    GameManager.Instance.Stopped = true; 
                    FindObjectOfType<CookingScript>().End.SetActive(true);
                    GameObject.Find("LevelCoin").GetComponent<Text>().enabled = true;
                    GameObject.Find("CustomerText").GetComponent<Text>().enabled = true;
                    FindObjectOfType<CookingScript>().NumberCust.text = "" + FindObjectOfType<CookingScript>().Numberofcustomers;
                    FindObjectOfType<CookingScript>().coinsssLevel.text = "" + FindObjectOfType<CookingScript>().COinsOfLevel;
                   
                    Debug.Log("Counttimerr" + GameManager.Instance.TimeCount);
                    // The thresholds match the first block: above 30 gives three stars, 10 to 30
                    // two, and below 10 one.
                    if (GameManager.Instance.TimeCount > 30)
                    {
                        Debug.Log("ThreeStars");
                        for (int i = 1; i < 4; i++)
                        {
                            GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled = true; ;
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

                     ralsanix.elnerex.particles_1();
                }
                else
                {
                    // Below 27, the customer count advances the RandomValcounter and the next
                    // customer is spawned.
                    GameManager.Instance.RandomValcounter += 1;
                    FindObjectOfType<CookingScript>().instchracter();
                    GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;

                }
                // Removed 2 seconds later, as in the first block.
                Destroy(this.gameObject, 2);
            }
        }



    }
    /// <summary>
    /// Sends this customer off to the left without touching the order flags, coins or satisfied
    /// count. Both branches untag the object, drop its collider, slide it to x = -10 over 1 second
    /// and destroy it after 2 seconds.
    /// </summary>
    public void DoneBar() {
        if (GameManager.Instance.SatisifiedCustomers >= 27)
        {
            // Only this object's own tag is cleared here. The slot children keep their tags until
            // the object is destroyed.
            this.gameObject.tag = "Untagged";
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(-10, 1);
            Destroy(this.gameObject, 2);
        }
        else
        {
            this.gameObject.tag = "Untagged";
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(-10, 1);
            Destroy(this.gameObject, 2);
            // Only below 27 satisfied customers is a replacement spawned and are the ingredient
            // buttons re-enabled. At 27 or more no new customer appears.
            FindObjectOfType<CookingScript>().instchracter();
            GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
