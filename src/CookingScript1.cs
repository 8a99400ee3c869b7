/*
 * Runs a simpler cooking level that brings two customers to the counter at once and lets the
 * player spawn a few food items. Start shuffles 0 to 3 into two lists and starts two coroutines
 * that each take a prefab from the single Chrac array. Because StartCoroutine runs each coroutine
 * up to its first yield, ChracMethod1 writes GameManager.Instance.Chracnumber after ChracMethod
 * does, so the value left there comes from ShopedIndexs1. The coin properties use the same
 * PlayerPrefs keys as CookingScript.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CookingScript1 : MonoBehaviour {
    public GameObject Burger;
    public GameObject pettyinst;
    public GameObject[] Chrac;
    public int randnumber, randnumber1;
    public List<int> ShopedIndexs, ShopedIndexs1;
    public Text coinsss, coinsssLevel, NumberCust;

    public GameObject End, Salad, Drinksss, Icecreamssss;

    /// <summary>
    /// Deleting "Customer" and "LevelC" resets the per-level counts to their default of 0. Both
    /// lists must be filled before instchracter indexes them.
    /// </summary>
    private void Start() {
        PlayerPrefs.DeleteKey("Customer");
        PlayerPrefs.DeleteKey("LevelC");
        GenerateRandom();
        GenerateRandom1();
        instchracter();
    }

    /// <summary>
    /// If the list starts empty, four draws with rejection of repeats give a shuffle of 0 to 3. If
    /// the list already holds all four values, the inner loop never exits.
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

    public void GenerateRandom1() {
        for (var i = 0; i < 4; i++) {
            randnumber1 = Random.Range(0, 4);
            while (ShopedIndexs1.Contains(randnumber1)) {
                randnumber1 = Random.Range(0, 4);
            }

            ShopedIndexs1.Add(randnumber1);
        }
    }

    /// <summary>
    /// Both customers start in the same frame, one stopping at x = -3 and the other at x = 2.46.
    /// </summary>
    public void instchracter() {
        StartCoroutine(ChracMethod());
        StartCoroutine(ChracMethod1());
    }

    private IEnumerator ChracMethod() {
        Debug.Log("Random" + GameManager.Instance.RandomValcounter);
        GameManager.Instance.Chracnumber = ShopedIndexs[GameManager.Instance.RandomValcounter];
        Debug.Log("Chrac" + GameManager.Instance.Chracnumber);
        Debug.Log(string.Empty + GameManager.Instance.Chracnumber);
        var customer = Instantiate(Chrac[ShopedIndexs[GameManager.Instance.RandomValcounter]]);
        customer.transform.parent = GameObject.Find("ChracObjs").transform;
        customer.SetActive(true);
        customer.transform.DOMoveX(-3f, 2f).SetEase(Ease.InQuad);
        yield return new WaitForSeconds(2f);
        customer.GetComponent<BoxCollider>().enabled = true;
        customer.transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Indexes ShopedIndexs1 with RandomValcounter, which must be 0 to 3, and spawns from the same
    /// Chrac array as ChracMethod.
    /// </summary>
    private IEnumerator ChracMethod1() {
        Debug.Log("Random" + GameManager.Instance.RandomValcounter);
        GameManager.Instance.Chracnumber = ShopedIndexs1[GameManager.Instance.RandomValcounter];
        Debug.Log("Chrac" + GameManager.Instance.Chracnumber);
        Debug.Log(string.Empty + GameManager.Instance.Chracnumber);
        var customer = Instantiate(Chrac[ShopedIndexs1[GameManager.Instance.RandomValcounter]]);
        customer.transform.parent = GameObject.Find("ChracObjs").transform;
        customer.SetActive(true);
        customer.transform.DOMoveX(2.46f, 2f).SetEase(Ease.InQuad);
        yield return new WaitForSeconds(2f);
        customer.GetComponent<BoxCollider>().enabled = true;
        customer.transform.GetChild(0).gameObject.SetActive(true);
    }

    private void BurgerInst() {
        GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = false;
        Instantiate(Burger);
    }

    private void PetyyBtn() {
        GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = false;
        Instantiate(pettyinst);
    }

    public int Coins {
        get { return PlayerPrefs.GetInt("CoinAdd", 0); }

        set { PlayerPrefs.SetInt("CoinAdd", value); }
    }

    public int COinsOfLevel {
        get { return PlayerPrefs.GetInt("LevelC", 0); }

        set { PlayerPrefs.SetInt("LevelC", value); }
    }

    public int Numberofcustomers {
        get { return PlayerPrefs.GetInt("Customer", 0); }

        set { PlayerPrefs.SetInt("Customer", value); }
    }

    /// <summary>
    /// Adds 8 to 14 coins to both the total and the per-level count, then shows the new total.
    /// </summary>
    public void AddCoinss() {
        var earned = Random.Range(8, 15);
        Coins += earned;
        COinsOfLevel += earned;
        coinsss.text = string.Empty + Coins;
    }

    /// <summary>
    /// Clears the GameManager fields it touches before reloading the current scene, so the next run
    /// reads its first customer from index 0.
    /// </summary>
    private void Again() {
        GameManager.Instance.Stopped = false;
        GameManager.Instance.SatisifiedCustomers = 0;
        GameManager.Instance.RandomValcounter = 0;
        GameManager.Instance.TimeCount = 0;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void instSalad() {
        Instantiate(Salad);
    }

    public void instDrinks() {
        var drink = Instantiate(Drinksss);
        drink.transform.parent = GameObject.Find("SoftDrinks").transform;
    }

    public void instIcecreaamsss() {
        var iceCream = Instantiate(Icecreamssss);
        iceCream.transform.parent = GameObject.Find("Icecream").transform;
    }

    private void Update() {
      
    }
}
