using System;
using UnityEngine;
using Object = UnityEngine.Object;

// The start: does Unity's part for level 1 and no more. It builds the level's scene on the stand-in
// and plays it as a player would, with the mouse, until the End panel shows.
public static class Program
{
    static CookingScript cook;

    public static int Main()
    {
        Engine.AddLevel(1, () => Scene.Level(new Scene.Spec { Seconds = 120 }));
        Engine.LoadLevel(1);
        cook = Object.FindObjectOfType<CookingScript>();
        bool binned = false;
        while (!cook.End.activeSelf && Time.time < 300)
        {
            var customer = WaitForCustomer();
            string order = customer.GetComponent<SpriteRenderer>().sprite.name;
            Console.WriteLine("Player: the customer orders " + order);
            Scene.Click(GameObject.Find("Item4"));
            Scene.Click(GameObject.Find("Ingre12"));
            var patty = GameObject.Find("Patty(Clone)");
            while (patty.tag != "Petty1") Engine.Step();
            Scene.DragTo(cook.pettyinst.transform.position, cook.Burger.transform.position);
            if (order.EndsWith("1")) Scene.DragTo(cook.Salad.transform.position, cook.Burger.transform.position);
            if (order.EndsWith("2")) Scene.DragTo(cook.Cheseee.transform.position, cook.Burger.transform.position);
            Scene.DragTo(cook.Burger.transform.position, customer.transform.position);
            if (!binned && !cook.End.activeSelf)
            {
                binned = true;
                Console.WriteLine("Player: a raw patty goes in the bin");
                Scene.Click(GameObject.Find("Ingre12"));
                Scene.DragTo(GameObject.Find("Patty(Clone)"), GameObject.Find("Bin"));
                Engine.Run(1.6f);
            }
        }

        int stars = 0;
        for (int i = 1; i <= 3; i++) if (GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled) stars++;
        Console.WriteLine("Coins: " + cook.coinsss.text + " (this level: " + cook.coinsssLevel.text + ")");
        Console.WriteLine("Customers served: " + cook.NumberCust.text);
        Console.WriteLine("Stars: " + stars);
        Console.WriteLine("End panel shows: " + cook.End.activeSelf);
        return cook.End.activeSelf ? 0 : 1;
    }

    // Waits until a customer has come and shows its order.
    static GameObject WaitForCustomer()
    {
        while (true)
        {
            Engine.Step();
            var customers = GameObject.Find("ChracObjs").transform;
            for (int i = 0; i < customers.childCount; i++)
            {
                var box = customers.GetChild(i).GetComponent<BoxCollider>();
                if (box != null && box.enabled) return customers.GetChild(i).gameObject;
            }
        }
    }
}
