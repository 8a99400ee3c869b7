using UnityEngine;
public class GameManager
{
    private static GameManager instance;

    public Vector3 oldPos;

    // variable for store the random custumer for first customer
    public int Chracnumber;
    // variable for store the random burger for first customer
    public int RandomValcounter;
    // variable for store the random custumer for second customer
    public int Chracnumber1;
    // variable for store the random burger for second customer
    public int RandomValcounter1;
    //varibale for stop the animation which occur in custumer
    public bool Stopped;
    // first burger check for first customer 
    public bool CheckOrderA;
    // second burger check for second customer 
    public bool CheckOrderB;
    // variable check for the stop first custumer animation
    public bool CheckOrderCharA;
    // variable check for the stop second custumer animation
    public bool CheckOrderCharB;
    // variable check for happiness of first customer
    public int ValA;
    //varibale for set the Plate object count two
    public bool Level6;
    //varibale for set the drink and Plate object count three
    public bool drinkCehck;
    //varibale for set the Ice object count three
    public bool IcecreamCehck;
    //varibale for set the fries object count three
    public bool friescheck;
    //check drink for first customer
    public bool drinkCehckA;
    //check for cook Ice cream for first customer
    public bool IcecreamCehckA;
    // check for cook fries for first customer
    public bool friescheckA;
    //check for Make a Pizza for checking time factor
    public bool PizzaCheck;
    // check load the double customer if an customer  satsfied 
    public bool checkDoubleChracter ;
    //check for load the game scene or level
    public int CheckScene;
    //variable for store and set max level unlock
    public int LevelUnlock;
    public int Friesint = 7;
    public int iceint = 10;
    public int softint = 10;
    public int pettyint = 5;
    public int SatisifiedCustomers;
    public int TimeCount;

    private GameManager() { }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }

            return instance;
        }
    }
}
