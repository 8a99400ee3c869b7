/*
 * Runs a customer's order check: when another collider enters this object's trigger, its tag is
 * compared with the tags of the two order slots, the children of this object's first child. A
 * match on slot 0 sets GameManager.CheckOrderCharA, and a match on slot 1 sets CheckOrderCharB.
 * Whichever match makes both flags true pays the customer, counts them, swaps their face sprite
 * and sends them off to the right. From there it either spawns the next customer through
 * CookingScript or, at 27 satisfied customers, shows the end screen and star rating. DoneBar sends
 * the customer off to the left with no payment.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CollsionOrder9A : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Both slot checks run in turn for the same collider. If the first check completes the order,
	/// the second still reads GetChild(0). Unity's Destroy only takes effect at the end of the
	/// frame, so that child still exists then.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		Debug.Log(string.Empty + other.transform.name);
		// Slot 0's tag holds the item this customer wants for the first part of the order.
		if (base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).transform.tag == other.transform.tag)
		{
			GameManager.Instance.CheckOrderCharA = true;
			// Retagging the slot as "Untagged" stops a second item with the same tag from matching
			// it again.
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).transform.tag = "Untagged";
			// Pizza1 and Pizza3 call KetchupInst and Pizza2 calls YellowInst. All three clear
			// PizzaCheck.
			if (other.transform.tag == "Pizza1" || other.transform.tag == "Pizza3")
			{
				GameManager.Instance.PizzaCheck = false;
				FindObjectOfType<CookingScript>().KetchupInst();
			}
			if (other.transform.tag == "Pizza2")
			{
				GameManager.Instance.PizzaCheck = false;
				FindObjectOfType<CookingScript>().YellowInst();
			}
			// The delivered item is consumed and the slot's sprite hidden. Item4, Item5 and
			// Ingre12 become clickable again.
			UnityEngine.Object.Destroy(other.gameObject);
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Item5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
			// The order completes only once both slot flags are set, so the slot matched second
			// triggers payment.
			if (GameManager.Instance.CheckOrderCharA && GameManager.Instance.CheckOrderCharB)
			{
				// Both flags are cleared first, so the next customer's order starts from false.
				GameManager.Instance.CheckOrderCharB = false;
				GameManager.Instance.CheckOrderCharA = false;
				GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
				// The int overload of RandomRange excludes its upper bound, so this plays one of
				// children 0 to 7 of "Sounds". That object needs at least eight children.
				GameObject.Find("Sounds").transform.GetChild(UnityEngine.Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();
				FindObjectOfType<CookingScript>().AddCoinss();
				GameManager.Instance.SatisifiedCustomers++;
				Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
				FindObjectOfType<CookingScript>().Numberofcustomers++;
				// Chracnumber1 picks the face object and the bar script that supplies sprite 2.
				// Any value outside 0 to 3 leaves the face unchanged.
				switch (GameManager.Instance.Chracnumber1)
				{
				case 0:
					GameObject.Find("FaceA").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollisionA>().ChangeFacee[2];
					break;
				case 1:
					GameObject.Find("FaceA1").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision1A>().ChangeFacee[2];
					break;
				case 2:
					GameObject.Find("FaceA4").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision3A>().ChangeFacee[2];
					break;
				case 3:
					GameObject.Find("ChracA3").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision2A>().ChangeFacee[2];
					break;
				}
				// Removing the order bubble and the BoxCollider stops any further trigger events.
				// The customer then slides to x = 10 over 3 s after a 0.5 s delay.
				UnityEngine.Object.Destroy(base.gameObject.transform.GetChild(0).gameObject);
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<BoxCollider>());
				base.gameObject.transform.DOMoveX(10f, 3f, false).SetDelay(0.5f);
				// At counts 4, 7, 10 and so on up to 25, every third from 4, both random counters
				// reset to 0. For example, the 10th customer resets them and the 11th does not.
				if (GameManager.Instance.SatisifiedCustomers == 4)
				{
					GameManager.Instance.RandomValcounter1 = 0;
					GameManager.Instance.RandomValcounter = 0;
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
				// Reaching 27 ends the level. The Timer component is removed, ChracObjs destroyed,
				// Stopped set and the End panel shown. The panel is filled with the customer count
				// and the level's coins.
				if (GameManager.Instance.SatisifiedCustomers >= 27)
				{
					UnityEngine.Object.Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
					Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
					UnityEngine.Object.Destroy(GameObject.Find("ChracObjs"));
					GameManager.Instance.Stopped = true;
					FindObjectOfType<CookingScript>().End.SetActive(true);
					GameObject.Find("LevelCoin").GetComponent<Text>().enabled = true;
					GameObject.Find("CustomerText").GetComponent<Text>().enabled = true;
					FindObjectOfType<CookingScript>().NumberCust.text = string.Empty + FindObjectOfType<CookingScript>().Numberofcustomers;
					FindObjectOfType<CookingScript>().coinsssLevel.text = string.Empty + FindObjectOfType<CookingScript>().COinsOfLevel;
					Debug.Log("Counttimerr" + GameManager.Instance.TimeCount);
					// Stars come from TimeCount: above 30 lights Filled1 to Filled3, 10 to 30
					// lights Filled1 and Filled2, and below 10 lights Filled1 only. For example,
					// TimeCount 30 gives two stars. The three ranges don't overlap, so only one
					// loop runs.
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
						for (int j = 1; j < 3; j++)
						{
							GameObject.Find("Filled" + j).GetComponent<SpriteRenderer>().enabled = true;
						}
					}
					if (GameManager.Instance.TimeCount < 10)
					{
						Debug.Log("OneStar");
						for (int k = 1; k < 2; k++)
						{
							GameObject.Find("Filled" + k).GetComponent<SpriteRenderer>().enabled = true;
						}
					}
					ralsanix.elnerex.particles_1();
				}
				else
				{
					// Below 27, RandomValcounter1 is advanced and the next customer spawned, and
					// Item4 and Ingre12 are re-enabled.
					GameManager.Instance.RandomValcounter1++;
					FindObjectOfType<CookingScript>().InstCharcterA();
					GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
				}
				// The customer object is removed 2 s after payment, whether or not the level
				// ended.
				UnityEngine.Object.Destroy(base.gameObject, 2f);
			}
		}
		// Slot 1 holds the second part of the order. These blocks handle drinks, ice cream and
		// chips.
		if (base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).transform.tag == other.transform.tag)
		{
			GameManager.Instance.CheckOrderCharB = true;
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).transform.tag = "Untagged";
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
			// The incoming item is destroyed only inside one of the three blocks below. An item
			// that matches the slot when none of them apply stays in the scene.
			if (GameManager.Instance.drinkCehckA)
			{
				UnityEngine.Object.Destroy(other.gameObject);
				// Re-enabling the SoftDrinks collider and calling instDrinks makes a fresh drink
				// available. The flag is then cleared.
				GameObject.Find("SoftDrinks").GetComponent<BoxCollider>().enabled = true;
				FindObjectOfType<CookingScript>().instDrinks();
				GameManager.Instance.drinkCehckA = false;
			}
			if (GameManager.Instance.IcecreamCehckA)
			{
				UnityEngine.Object.Destroy(other.gameObject);
				// Same pattern for ice cream: a new one is spawned and the Icecream collider is
				// turned back on.
				FindObjectOfType<CookingScript>().instIcecreaamsss();
				GameObject.Find("Icecream").GetComponent<BoxCollider>().enabled = true;
				GameManager.Instance.IcecreamCehckA = false;
			}
			// Chips are recognised by the "Chipass" tag rather than a flag. Item1 is re-enabled
			// and friescheckA cleared.
			if (other.tag == "Chipass")
			{
				Debug.Log("Chipassssssssssssssssssssssssssss");
				UnityEngine.Object.Destroy(other.gameObject);
				GameObject.Find("Item1").GetComponent<tk2dButton>().enabled = true;
				GameManager.Instance.friescheckA = false;
			}
			// Same completion sequence as for slot 0. It runs here when the drink, ice cream or
			// chips item is the second part delivered.
			if (GameManager.Instance.CheckOrderCharA && GameManager.Instance.CheckOrderCharB)
			{
				GameManager.Instance.CheckOrderCharB = false;
				GameManager.Instance.CheckOrderCharA = false;
				GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
				GameObject.Find("Sounds").transform.GetChild(UnityEngine.Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();
				FindObjectOfType<CookingScript>().AddCoinss();
				GameManager.Instance.SatisifiedCustomers++;
				Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
				FindObjectOfType<CookingScript>().Numberofcustomers++;
				switch (GameManager.Instance.Chracnumber1)
				{
				case 0:
					GameObject.Find("FaceA").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollisionA>().ChangeFacee[2];
					break;
				case 1:
					GameObject.Find("FaceA1").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision1A>().ChangeFacee[2];
					break;
				case 2:
					GameObject.Find("FaceA4").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision3A>().ChangeFacee[2];
					break;
				case 3:
					GameObject.Find("ChracA3").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<barcollision2A>().ChangeFacee[2];
					break;
				}
				UnityEngine.Object.Destroy(base.gameObject.transform.GetChild(0).gameObject);
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<BoxCollider>());
				base.gameObject.transform.DOMoveX(10f, 3f, false).SetDelay(0.5f);
				// Same counter resets at 4, 7, 10 and so on up to 25 as for slot 0.
				if (GameManager.Instance.SatisifiedCustomers == 4)
				{
					GameManager.Instance.RandomValcounter1 = 0;
					GameManager.Instance.RandomValcounter = 0;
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
				// Same end-of-level screen and star thresholds as for slot 0.
				if (GameManager.Instance.SatisifiedCustomers >= 27)
				{
					UnityEngine.Object.Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
					Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
					UnityEngine.Object.Destroy(GameObject.Find("ChracObjs"));
					GameManager.Instance.Stopped = true;
					FindObjectOfType<CookingScript>().End.SetActive(true);
					GameObject.Find("LevelCoin").GetComponent<Text>().enabled = true;
					GameObject.Find("CustomerText").GetComponent<Text>().enabled = true;
					FindObjectOfType<CookingScript>().NumberCust.text = string.Empty + FindObjectOfType<CookingScript>().Numberofcustomers;
					FindObjectOfType<CookingScript>().coinsssLevel.text = string.Empty + FindObjectOfType<CookingScript>().COinsOfLevel;
					Debug.Log("Counttimerr" + GameManager.Instance.TimeCount);
					if (GameManager.Instance.TimeCount > 30)
					{
						Debug.Log("ThreeStars");
						for (int l = 1; l < 4; l++)
						{
							GameObject.Find("Filled" + l).GetComponent<SpriteRenderer>().enabled = true;
						}
					}
					else if (GameManager.Instance.TimeCount >= 10)
					{
						Debug.Log("Twostarss");
						for (int m = 1; m < 3; m++)
						{
							GameObject.Find("Filled" + m).GetComponent<SpriteRenderer>().enabled = true;
						}
					}
					if (GameManager.Instance.TimeCount < 10)
					{
						Debug.Log("OneStar");
						for (int n = 1; n < 2; n++)
						{
							GameObject.Find("Filled" + n).GetComponent<SpriteRenderer>().enabled = true;
						}
					}
					ralsanix.elnerex.particles_1();
				}
				else
				{
					// Below 27, the next customer is spawned just as in the slot 0 path.
					GameManager.Instance.RandomValcounter1++;
					FindObjectOfType<CookingScript>().InstCharcterA();
					GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
				}
				UnityEngine.Object.Destroy(base.gameObject, 2f);
			}
		}
	}

	/// <summary>
	/// Sends this customer away with no payment, leaving the satisfied count and the order flags as
	/// they are. It checks the same 27 threshold as OnTriggerEnter, so no replacement appears once
	/// the level has ended.
	/// </summary>
	public void DoneBar()
	{
		if (GameManager.Instance.SatisifiedCustomers >= 27)
		{
			// Untagging and removing the BoxCollider first stops the customer reacting to anything
			// while it slides to x = -10 over 1 s.
			base.gameObject.tag = "Untagged";
			UnityEngine.Object.Destroy(base.gameObject.GetComponent<BoxCollider>());
			base.gameObject.transform.DOMoveX(-10f, 1f, false);
			UnityEngine.Object.Destroy(base.gameObject, 2f);
		}
		else
		{
			base.gameObject.tag = "Untagged";
			UnityEngine.Object.Destroy(base.gameObject.GetComponent<BoxCollider>());
			base.gameObject.transform.DOMoveX(-10f, 1f, false);
			UnityEngine.Object.Destroy(base.gameObject, 2f);
			// Below 27, a replacement customer is spawned at once, and Item4 and Ingre12 are
			// re-enabled for the new order.
			FindObjectOfType<CookingScript>().InstCharcterA();
			GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
		}
	}

	private void Update()
	{
	}
}
