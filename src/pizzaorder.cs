using UnityEngine;

public class pizzaorder : MonoBehaviour
{
    // Start is called before the first frame update
    public Sprite[] pizzaas;
    int randomPizza;



    void Start()
    {
        // Fixed at 0, so the branch below always runs; pizzaas needs at least one sprite.
        randomPizza = 0;



        gameObject.GetComponent<SpriteRenderer>().sprite = pizzaas[0];
        if (randomPizza==0)
        {



            gameObject.tag = ("Pizza1");
            GameManager.Instance.PizzaCheck = true;








        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
