/*
 * Builds a burger from ingredients dropped onto this trigger, in the same way as burgerscript and
 * with the same offsets. When the patty arrives, it also swaps the visible hand prompt by hiding
 * Hand2 and showing Hand4. As before, each ingredient is attached and reported to CookingScript.
 * The combination tag is then recomputed from the accumulated flags after every trigger event.
 */
using UnityEngine;
using DG.Tweening;

public class burgerscript2 : MonoBehaviour
{

	bool HasPatty;
	bool HasSalad;
	bool HasCheese;
	bool HasTomato;
	bool HasOnion;
	bool HasCucumber;


	void Start()
	{

	}
	/// <summary>
	/// The tag of the incoming collider picks the ingredient branch. The combination chain at the
	/// end runs on every call.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Petty1")
		{
			HasPatty = true;
			other.GetComponent<AudioSource>().Pause();
			Destroy(other.GetComponent<Drag>());
			Destroy(other.GetComponent<pettyScript>());
			// This destroys the patty's first child, so the patty must have at least one child.
			Destroy(other.transform.GetChild(0).gameObject);
			other.transform.parent = gameObject.transform;
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.086f), 0f);

			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
			// This base tag can be replaced by the chain below in the same call when other flags
			// are already set.
			gameObject.tag = "BurgurDone";
			// Hand2 and Hand4 are found by name each time. If either is missing or inactive, Find
			// returns null and the calls throw before the tag chain runs.
			GameObject.Find("Hand2").GetComponent<Animator>().enabled = false;
			GameObject.Find("Hand2").GetComponent<SpriteRenderer>().enabled = false;

			// Both the Animator and the SpriteRenderer are switched, so Hand4 becomes visible and
			// starts animating at the same moment Hand2 stops.
			GameObject.Find("Hand4").GetComponent<Animator>().enabled = true;
			GameObject.Find("Hand4").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (other.tag == "Salad")
		{
			HasSalad = true;
			Destroy(other.GetComponent<Drag>());
			other.transform.parent = gameObject.transform;
			// Ingredients sit at y 0.16, higher than the patty's 0.086. Each one is parented
			// first, so this position is local to the burger.
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			// Removing the collider stops the attached slice from triggering this burger again.
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().instSalad();

		}
		if (other.tag == "Cheese")
		{
			HasCheese = true;
			Destroy(other.GetComponent<Drag>());
			other.transform.parent = gameObject.transform;
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().INstChese();
		}
		if (other.tag == "Tomato")
		{
			HasTomato = true;
			Destroy(other.GetComponent<Drag>());
			other.transform.parent = gameObject.transform;
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().insttomato();
		}
		if (other.tag == "Onion")
		{
			HasOnion = true;
			Destroy(other.GetComponent<Drag>());
			other.transform.parent = gameObject.transform;
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().instOnion();
		}
		if (other.tag == "Cucumber")
		{
			HasCucumber = true;
			Destroy(other.GetComponent<Drag>());
			other.transform.parent = gameObject.transform;
			other.transform.DOLocalMove(new Vector2(-0.018f, 0.16f), 0f);
			Destroy(other.GetComponent<BoxCollider>());
			FindObjectOfType<CookingScript>().instCucumber();
		}


		// Later matches overwrite earlier ones. Patty, salad, cheese and tomato match tags 1 to 5,
		// so BurgerDone5 is the final value.
		if (HasPatty == true && HasSalad == true)
		{
			gameObject.tag = "BurgurDone1";
		}
		if (HasPatty == true && HasCheese == true)
		{
			gameObject.tag = "BurgurDone2";
		}
		if (HasPatty == true && HasSalad == true && HasCheese == true)
		{
			gameObject.tag = "BurgurDone3";
		}
		if (HasPatty == true && HasTomato == true)
		{
			gameObject.tag = "BurgurDone4";
		}
		if (HasPatty == true && HasSalad == true && HasCheese == true && HasTomato == true)
		{
			gameObject.tag = "BurgurDone5";
		}
		if (HasPatty == true && HasOnion == true)
		{
			gameObject.tag = "BurgurDone6";
		}
		if (HasPatty == true && HasCheese == true && HasTomato == true && HasOnion == true)
		{
			gameObject.tag = "BurgurDone7";
		}
		if (HasPatty == true && HasSalad == true && HasOnion == true)
		{
			gameObject.tag = "BurgurDone8";
		}
		if (HasPatty == true && HasSalad == true && HasOnion == true && HasTomato == true)
		{
			gameObject.tag = "BurgurDone9";
		}
		if (HasPatty == true && HasSalad == true && HasOnion == true && HasTomato == true && HasCheese == true)
		{
			gameObject.tag = "BurgurDone10";
		}
		// Reached as the final value only when all six flags are true.
		if (HasPatty == true && HasSalad == true && HasOnion == true && HasTomato == true && HasCheese == true && HasCucumber == true)
		{
			gameObject.tag = "BurgurDone11";
		}
	}

	void Update()
	{

	}
}
