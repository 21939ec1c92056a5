/*
 * Keeps the player's coins, gems and best distance in PlayerPrefs and runs a shop where coins buy
 * five weapons and gems buy five masks. Start either seeds default values on the first run or
 * loads the saved ones, then hides the button of every item whose key is already 1. Each purchase
 * method checks the balance, deducts the price, hides the item's button, sets the item's key to 1
 * and calls Save. PlayerPrefs is the shared state: Update reloads coins, gems and best distance
 * from it every frame and shows them in the three Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manager : MonoBehaviour
{
    //Gameplay

    public static Manager instance;
    public int bestDistancePlayer;
    //------------------------------------------------
    public UnityEngine.UI.Text coinText;
    public UnityEngine.UI.Text bestDistanceText;
    public UnityEngine.UI.Text gemsText;
    //------------------------------------------------
    public int coinPlayer = 300;
    //------------------------------------------------
    public int gems = 2;
    //------------------------------------------------
    public GameObject buttonM24Semi;
    public GameObject buttonSMG;
    public GameObject buttonKLA;
    public GameObject buttonMK45;
    public GameObject buttonSniper;
    //------------------------------------------------
    public GameObject weldMask;
    public GameObject tigerMask;
    public GameObject hokeyMask;
    public GameObject luchadorMask;
    public GameObject trumpMask;
    //------------------------------------------------


    // Start is called before the first frame update
    void Start()
    {
        //------------------------------------------------
      
        if (PlayerPrefs.GetInt("VariableTest") == 0)
        {
            PlayerPrefs.SetInt("coinPlayer", coinPlayer);
            PlayerPrefs.SetInt("bestDistancePlayer", bestDistancePlayer);
            PlayerPrefs.SetInt("gems", gems);
            //------------------------------------------------
            PlayerPrefs.SetInt("weldMask", 0);
            PlayerPrefs.SetInt("tigerMask", 0);
            PlayerPrefs.SetInt("hokeyMask", 0);
            PlayerPrefs.SetInt("luchadorMask", 0);
            PlayerPrefs.SetInt("trumpMask", 0);
            //------------------------------------------------
            PlayerPrefs.SetInt("M24Semi", 0);
            PlayerPrefs.SetInt("SMG", 0);
            PlayerPrefs.SetInt("KLA", 0);
            PlayerPrefs.SetInt("MK45", 0);
            PlayerPrefs.SetInt("Sniper", 0);
            // Set last so that later runs take the load branch instead of resetting the balances.
            PlayerPrefs.SetInt("VariableTest", 1);
        }
        else
        {
            coinPlayer = PlayerPrefs.GetInt("coinPlayer");
            bestDistancePlayer = PlayerPrefs.GetInt("bestDistancePlayer");
            gems = PlayerPrefs.GetInt("gems");
        }

        // A value of 1 means the item is owned, so its button is hidden and cannot be pressed to
        // buy it again.
        if (PlayerPrefs.GetInt("M24Semi") == 1)
        {
            buttonM24Semi.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("SMG") == 1)
        {
            buttonSMG.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("KLA") == 1)
        {
            buttonKLA.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("MK45") == 1)
        {
            buttonMK45.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Sniper") == 1)
        {
            buttonSniper.gameObject.SetActive(false);
        }



        //------------------------------------------------

        if (PlayerPrefs.GetInt("weldMask") == 1)
        {
            weldMask.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("tigerMask") == 1)
        {
            tigerMask.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("hokeyMask") == 1)
        {
            hokeyMask.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("luchadorMask") == 1)
        {
            luchadorMask.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("trumpMask") == 1)
        {
            trumpMask.gameObject.SetActive(false);
        }


    }
    /// <summary>
    /// All five mask methods follow this shape at 10 gems each. With 12 gems a purchase leaves 2;
    /// with 9 gems nothing happens and no key changes.
    /// </summary>
    public void Weld()
    {
        int valueMask = 10;
        if (gems >= valueMask)
        {
            gems -= valueMask;
            weldMask.gameObject.SetActive(false);
            PlayerPrefs.SetInt("weldMask", 1);
            // Save is needed here because Update reloads gems from PlayerPrefs on the next frame
            // and would otherwise restore the old balance.
            Save();
        }
    }
    public void Tiger()
    {
        int valueMask = 10;
        if (gems >= valueMask)
        {
            gems -= valueMask;
            tigerMask.gameObject.SetActive(false);
            PlayerPrefs.SetInt("tigerMask", 1);
            Save();
        }
    }
    public void Hokey()
    {
        int valueMask = 10;
        if (gems >= valueMask)
        {
            gems -= valueMask;
            hokeyMask.gameObject.SetActive(false);
            PlayerPrefs.SetInt("hokeyMask", 1);
            Save();
        }
    }
    public void Luchador()
    {
        int valueMask = 10;
        if (gems >= valueMask)
        {
            gems -= valueMask;
            luchadorMask.gameObject.SetActive(false);
            PlayerPrefs.SetInt("luchadorMask", 1);
            Save();
        }
    }
    public void Trump()
    {
        int valueMask = 10;
        if (gems >= valueMask)
        {
            gems -= valueMask;
            trumpMask.gameObject.SetActive(false);
            PlayerPrefs.SetInt("trumpMask", 1);
            Save();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Reading back every frame makes PlayerPrefs the source of truth, so any change to these
        // fields that Save has not written is replaced here.
        bestDistancePlayer = PlayerPrefs.GetInt("bestDistancePlayer");
        coinPlayer = PlayerPrefs.GetInt("coinPlayer");
        gems = PlayerPrefs.GetInt("gems");

        // Concatenating with an empty string turns the int into its decimal text.
        coinText.text = "" + coinPlayer;
        gemsText.text = "" + gems;
        bestDistanceText.text = "" + bestDistancePlayer;




    }
    //---------------------------------------------------------------------------
    public void M24Semi()
    {
        // Weapons are paid in coins, priced from 2000 here up to 5000 for Sniper. With the default
        // 300 coins none is affordable until Add3000 has run; after that, 3300 - 2000 leaves 1300.
        int pricePurchase = 2000;
        if (coinPlayer >= pricePurchase)
        {
            coinPlayer -= pricePurchase;
            buttonM24Semi.gameObject.SetActive(false);
            PlayerPrefs.SetInt("M24Semi", 1);
            Save();
      
        }
    }
    public void SMG()
    {
        int pricePurchase = 2500;
        if (coinPlayer >= pricePurchase)
        {
            coinPlayer -= pricePurchase;
            buttonSMG.gameObject.SetActive(false);
            PlayerPrefs.SetInt("SMG", 1);
            Save();
        }
    }
    public void KLA()
    {
        int pricePurchase = 3000;
        if (coinPlayer >= pricePurchase)
        {
            coinPlayer -= pricePurchase;
            buttonKLA.gameObject.SetActive(false);
            PlayerPrefs.SetInt("KLA", 1);
            Save();
        }
    }
    public void MK45()
    {
        int pricePurchase = 4000;
        if (coinPlayer >= pricePurchase)
        {
            coinPlayer -= pricePurchase;
            buttonMK45.gameObject.SetActive(false);
            PlayerPrefs.SetInt("MK45", 1);
            Save();
        }
    }
    public void Sniper()
    {
        int pricePurchase = 5000;
        if (coinPlayer >= pricePurchase)
        {
            coinPlayer -= pricePurchase;
            buttonSniper.gameObject.SetActive(false);
            PlayerPrefs.SetInt("Sniper", 1);
            Save();
        }
    }
    //---------------------------------------------------------------------------
    public void Add3000()
    {
        // Grants both currencies with no check, so each call adds 3000 coins and 10 gems, which is
        // enough for one mask.
        int coinAmount = 3000;
        int gemsAmount = 10;
        gems += gemsAmount;
        coinPlayer += coinAmount;

        Save();
    }
    //---------------------------------------------------------------------------

    void Save()
    {
        // Only the two currencies are written here; bestDistancePlayer is not saved by this
        // method, and the purchase methods set the item flags themselves.
        PlayerPrefs.SetInt("coinPlayer", coinPlayer);
        PlayerPrefs.SetInt("gems", gems);
    }

    public void DeleteAll()
    {
        // Removes every key, including VariableTest, so the next Start seeds the defaults again;
        // until then Update reads 0 for coins, gems and distance.
        PlayerPrefs.DeleteAll();
    }
    public void QuitApp()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }
}
