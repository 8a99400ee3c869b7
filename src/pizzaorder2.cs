using UnityEngine;

public class pizzaorder2 : MonoBehaviour
{
    // Start is called before the first frame update
    public Sprite[] pizzaas;
    int randomPizza;



    void Start()
    {
        // The int overload excludes 2, so this is 0 or 1; pizzaas needs at least two sprites.
        randomPizza=Random.Range(0,2);



        gameObject.GetComponent<SpriteRenderer>().sprite = pizzaas[randomPizza];
        if (randomPizza==0)
        {



            gameObject.tag = ("Pizza1");








        }
        if (randomPizza == 1)
        {



            gameObject.tag = ("Pizza3");








        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
