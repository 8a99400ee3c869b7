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

    private void Start() {
        PlayerPrefs.DeleteKey("Customer");
        PlayerPrefs.DeleteKey("LevelC");
        GenerateRandom();
        GenerateRandom1();
        instchracter();
    }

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

    public void instchracter() {
        StartCoroutine(ChracMethod());
        StartCoroutine(ChracMethod1());
    }

    private IEnumerator ChracMethod() {
        Debug.Log("Random" + GameManager.Instance.RandomValcounter);
        GameManager.Instance.Chracnumber = ShopedIndexs[GameManager.Instance.RandomValcounter];
        Debug.Log("Chrac" + GameManager.Instance.Chracnumber);
        Debug.Log(string.Empty + GameManager.Instance.Chracnumber);
        var myob = Instantiate(Chrac[ShopedIndexs[GameManager.Instance.RandomValcounter]]);
        myob.transform.parent = GameObject.Find("ChracObjs").transform;
        myob.SetActive(true);
        myob.transform.DOMoveX(-3f, 2f).SetEase(Ease.InQuad);
        yield return new WaitForSeconds(2f);
        myob.GetComponent<BoxCollider>().enabled = true;
        myob.transform.GetChild(0).gameObject.SetActive(true);
    }

    private IEnumerator ChracMethod1() {
        Debug.Log("Random" + GameManager.Instance.RandomValcounter);
        GameManager.Instance.Chracnumber = ShopedIndexs1[GameManager.Instance.RandomValcounter];
        Debug.Log("Chrac" + GameManager.Instance.Chracnumber);
        Debug.Log(string.Empty + GameManager.Instance.Chracnumber);
        var myob = Instantiate(Chrac[ShopedIndexs1[GameManager.Instance.RandomValcounter]]);
        myob.transform.parent = GameObject.Find("ChracObjs").transform;
        myob.SetActive(true);
        myob.transform.DOMoveX(2.46f, 2f).SetEase(Ease.InQuad);
        yield return new WaitForSeconds(2f);
        myob.GetComponent<BoxCollider>().enabled = true;
        myob.transform.GetChild(0).gameObject.SetActive(true);
    }

    private void BurgerInst() {
        GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = false;
        Instantiate(Burger);
    }

    private void PetyyBtn() {
        GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = false;
        Instantiate(pettyinst);
    }

    public int LevelNumber {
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

    public void AddCoinss() {
        var initial_Point1 = Random.Range(8, 15);
        LevelNumber += initial_Point1;
        COinsOfLevel += initial_Point1;
        coinsss.text = string.Empty + LevelNumber;
    }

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
        var myReceiver = Instantiate(Drinksss);
        myReceiver.transform.parent = GameObject.Find("SoftDrinks").transform;
    }

    public void instIcecreaamsss() {
        var myReceiver = Instantiate(Icecreamssss);
        myReceiver.transform.parent = GameObject.Find("Icecream").transform;
    }

    private void Update() {
      
    }
}
