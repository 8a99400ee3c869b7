using System.Collections;
using UnityEngine;

public class pettyScript : MonoBehaviour
{
    public Sprite[] change;

    IEnumerator Start()
    {
        GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(GameManager.Instance.pettyint);
        GetComponent<SpriteRenderer>().sprite = change[1];
        gameObject.tag = "Petty1";
    }
}
