/*
 * Runs a cooking level: it spawns customers at the counter, spawns food and ingredient objects on
 * request, keeps coin totals in PlayerPrefs, and leaves the level through reset methods. Start
 * shuffles the indices 0 to 3 into two lists, walks the first customer in at once and, after ten
 * seconds, a second one if GameManager.Instance.checkDoubleChracter is set. Customer choice,
 * counters and order flags live on GameManager.Instance, so every exit path clears them before it
 * loads another scene. The coin properties read and write PlayerPrefs keys directly, so each
 * assignment is stored at once.
 */
using System.Collections;
using System.Collections.Generic;
using ralsanix;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CookingScript : MonoBehaviour {
    public GameObject Burger;
    public GameObject pettyinst;
    /// <summary>
    /// Customer prefabs for the first slot; ChracMethod indexes this with values 0 to 3, so it
    /// needs at least four entries.
    /// </summary>
    public GameObject[] Chrac;
    /// <summary>
    /// Customer prefabs for the second slot, indexed the same way through ShopedIndexs1.
    /// </summary>
    public GameObject[] Chrac1;
    public int randnumber;
    /// <summary>
    /// Shuffled spawn order for the first slot, filled by GenerateRandom and read at
    /// GameManager.Instance.RandomValcounter.
    /// </summary>
    public List<int> ShopedIndexs;

    public int randnumber1;
    public List<int> ShopedIndexs1;
    public Text coinsss, coinsssLevel, NumberCust;

    public GameObject End, Salad;

    public GameObject Drinksss, Icecreamssss, Cheseee, Chipass, tomatosss, Piyasss, Cucumbersss, PizzaBasee, KetchupBottle,
        WhiteSauceBottle, YellowBottle, Peporoni, Olive;

    /// <summary>
    /// Clearing "Customer" and "LevelC" makes Numberofcustomers and COinsOfLevel fall back to their
    /// default of 0, so per-level counts restart while the "CoinAdd" total is kept.
    /// </summary>
    private IEnumerator Start() {
        PlayerPrefs.DeleteKey("Customer");
        PlayerPrefs.DeleteKey("LevelC");
        coinsss.text = PlayerPrefs.GetInt("CoinAdd") + string.Empty;
        if (PlayerPrefs.GetInt("Pet") == 1) {
            GameManager.Instance.pettyint = 3;
        }

        if (PlayerPrefs.GetInt("Frie") == 1) {
            GameManager.Instance.Friesint = 4;
        }

        // Level6 must be true before the delayed InstCharcterA call, or that call spawns nothing.
        GameManager.Instance.Level6 = true;
        // Both lists are filled before instchracter, because ChracMethod indexes ShopedIndexs
        // right away.
        GenerateRandom();
        GenerateRandom1();
        instchracter();
        // The second customer comes ten seconds after the first, and only when the shared flag is
        // set at that moment.
        yield return new WaitForSeconds(10f);
        if (GameManager.Instance.checkDoubleChracter) {
            InstCharcterA();
        }
    }

    /// <summary>
    /// Draws until it gets a value not yet in the list, so, if the list starts empty, four passes
    /// give a shuffled order of 0 to 3, e.g. 2, 0, 3, 1. The integer Random.Range excludes its
    /// upper bound, so 4 never appears. If the list already holds all of 0 to 3, the inner loop
    /// finds no free value and never exits.
    /// </summary>
    public void GenerateRandom() {
        for (var i = 0; i < 4; i++) {
            randnumber = Random.Range(0, 4);
            while (ShopedIndexs.Contains(randnumber)) {
                randnumber = Random.Range(0, 4);
            }

            ShopedIndexs.Add(randnumber);
        }
    }

    /// <summary>
    /// Same shuffle as GenerateRandom, written to ShopedIndexs1 for the second customer slot.
    /// </summary>
    public void GenerateRandom1() {
        for (var i = 0; i < 4; i++) {
            randnumber1 = Random.Range(0, 4);
            while (ShopedIndexs1.Contains(randnumber1)) {
                randnumber1 = Random.Range(0, 4);
            }

            ShopedIndexs1.Add(randnumber1);
        }
    }

    public void instchracter() {
        StartCoroutine(ChracMethod());
    }

    /// <summary>
    /// Gated on Level6, which Start sets just before it schedules this call.
    /// </summary>
    public void InstCharcterA() {
        if (GameManager.Instance.Level6) {
            StartCoroutine(ChracMethod1());
        }
    }

    /// <summary>
    /// RandomValcounter must be 0 to 3 here, since ShopedIndexs holds four entries and a larger
    /// value throws. The chosen index is stored in GameManager.Instance.Chracnumber so code that
    /// reads GameManager can tell which customer is at the counter.
    /// </summary>
    private IEnumerator ChracMethod() {
        Debug.Log("Random" + GameManager.Instance.RandomValcounter);
        GameManager.Instance.Chracnumber = ShopedIndexs[GameManager.Instance.RandomValcounter];
        Debug.Log("Chrac" + GameManager.Instance.Chracnumber);
        Debug.Log(string.Empty + GameManager.Instance.Chracnumber);
        var customer = Instantiate(Chrac[ShopedIndexs[GameManager.Instance.RandomValcounter]]);
        // GameObject.Find returns null when no object named "ChracObjs" is active, and this line
        // would then throw.
        customer.transform.parent = GameObject.Find("ChracObjs").transform;
        customer.SetActive(true);
        // Slides the customer to x = -3 over two seconds, starting slowly (InQuad).
        customer.transform.DOMoveX(-3f, 2f).SetEase(Ease.InQuad);
        // The wait matches the tween length, so the first child and the collider switch on only
        // once the customer has arrived, and it can't be clicked while walking in.
        yield return new WaitForSeconds(2f);
        customer.transform.GetChild(0).gameObject.SetActive(true);
        customer.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Mirrors ChracMethod for the second slot: it reads ShopedIndexs1 at RandomValcounter1, stores
    /// Chracnumber1 and spawns from Chrac1, stopping at x = 2.46.
    /// </summary>
    private IEnumerator ChracMethod1() {
        Debug.Log("Random" + GameManager.Instance.RandomValcounter1);
        GameManager.Instance.Chracnumber1 = ShopedIndexs1[GameManager.Instance.RandomValcounter1];
        Debug.Log("Chrac" + GameManager.Instance.Chracnumber);
        Debug.Log(string.Empty + GameManager.Instance.Chracnumber);
        var customer = Instantiate(Chrac1[ShopedIndexs1[GameManager.Instance.RandomValcounter1]]);
        customer.transform.parent = GameObject.Find("ChracObjs").transform;
        customer.SetActive(true);
        customer.transform.DOMoveX(2.46f, 2f).SetEase(Ease.InQuad);
        yield return new WaitForSeconds(2f);
        customer.GetComponent<BoxCollider>().enabled = true;
        customer.transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// The tk2dButton on "Item4" is switched off before the burger spawns, so pressing it again
    /// can't add a second one.
    /// </summary>
    private void BurgerInst() {
        elnerex.hit(GameObject.Find("Item4"));
        GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = false;
        Instantiate(Burger);
    }

    private void PetyyBtn() {
        elnerex.hit(GameObject.Find("Ingre12"));
        GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = false;
        Instantiate(pettyinst);
    }

    /// <summary>
    /// Total coins, kept in PlayerPrefs under "CoinAdd" with 0 when the key is absent.
    /// CookingScript1 uses the same key, so both share one total.
    /// </summary>
    public int Coins {
        get { return PlayerPrefs.GetInt("CoinAdd", 0); }

        set { PlayerPrefs.SetInt("CoinAdd", value); }
    }

    /// <summary>
    /// Coins earned in the current level; Start deletes the key, so it reads 0 until AddCoinss
    /// writes it.
    /// </summary>
    public int COinsOfLevel {
        get { return PlayerPrefs.GetInt("LevelC", 0); }

        set { PlayerPrefs.SetInt("LevelC", value); }
    }

    public int Numberofcustomers {
        get { return PlayerPrefs.GetInt("Customer", 0); }

        set { PlayerPrefs.SetInt("Customer", value); }
    }

    /// <summary>
    /// The key is built from the current LevelUnlock value, e.g. LevelUnlock 3 gives
    /// "LevelNumber3", so each level keeps its own number.
    /// </summary>
    public int GenerateLevel {
        get { return PlayerPrefs.GetInt("LevelNumber" + GameManager.Instance.LevelUnlock, 0); }

        set { PlayerPrefs.SetInt("LevelNumber" + GameManager.Instance.LevelUnlock, value); }
    }

    /// <summary>
    /// The integer Random.Range(8, 15) yields 8 to 14. With a total of 100 and 10 earned, the total
    /// and the label become 110, and the per-level count rises by the same 10.
    /// </summary>
    public void AddCoinss() {
        var earned = Random.Range(8, 15);
        Coins += earned;
        COinsOfLevel += earned;
        coinsss.text = string.Empty + Coins;
    }

    /// <summary>
    /// Clears the shared GameManager counters and flags before reloading the current scene, so
    /// values held on GameManager.Instance don't carry into the fresh run and its first customer is
    /// read from index 0.
    /// </summary>
    private void Again() {
      
        GameManager.Instance.Stopped = false;
        GameManager.Instance.SatisifiedCustomers = 0;
        GameManager.Instance.RandomValcounter = 0;
        GameManager.Instance.RandomValcounter1 = 0;
        GameManager.Instance.Chracnumber = 0;
        GameManager.Instance.Chracnumber1 = 0;
        GameManager.Instance.TimeCount = 0;
        GameManager.Instance.CheckOrderA = false;
        GameManager.Instance.CheckOrderB = false;
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Ends the level with a target of 3 satisfied customers. Only when the target is met and
    /// cur_level equals level_info does level_info grow by one. For example, cur_level 2 and
    /// level_info 2 give level_info 3, while replaying cur_level 1 with level_info 3 changes
    /// nothing. Both branches then clear the shared state and load scene 2.
    /// </summary>
    private void H() {
        if (GameManager.Instance.SatisifiedCustomers >= 3) {
            // The equality check means only the highest reached level moves level_info forward.
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 5 satisfied customers.
    /// </summary>
    private void H1() {
        if (GameManager.Instance.SatisifiedCustomers >= 5) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
          
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 8.
    /// </summary>
    private void H2() {
        if (GameManager.Instance.SatisifiedCustomers >= 8) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
          
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 12.
    /// </summary>
    private void H3() {
        if (GameManager.Instance.SatisifiedCustomers >= 12) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 15.
    /// </summary>
    private void H4() {
        if (GameManager.Instance.SatisifiedCustomers >= 15) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
            
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 19.
    /// </summary>
    private void H5() {
        if (GameManager.Instance.SatisifiedCustomers >= 19) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
           
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 25.
    /// </summary>
    private void H6() {
        if (GameManager.Instance.SatisifiedCustomers >= 25) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
          
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Same flow as H with a target of 27.
    /// </summary>
    private void H7() {
        if (GameManager.Instance.SatisifiedCustomers >= 27) {
            if (PlayerPrefs.GetInt("cur_level") == PlayerPrefs.GetInt("level_info")) {
                PlayerPrefs.SetInt("level_info", PlayerPrefs.GetInt("level_info") + 1);
                Debug.Log("LevelInfo" + PlayerPrefs.GetInt("level_info"));
            }
           
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        } else {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }

    public void instSalad() {
        Instantiate(Salad);
    }

    /// <summary>
    /// A tween with duration 0 puts the drink at the local position under "SoftDrinks" at once. The
    /// Vector2 becomes a Vector3 with z = 0.
    /// </summary>
    public void instDrinks() {
        var drink = Instantiate(Drinksss);
        drink.transform.parent = GameObject.Find("SoftDrinks").transform;
        drink.transform.DOLocalMove(new Vector2(0.154f, -0.399f), 0f);
    }

    public void instIcecreaamsss() {
        // Parented under "Icecream" and placed there right away through a zero-length tween.
        var iceCream = Instantiate(Icecreamssss);
        iceCream.transform.parent = GameObject.Find("Icecream").transform;
        iceCream.transform.DOLocalMove(new Vector2(-0.05280018f, -0.5771999f), 0f);
    }

    public void INstChese() {
        Instantiate(Cheseee);
    }

    /// <summary>
    /// Switches off the "Item1" button before spawning, as BurgerInst does for "Item4".
    /// </summary>
    public void ChipsInst() {
        elnerex.hit(GameObject.Find("Item1"));
        GameObject.Find("Item1").GetComponent<tk2dButton>().enabled = false;
        Instantiate(Chipass);
    }

    public void insttomato() {
        Instantiate(tomatosss);
    }

    public void instOnion() {
        Instantiate(Piyasss);
    }

    public void instCucumber() {
        Instantiate(Cucumbersss);
    }

    /// <summary>
    /// The spawned pizza base gets its BoxCollider switched on so it can be clicked as soon as it
    /// appears.
    /// </summary>
    private void Pizainst() {
        elnerex.hit(GameObject.Find("Item5"));
        GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = false;
        var pizzaBase = Instantiate(PizzaBasee);
        pizzaBase.GetComponent<BoxCollider>().enabled = true;
    }

    public void KetchupInst() {
        Instantiate(KetchupBottle);
    }

    public void WhiteInst() {
        Instantiate(WhiteSauceBottle);
    }

    public void YellowInst() {
        Instantiate(YellowBottle);
    }

    public void InstPep() {
        Instantiate(Peporoni);
    }

    public void InstOlive() {
        Instantiate(Olive);
    }

    /// <summary>
    /// GetKey is true on every frame the key is held, but loading scene 2 ends this scene. The
    /// shared state is cleared first, as in the H methods.
    /// </summary>
    private void Update() {
        if (Input.GetKey(KeyCode.Escape)) {
            GameManager.Instance.Stopped = false;
            GameManager.Instance.SatisifiedCustomers = 0;
            GameManager.Instance.RandomValcounter = 0;
            GameManager.Instance.RandomValcounter1 = 0;
            GameManager.Instance.Chracnumber = 0;
            GameManager.Instance.Chracnumber1 = 0;
            GameManager.Instance.CheckOrderA = false;
            GameManager.Instance.CheckOrderB = false;
            GameManager.Instance.TimeCount = 0;
            Application.LoadLevel(2);
        }
    }
}
