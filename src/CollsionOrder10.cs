/*
 * Handles item delivery to one customer object whose first child holds two slot children, each
 * tagged with the item it wants. OnTriggerEnter checks the entering object's tag against slot A,
 * then slot B. A match consumes the item, untags and hides that slot, and sets CheckOrderA or
 * CheckOrderB on the shared GameManager. When both flags are set, the order completes: the flags
 * reset, coins and customer counts rise, the face sprite changes, and the customer slides out and
 * is destroyed. Reaching thirty satisfied customers ends the level with a star rating from
 * TimeCount; below that, CookingScript spawns the next character, and DoneBar sends a customer
 * away without completing the order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class CollsionOrder10 : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Both slot checks are independent ifs, so one call can run either, both or neither. The
	/// object must have a child 0 with at least two children, or GetChild throws.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		Debug.Log(string.Empty + other.transform.name);
		// Slot A is the first grandchild; its tag names the item it expects, so matching is by tag
		// alone.
		if (base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).transform.tag == other.transform.tag)
		{
			GameManager.Instance.CheckOrderA = true;
			// Untagging the slot stops a second item with the same tag from counting for it again.
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).transform.tag = "Untagged";
			Destroy(other.gameObject);
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
			// The flags live on the GameManager singleton, so the order completes only once both
			// slots of this customer have set them, in either order.
			if (GameManager.Instance.CheckOrderA && GameManager.Instance.CheckOrderB)
			{
				// Both flags are cleared first so the next customer starts with neither slot done.
				GameManager.Instance.CheckOrderA = false;
				GameManager.Instance.CheckOrderB = false;
				FindObjectOfType<CookingScript>().AddCoinss();
				GameManager.Instance.SatisifiedCustomers++;
				Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
				FindObjectOfType<CookingScript>().Numberofcustomers++;
				// Picks the face object and sprite source by Chracnumber: 0 uses Face and
				// barcollision, 1 uses Face1 and barcollision1, 2 uses Face4 and barcollision3,
				// and 3 uses Chrac3 and barcollision2. Any other value leaves the face unchanged.
				// Each case takes index 2 of that component's ChangeFacee array.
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
				// Destroy is deferred to the end of the frame, so the slot-B check below still
				// finds child 0 in this same call.
				Destroy(base.gameObject.transform.GetChild(0).gameObject);
				Destroy(base.gameObject.GetComponent<BoxCollider>());
				// Tweens the customer to x = 10 over 3 seconds after a 0.5 second delay; the
				// collider is already gone, so no more items register.
				base.gameObject.transform.DOMoveX(10f, 3f, false).SetDelay(0.5f);
				// These checks reset both random counters at 4, 7, 10 and so on up to 28, every
				// third customer from 4. For example, a count of 13 resets them, but 12 and 14 do
				// not.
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
				if (GameManager.Instance.SatisifiedCustomers == 28)
				{
					GameManager.Instance.RandomValcounter = 0;
					GameManager.Instance.RandomValcounter1 = 0;
				}
				// The level ends at thirty or more satisfied customers; otherwise the else branch
				// continues play.
				if (GameManager.Instance.SatisifiedCustomers >= 30)
				{
					// Removing the Timer component and the ChracObjs object, and setting Stopped,
					// happen before the end screen is shown.
					Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
					Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
					Destroy(GameObject.Find("ChracObjs"));
					GameManager.Instance.Stopped = true;
					FindObjectOfType<CookingScript>().End.SetActive(true);
					GameObject.Find("LevelCoin").GetComponent<Text>().enabled = true;
					GameObject.Find("CustomerText").GetComponent<Text>().enabled = true;
					// Concatenating with string.Empty turns the integer counts into label text.
					FindObjectOfType<CookingScript>().NumberCust.text = string.Empty + FindObjectOfType<CookingScript>().Numberofcustomers;
					FindObjectOfType<CookingScript>().coinsssLevel.text = string.Empty + FindObjectOfType<CookingScript>().COinsOfLevel;
					Debug.Log("Counttimerr" + GameManager.Instance.TimeCount);
					// Awards stars by enabling Filled1..FilledN. TimeCount 45 lights three, 10
					// through 30 light two, and 9 lights one. The separate third if cannot overlap
					// the first two, because they cover TimeCount >= 10.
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
					// RandomValcounter is incremented before instchracter is called for the next
					// customer, and the ingredient buttons are re-enabled for it.
					GameManager.Instance.RandomValcounter++;
					FindObjectOfType<CookingScript>().instchracter();
					GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
				}
				// Removes this customer two seconds after completion.
				Destroy(base.gameObject, 2f);
			}
		}
		// Slot B is the second grandchild; the same tag match applies, plus side effects for
		// drinks, fries and ice cream.
		if (base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).transform.tag == other.transform.tag)
		{
			GameManager.Instance.CheckOrderB = true;
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).transform.tag = "Untagged";
			Destroy(other.gameObject);
			base.gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
			// When drinkCehck is set, a fresh drink is spawned and the SoftDrinks collider turned
			// back on, and the flag is cleared so this runs once per set.
			if (GameManager.Instance.drinkCehck)
			{
				GameManager.Instance.drinkCehck = false;
				FindObjectOfType<CookingScript>().instDrinks();
				GameObject.Find("SoftDrinks").GetComponent<BoxCollider>().enabled = true;
			}
			// Uses the delivered object's own tag: a "Chipass" item re-enables the Item1 button
			// and clears friescheck.
			if (other.tag == "Chipass")
			{
				Debug.Log("Chipasssss");
				GameObject.Find("Item1").GetComponent<tk2dButton>().enabled = true;
				GameManager.Instance.friescheck = false;
			}
			// Same pattern as the drink check, for the ice cream spawner and its collider.
			if (GameManager.Instance.IcecreamCehck)
			{
				GameManager.Instance.IcecreamCehck = false;
				FindObjectOfType<CookingScript>().instIcecreaamsss();
				GameObject.Find("Icecream").GetComponent<BoxCollider>().enabled = true;
			}
			// This completion path matches the one in the slot-A branch step for step, so a change
			// to either must be made in both.
			if (GameManager.Instance.CheckOrderA && GameManager.Instance.CheckOrderB)
			{
				GameManager.Instance.CheckOrderA = false;
				GameManager.Instance.CheckOrderB = false;
				FindObjectOfType<CookingScript>().AddCoinss();
				GameManager.Instance.SatisifiedCustomers++;
				Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
				FindObjectOfType<CookingScript>().Numberofcustomers++;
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
				Destroy(base.gameObject.transform.GetChild(0).gameObject);
				Destroy(base.gameObject.GetComponent<BoxCollider>());
				base.gameObject.transform.DOMoveX(10f, 3f, false).SetDelay(0.5f);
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
				if (GameManager.Instance.SatisifiedCustomers == 28)
				{
					GameManager.Instance.RandomValcounter = 0;
					GameManager.Instance.RandomValcounter1 = 0;
				}
				if (GameManager.Instance.SatisifiedCustomers >= 30)
				{
					Destroy(GameObject.Find("TimeText").GetComponent<Timer>());
					Debug.Log("Khaataaaaaaaaasazasaasaaaaaaaaaaaaaaaaaaaaam");
					Destroy(GameObject.Find("ChracObjs"));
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
					GameManager.Instance.RandomValcounter++;
					FindObjectOfType<CookingScript>().instchracter();
					GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
				}
				Destroy(base.gameObject, 2f);
			}
		}
	}

	/// <summary>
	/// Sends this customer off to the left without completing the order. Unlike a completed order,
	/// it adds no coins and does not count as satisfied. Untagging the object and removing its
	/// collider stop any further matches while it slides 10 units left over 1 second. It is
	/// destroyed after 2 seconds.
	/// </summary>
	public void DoneBar()
	{
		if (GameManager.Instance.SatisifiedCustomers >= 30)
		{
			base.gameObject.tag = "Untagged";
			Destroy(base.gameObject.GetComponent<BoxCollider>());
			base.gameObject.transform.DOMoveX(-10f, 1f, false);
			Destroy(base.gameObject, 2f);
		}
		else
		{
			base.gameObject.tag = "Untagged";
			Destroy(base.gameObject.GetComponent<BoxCollider>());
			base.gameObject.transform.DOMoveX(-10f, 1f, false);
			Destroy(base.gameObject, 2f);
			FindObjectOfType<CookingScript>().instchracter();
			GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
		}
	}

	private void Update()
	{
	}
}
