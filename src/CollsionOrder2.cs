/*
 * Runs a one-item order. A trigger collider with the same tag as this object completes it straight
 * away. It pays and counts the customer, plays a sound, changes the face sprite and slides the
 * customer out. Then it either spawns the next character through CookingScript or ends the level
 * once 8 customers are satisfied. DoneBar dismisses the customer unserved, in the same way as the
 * two-item variant.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using tk2dRuntime.TileMap;
using ralsanix;

public class CollsionOrder2 : MonoBehaviour

{

	void Start()
	{
	}
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("" + other.transform.name);
		// The customer's own tag is the order, so only an item with that exact tag is accepted.
		if (gameObject.tag == other.transform.tag)
		{
			Destroy(other.gameObject);
			FindObjectOfType<CookingScript>().AddCoinss();
			GameManager.Instance.SatisifiedCustomers++;
			Debug.Log("Cusromers" + GameManager.Instance.SatisifiedCustomers);
			FindObjectOfType<CookingScript>().Numberofcustomers++;
			GameObject.Find("CoinsTaken").GetComponent<Animator>().enabled = true;
                                  // The int overload of RandomRange excludes the maximum. This
                                  // picks one of child AudioSources 0 to 7 under Sounds.
                                  GameObject.Find("Sounds").transform.GetChild(Random.RandomRange(0, 8)).gameObject.GetComponent<AudioSource>().Play();

			// Chracnumber picks the face object and barcollision component, and element 2 of
			// ChangeFacee becomes the sprite.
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

			Destroy(transform.gameObject.transform.GetChild(0).gameObject);
			Destroy(transform.gameObject.GetComponent<BoxCollider>());
			transform.gameObject.transform.DOMoveX(10,3, false).SetDelay(0.5f);
		// RandomValcounter is incremented for every served customer and reset once, at the fourth.
		GameManager.Instance.RandomValcounter++;
			if (GameManager.Instance.SatisifiedCustomers == 4)
			{
				GameManager.Instance.RandomValcounter = 0;
			}
			// Eight satisfied customers end this level. It uses the same star thresholds on
			// TimeCount: above 30 gives three, 10 to 30 gives two, below 10 gives one.
			if (GameManager.Instance.SatisifiedCustomers >= 8)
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
// This call happens only on the level-ending path, after the stars are shown.
elnerex.particles_1();

			}
			else
			{
				FindObjectOfType<CookingScript>().instchracter();
				GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
			}
			Destroy(gameObject, 2);

		}

	}

	/// <summary>
	/// A customer dismissed here is not counted, so the level still needs 8 served customers. Below
	/// that, a new character is spawned.
	/// </summary>
	public void DoneBar()
	{
		if (GameManager.Instance.SatisifiedCustomers >= 8)
		{
			gameObject.tag = "Untagged";
			Destroy(gameObject.GetComponent<BoxCollider>());
			gameObject.transform.DOMoveX(-10, 1, false);
			Destroy(gameObject, 2);
		}
		else
		{
			gameObject.tag = "Untagged";
			Destroy(gameObject.GetComponent<BoxCollider>());
			gameObject.transform.DOMoveX(-10, 1, false);
			Destroy(gameObject, 2);
			FindObjectOfType<CookingScript>().instchracter();
			GameObject.Find("Item4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Ingre12").GetComponent<tk2dButton>().enabled = true;
		}

	}


	void Update()
	{

	}
}
