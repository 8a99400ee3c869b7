using System.Collections;
using UnityEngine;

public class friesscript : MonoBehaviour
{
    public Sprite[] change;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(GameManager.Instance.Friesint);
        GetComponent<SpriteRenderer>().sprite = change[1];
        gameObject.tag = "Chipass";
    }
}
