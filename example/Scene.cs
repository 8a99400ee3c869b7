using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Builds a level's scene on the stand-in engine, as a level's scene holds it: what Unity loads from
// the level's scene file. Sprites are blank named placeholders. A player's hand: Click and DragTo.
public static class Scene
{
    /// <summary>
    /// Index k is the customer slot 0..3 in all five arrays. The order must match the switch on
    /// Chracnumber in the order scripts, which find these face names and bar script types by case
    /// 0..3.
    /// </summary>
    public static readonly string[] Faces = { "Face", "Face1", "Face4", "Chrac3" };
    public static readonly string[] FacesA = { "FaceA", "FaceA1", "FaceA4", "ChracA3" };
    static readonly string[] Bars = { "Bar", "Bar1", "Bar4", "Bar2" };
    public static readonly Type[] BarScripts = { typeof(barcollision), typeof(barcollision1), typeof(barcollision3), typeof(barcollision2) };
    public static readonly Type[] BarScriptsA = { typeof(barcollisionA), typeof(barcollision1A), typeof(barcollision3A), typeof(barcollision2A) };
    // The length of a customer's patience clip, from its coming in.
    public const float Patience = 30;

    public class Spec
    {
        /// <summary>
        /// OrderA null means a level with one customer set: Chrac1 stays empty and BubbleA is never
        /// called.
        /// </summary>
        public Type Order = typeof(CollsionOrder), OrderA, Bun = typeof(burgerscript2);
        // Puts the order on a customer prefab: on the customer itself, or on the bubble's children.
        public Action<GameObject> Bubble = c => Add(c, typeof(BurgerOrder));
        public Action<GameObject> BubbleA;
        public int Seconds = 120;
        /// <summary>
        /// The message the End panel's Home button sends.
        /// </summary>
        public string Home = "H";
    }

    /// <summary>
    /// Sprites are named by index, e.g. ("X", 3) gives X0, X1, X2.
    /// </summary>
    public static Sprite[] Sprites(string name, int count)
    {
        var sprites = new Sprite[count];
        for (int i = 0; i < count; i++) sprites[i] = new Sprite(name + i);
        return sprites;
    }

    public static GameObject Make(string name, float x, float y, Transform parent = null, params Type[] types)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, 0);
        foreach (var t in types) go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// Fills every public Sprite[] field with 13 sprites named Type.Field plus index, e.g.
    /// BurgerOrder9.Burgersss7. A script may then index 0..12, and the player can read an order
    /// from the sprite's name.
    /// </summary>
    public static Component Add(GameObject go, Type type)
    {
        var c = go.AddComponent(type);
        foreach (var f in type.GetFields())
            if (f.FieldType == typeof(Sprite[])) f.SetValue(c, Sprites(type.Name + "." + f.Name, 13));
        return c;
    }

    static GameObject Item(string name, string tag, float x, float y, params Type[] types)
    {
        // The tag is what the order scripts compare with a customer's order.
        var go = Make(name, x, y, null, typeof(SpriteRenderer), typeof(Rigidbody), typeof(Drag));
        go.tag = tag;
        go.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 1);
        foreach (var t in types) Add(go, t);
        return Engine.Asset(go);
    }

    /// <summary>
    /// When clicked, the button sends message to target; y = -4.5 is the kitchen button row.
    /// </summary>
    static GameObject Button(string name, float x, GameObject target, string message, float y = -4.5f)
    {
        var go = Make(name, x, y, null, typeof(BoxCollider));
        go.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 1);
        var button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        return go;
    }

    /// <summary>
    /// A customer starts off screen at x = 12 with its collider off; Customer(x) takes it as ready
    /// once the collider is on and it stands at its slot. Child order counts: 0 Bubble (with
    /// OrderA, OrderB), 1 face, 2 bar, 3 Pointer. The order scripts and Program reach these by
    /// index.
    /// </summary>
    static GameObject Customer(int k, bool second, Spec spec)
    {
        var c = Make("Customer" + (second ? "A" : "") + k, 12, 1.5f, null, typeof(SpriteRenderer), typeof(BoxCollider));
        c.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1);
        c.GetComponent<BoxCollider>().enabled = false;
        c.AddComponent(second ? spec.OrderA : spec.Order);
        var bubble = Make("Bubble", 0, 1.6f, c.transform, typeof(SpriteRenderer));
        Make("OrderA", -0.3f, 0, bubble.transform, typeof(SpriteRenderer));
        Make("OrderB", 0.3f, 0, bubble.transform, typeof(SpriteRenderer));
        bubble.SetActive(false);
        Make((second ? FacesA : Faces)[k], 0, 0.5f, c.transform, typeof(SpriteRenderer));
        // Every bar gets its own height, so a pointer touches only its own marks; e.g. slot 2 of
        // the second set: 3 + 1 + 2 = 6.
        float y = 3 + k * 0.5f + (second ? 2 : 0);
        var bar = Make(Bars[k], 0, y, c.transform, typeof(SpriteRenderer));
        for (int i = 1; i <= 3; i++)
        {
            // Marks sit at x = -1, 0, 1 along the bar and are tagged T1..T3 for the bar script.
            var mark = Make("T" + i, i - 2, 0, bar.transform, typeof(BoxCollider));
            mark.tag = "T" + i;
            mark.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1);
        }
        var pointer = Make("Pointer", -1.5f, y, c.transform, typeof(BoxCollider));
        pointer.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1);
        Add(pointer, (second ? BarScriptsA : BarScripts)[k]);
        // The patience clip: the pointer crosses T1..T3, and at its end the event DoneBar.
        c.AddComponent<Animator>().SetClip(pointer.transform, new Vector3(-1.5f, y, 0), new Vector3(1.5f, y, 0), Patience, "DoneBar");
        (second ? spec.BubbleA : spec.Bubble)(c);
        return Engine.Asset(c);
    }

    static Text Label(string name, bool on)
    {
        var text = Make(name, 0, 6, null, typeof(Text)).GetComponent<Text>();
        text.enabled = on;
        return text;
    }

    public static CookingScript Level(Spec spec = null)
    {
        // No spec means all defaults.
        spec = spec ?? new Spec();
        var game = Make("Cooking", 0, 8);
        var cook = game.AddComponent<CookingScript>();
        cook.coinsss = Label("Coins", true);
        cook.coinsssLevel = Label("LevelCoin", false);
        cook.NumberCust = Label("CustomerText", false);
        cook.Chrac = new GameObject[4];
        cook.Chrac1 = new GameObject[4];
        for (int k = 0; k < 4; k++)
        {
            cook.Chrac[k] = Customer(k, false, spec);
            if (spec.OrderA != null) cook.Chrac1[k] = Customer(k, true, spec);
        }
        cook.Burger = Item("Bun", "Untagged", 0, -2, spec.Bun);
        Make("Glow", 0, 0.2f, cook.Burger.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        cook.pettyinst = Item("Patty", "Untagged", 2, -2, typeof(AudioSource), typeof(pettyScript));
        Make("Smoke", 0, 0.3f, cook.pettyinst.transform);
        cook.Salad = Item("Salad", "Salad", -2, -3.5f);
        cook.Cheseee = Item("Cheese", "Cheese", -1, -3.5f);
        cook.tomatosss = Item("Tomato", "Tomato", 0, -3.5f);
        cook.Piyasss = Item("Onion", "Onion", 1, -3.5f);
        cook.Cucumbersss = Item("Cucumber", "Cucumber", 2, -3.5f);
        cook.Peporoni = Item("Pep", "Pep", 3.5f, -3.5f);
        cook.Olive = Item("Olive", "Olive", 4.5f, -3.5f);
        cook.Chipass = Item("Fries", "Untagged", 4, -2, typeof(friesscript));
        cook.Drinksss = Item("Drink", "Drink", -6, 0.6f);
        cook.Icecreamssss = Item("IceCream", "IceCream", -7.5f, 0.6f);
        cook.KetchupBottle = Bottle("KetchupBottle", "Ketchup", 7);
        cook.YellowBottle = Bottle("YellowBottle", "YSouce", 8);
        cook.WhiteSauceBottle = Bottle("WhiteBottle", "Wsouce", 9);
        var pizza = Item("PizzaBase", "Piz", 5, -0.5f, typeof(pizaaScript));
        pizza.GetComponent<BoxCollider>().enabled = false;
        var layers = new GameObject[4];
        for (int i = 0; i < 4; i++) layers[i] = Make("Layer" + i, 0, 0, pizza.transform, typeof(SpriteRenderer));
        layers[0].transform.localScale = Vector3.zero;
        layers[1].SetActive(false);
        layers[3].SetActive(false);
        pizza.GetComponent<pizaaScript>().Ingredients = layers;
        cook.PizzaBasee = pizza;
        // The table's toppings and sauce bottles.
        foreach (var prefab in new[] { cook.Salad, cook.Cheseee, cook.tomatosss, cook.Piyasss, cook.Cucumbersss, cook.Peporoni, cook.Olive,
                     cook.KetchupBottle, cook.YellowBottle, cook.WhiteSauceBottle })
            Object.Instantiate(prefab);
        // The order scripts destroy this holder when a level ends; Customer() takes its absence as
        // the level being over.
        Make("ChracObjs", 0, 0);
        var sounds = Make("Sounds", 0, 9);
        // Eight cheers: a serve plays child Random.RandomRange(0, 8), which is 0..7.
        for (int i = 0; i < 8; i++) Make("Cheer" + i, 0, 0, sounds.transform, typeof(AudioSource));
        // Off until a serve turns it on.
        Make("CoinsTaken", 0, 7, null, typeof(Animator)).GetComponent<Animator>().enabled = false;
        // Hidden until the level ends. Again and Home are its children, so they show with it.
        cook.End = Make("End", 0, 12);
        Button("Again", -1, game, "Again", 12).transform.parent = cook.End.transform;
        Button("Home", 1, game, spec.Home, 12).transform.parent = cook.End.transform;
        cook.End.SetActive(false);
        // Stars Filled1..Filled3 start off; the level end turns on one to three, and Stars()
        // counts them.
        for (int i = 1; i <= 3; i++) Make("Filled" + i, i, 11, null, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        foreach (var hand in new[] { "Hand", "Hand1", "Hand2", "Hand4" }) Make(hand, 0, 7, null, typeof(Animator), typeof(SpriteRenderer));
        Make("Hit_03", 0, 0, null, typeof(ParticleSystem));
        Make("particle_1", 0, 0, null, typeof(AudioSource));
        Make("particles_set_1", 0, 0, null, typeof(ParticleSystem));
        Make("last_2 (1)", 0, 0, null, typeof(ParticleSystem));
        // The order scripts destroy this Timer when the level ends.
        var clock = Make("TimeText", 0, 7, null, typeof(Text), typeof(Timer));
        clock.GetComponent<Timer>().Seconds = spec.Seconds;
        // These names are looked up: the order scripts re-enable Item4 and Ingre12 after each
        // customer, and CollsionOrder10 re-enables Item1.
        Button("Item4", -7, game, "BurgerInst");
        Button("Ingre12", -6, game, "PetyyBtn");
        Button("Item1", -5, game, "ChipsInst");
        Button("Item5", -4, game, "Pizainst");
        var bin = Make("Bin", -4.27f, -1.82f, null, typeof(SpriteRenderer), typeof(BoxCollider));
        Add(bin, typeof(bincol));
        // The drink and ice-cream machines, each holding one.
        var drinks = Make("SoftDrinks", -6, 1, null, typeof(BoxCollider));
        // Machine colliders start off; CollsionOrder10 turns one back on after the drink or ice
        // cream it served.
        drinks.GetComponent<BoxCollider>().enabled = false;
        Object.Instantiate(cook.Drinksss).transform.parent = drinks.transform;
        var icecream = Make("Icecream", -7.5f, 1, null, typeof(BoxCollider));
        icecream.GetComponent<BoxCollider>().enabled = false;
        Object.Instantiate(cook.Icecreamssss).transform.parent = icecream.transform;
        return cook;
    }

    static GameObject Bottle(string name, string tag, float x)
    {
        var bottle = Item(name, tag, x, 1, typeof(Animator));
        bottle.GetComponent<Animator>().enabled = false;
        Make("Pour", 0, -0.5f, bottle.transform, typeof(ParticleSystem));
        return bottle;
    }

    /// <summary>
    /// One frame pressed, one frame released.
    /// </summary>
    public static void Click(GameObject target)
    {
        Engine.MoveMouse(target.transform.position);
        Engine.PressMouse();
        Engine.Step();
        Engine.ReleaseMouse();
        Engine.Step();
    }

    // Presses at a point, carries what is there to another point and lets it go.
    public static void DragTo(Vector3 from, Vector3 to)
    {
        Engine.MoveMouse(from);
        Engine.PressMouse();
        Engine.Step();
        Engine.MoveMouse(to);
        Engine.Step();
        Engine.Step();
        Engine.ReleaseMouse();
        Engine.Step();
    }

    public static void DragTo(GameObject item, GameObject target) { DragTo(item.transform.position, target.transform.position); }

    // Makes a burger as a player does: bun, patty, waits for it to cook, toppings on top.
    public static GameObject Burger(params string[] toppings)
    {
        Click(GameObject.Find("Item4"));
        Click(GameObject.Find("Ingre12"));
        var bun = GameObject.Find("Bun(Clone)");
        var patty = GameObject.Find("Patty(Clone)");
        while (patty.tag != "Petty1") Engine.Step();
        DragTo(patty, bun);
        foreach (var t in toppings) DragTo(OnTable(t), bun);
        return bun;
    }

    // The one on the table, not one already used.
    public static GameObject OnTable(string name)
    {
        var go = GameObject.Find(name + "(Clone)");
        while (go != null && go.transform.parent != null)
        {
            go.name = "Used";
            go = GameObject.Find(name + "(Clone)");
        }
        return go;
    }

    // Waits for the customer of a slot (x = -3 first, 2.46 second) to show its order; null if none comes.
    public static GameObject Customer(float x = -3)
    {
        for (int frame = 0; frame < 2000; frame++, Engine.Step())
        {
            var customers = GameObject.Find("ChracObjs")?.transform;
            if (customers == null) return null; // the level is over: its customers are gone
            for (int i = 0; i < customers.childCount; i++)
            {
                var c = customers.GetChild(i);
                if (c.GetComponent<BoxCollider>() != null && c.GetComponent<BoxCollider>().enabled && Math.Abs(c.position.x - x) < 0.01f)
                    return c.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Counts lit stars, 0..3.
    /// </summary>
    public static int Stars()
    {
        int stars = 0;
        for (int i = 1; i <= 3; i++) if (GameObject.Find("Filled" + i).GetComponent<SpriteRenderer>().enabled) stars++;
        return stars;
    }
}
