/*
 * Handles a customer order object in a level that ends after three satisfied customers. When a
 * collider with the same tag as this object enters its trigger, OnTriggerEnter consumes that item
 * and pays coins through CookingScript. It also raises the counters shared through GameManager,
 * swaps the current character's face sprite and slides this object toward x = 10. When
 * GameManager.Instance.SatisifiedCustomers reaches three, it stops the level, shows the end panel
 * and awards one to three stars from TimeCount. Otherwise it calls instchracter and turns the
 * Item4 button back on, and DoneBar removes an order without counting it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ralsanix;


public class CollsionOrder : MonoBehaviour
{
    
    
    
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("" + other.transform.name);
        // Only an item carrying this order's tag counts; any other collider is logged and ignored.
        if(this.gameObject.tag==other.transform.tag)
        {

            GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
            // The int overload excludes the upper bound, so this picks child 0 to 7, and Sounds
            // needs at least eight children, each with an AudioSource.
            GameObject.Find("Sounds").transform.GetChild(UnityEngine.Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();
            Destroy(other.gameObject);
            FindObjectOfType<CookingScript>().AddCoinss();
            
            // Every order object adds to these same shared totals, which the end-of-level check
            // below reads.
            GameManager.Instance.SatisifiedCustomers++;
            Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
            FindObjectOfType<CookingScript>().Numberofcustomers++;
            GameObject.Find("Hand4").GetComponent<Animator>().enabled = false;
            GameObject.Find("Hand4").GetComponent<SpriteRenderer>().enabled = false;

            // Chracnumber chooses which face object and which barcollision variant supplies the
            // sprite, always element 2 of ChangeFacee on a match. Values outside 0 to 3 leave
            // every face unchanged.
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
            Destroy(this.gameObject.transform.GetChild(0).gameObject);
            // Removing the trigger collider keeps this order from matching again while it tweens
            // to x = 10 over 3 seconds after a half-second delay.
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(10f, 3f).SetDelay(0.5f);
           
            GameManager.Instance.RandomValcounter++;
            // The test comes after the increment, so the third match ends the level: a count of 2
            // becomes 3 and this branch runs.
            if (GameManager.Instance.SatisifiedCustomers >= 3)
            {
                GameObject.Find("Hand1").GetComponent<SpriteRenderer>().enabled = false;

                // The level is shut down here: the Timer component and the ChracObjs group are
                // destroyed, and Stopped is set before the result texts are filled in.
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
                // Stars light Filled1 upward. A TimeCount of 61 lights three, 10 through 60 lights
                // two, and anything under 10 lights one. The last test is a separate if, but its
                // range never overlaps the first two.
                if (GameManager.Instance.TimeCount > 60)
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
               elnerex.particles_1();

            }
            else{
               
                 // Under three satisfied customers the round continues: instchracter is called,
                 // and the Item4 button and the Hand animation are turned back on.
                 FindObjectOfType<CookingScript>().instchracter();
                GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
              
               GameObject.Find("Hand").GetComponent<Animator>().enabled = true;
                GameObject.Find("Hand").GetComponent<SpriteRenderer>().enabled = true;
         
        }
            // The order is removed two seconds after any match, whether or not the level ended.
            Destroy(this.gameObject, 2f);
        }

    }
    /// <summary>
    /// Ends this order without a match, so no coins or counters change. Only under three satisfied
    /// customers does it also call instchracter and re-enable Item4.
    /// </summary>
    public void DoneBar()
    {
        if (GameManager.Instance.SatisifiedCustomers >= 3)
        {
            // Clearing the tag and dropping the collider stop OnTriggerEnter from accepting
            // another item while the object slides to x = -10 and is destroyed after two seconds.
            this.gameObject.tag = "Untagged";
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(-10f, 1f);
            Destroy(this.gameObject, 2f);
        }
        else
        {
            this.gameObject.tag = "Untagged";
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.DOMoveX(-10f, 1f);
            Destroy(this.gameObject, 2f);
            FindObjectOfType<CookingScript>().instchracter();
            GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
          
        }

      }
    // Update is called once per frame
    void Update()
    {
        
    }
}
