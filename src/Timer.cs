using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
    public int Seconds;

    private IEnumerator Start() {
        var left = Seconds;
        GameManager.Instance.TimeCount = left;
        GetComponent<Text>().text = string.Empty + left;
        while (left > 0) {
            yield return new WaitForSeconds(1f);
            left--;
            GameManager.Instance.TimeCount = left;
            GetComponent<Text>().text = string.Empty + left;
        }

        Destroy(GameObject.Find("ChracObjs"));
        GameManager.Instance.Stopped = true;
        FindObjectOfType<CookingScript>().End.SetActive(true);
        GameObject.Find("LevelCoin").GetComponent<Text>().enabled = true;
        GameObject.Find("CustomerText").GetComponent<Text>().enabled = true;
        FindObjectOfType<CookingScript>().NumberCust.text = string.Empty + FindObjectOfType<CookingScript>().Numberofcustomers;
        FindObjectOfType<CookingScript>().coinsssLevel.text = string.Empty + FindObjectOfType<CookingScript>().COinsOfLevel;
    }
}
