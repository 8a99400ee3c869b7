using System;
using UnityEngine;
using Object = UnityEngine.Object;

// The start: does Unity's part for level 1 and no more. It builds the level's scene on the stand-in
// and plays it as a player would, with the mouse, until the End panel shows.
public static class Program
{
    public static int Main()
    {
        // Level 1 runs with a 120-second clock; Spec.Seconds goes to the scene's Timer.
        Engine.AddLevel(1, () => Scene.Level(new Scene.Spec { Seconds = 120 }));
        Engine.LoadLevel(1);
        var cook = Object.FindObjectOfType<CookingScript>();
        bool binned = false, waited = false;
        // The 300-second cap ends the run if the End panel never shows.
        while (!cook.End.activeSelf && Time.time < 300)
        {
            var customer = Scene.Customer();
            // Null means the level's customers are gone, or none came within 2000 frames.
            if (customer == null) break;
            string order = customer.GetComponent<SpriteRenderer>().sprite.name;
            Console.WriteLine("Player: the customer orders " + order);
            // Only the first customer is left waiting, so the patience path (DoneBar) runs once
            // and every later customer is served.
            if (!waited)
            {
                waited = true;
                Console.WriteLine("Player: waits until the customer runs out of patience");
                SpriteRenderer bar = customer.transform.GetChild(2).GetComponent<SpriteRenderer>(), face = customer.transform.GetChild(1).GetComponent<SpriteRenderer>();
                Func<string> patience = () => "the bar shows " + bar.sprite?.name + ", the face " + (face.sprite?.name ?? "as it came");
                string seen = patience();
                // DoneBar retags the customer Untagged, which marks it as leaving.
                while (customer.tag != "Untagged" && Time.time < 300)
                {
                    Engine.Step();
                    if (patience() != seen) Console.WriteLine("Player: " + (seen = patience()));
                }
                Console.WriteLine("Player: the customer leaves unserved at " + Time.time.ToString("0.0") + " s");
                continue;
            }
            // The toppings follow the last character of the order sprite's name: 1 adds salad, 2
            // cheese, anything else a plain burger.
            var burger = Scene.Burger(order.EndsWith("1") ? new[] { "Salad" } : order.EndsWith("2") ? new[] { "Cheese" } : new string[0]);
            Scene.DragTo(burger, customer);
            if (!binned && !cook.End.activeSelf)
            {
                binned = true;
                Console.WriteLine("Player: a raw patty goes in the bin");
                Scene.Click(GameObject.Find("Ingre12"));
                Scene.DragTo(GameObject.Find("Patty(Clone)"), GameObject.Find("Bin"));
                Engine.Run(1.6f);
            }
        }

        Console.WriteLine("Coins: " + cook.coinsss.text + " (this level: " + cook.coinsssLevel.text + ")");
        Console.WriteLine("Customers served: " + cook.NumberCust.text);
        Console.WriteLine("Stars: " + Scene.Stars());
        Console.WriteLine("End panel shows: " + cook.End.activeSelf);
        // Exit code 0 only when the End panel shows.
        return cook.End.activeSelf ? 0 : 1;
    }
}
