using UnityEngine;
using DG.Tweening;

public class burgerscript : MonoBehaviour
{

	bool ChechA;
	bool ChechB;
	bool CheckC;
	bool CheckD;
	bool CheckE;
	bool CheckF;


	void Start()
	{

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Petty1")
		{
			ChechA = true;
			other.GetComponent<AudioSource>().Pause();
			Destroy(other.GetComponent<Drag>());
			Destroy(other.GetComponent<pettyScript>());
			Destroy(other.transform.GetChild(0).gameObject);
			other.transform.parent = gameObject.transform;
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.086f), 0f);

			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;

			gameObject.tag = "BurgurDone";

            
		}
        if (other.tag == "Salad")
        {
			ChechB = true;
			Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().instSalad();

        }
        if (other.tag == "Cheese")
        {
			CheckC = true;
            Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().INstChese();
		}
        if (other.tag == "Tomato")
        {
			CheckD = true;
            Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().insttomato();

		}
        if (other.tag == "Onion")
        {
			CheckE = true;
            Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().instOnion();

		}
        if (other.tag == "Cucumber")
        {
			CheckF = true;
            Destroy(other.GetComponent<Drag>());
            other.transform.parent = gameObject.transform;
            other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().instCucumber();
		}


		if(ChechA == true && ChechB == true)
		{
			gameObject.tag = "BurgurDone1";
		}
		if (ChechA == true && CheckC == true)
		{
			gameObject.tag = "BurgurDone2";
		}
		if (ChechA == true && ChechB == true && CheckC == true)
		{
			gameObject.tag = "BurgurDone3";
		}
		if (ChechA == true && CheckD == true)
		{
			gameObject.tag = "BurgurDone4";
		}
		if (ChechA == true && ChechB == true && CheckC == true && CheckD == true)
		{
			gameObject.tag = "BurgurDone5";
		}
		if (ChechA == true && CheckE == true)
		{
			gameObject.tag = "BurgurDone6";
		}
		if (ChechA == true && CheckC == true && CheckD == true && CheckE == true)
		{
			gameObject.tag = "BurgurDone7";
		}
		if (ChechA == true && ChechB == true && CheckE == true)
		{
			gameObject.tag = "BurgurDone8";
		}
		if (ChechA == true && ChechB == true && CheckE == true && CheckD == true)
		{
			gameObject.tag = "BurgurDone9";
		}
		if (ChechA == true && ChechB == true && CheckE == true && CheckD == true && CheckC == true)
		{
			gameObject.tag = "BurgurDone10";
		}
		if (ChechA == true && ChechB == true && CheckE == true && CheckD == true && CheckC == true && CheckF == true)
		{
			gameObject.tag = "BurgurDone11";
		}
	}

	void Update()
	{

	}
}
