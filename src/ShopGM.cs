/*
 * Runs an accessory shop that keeps each item's state as an int under its own PlayerPrefs key: 0
 * means not bought (a missing key also reads as 0), 1 means bought but not worn, and 2 means
 * bought and worn. Start loads every key, then shows the worn items and the buttons of bought
 * items. Each Comprar method charges its price from GM.MonedasTotales, saves, stores state 2 and
 * refreshes both views. Each Usar method swaps a bought item between 1 and 2 and refreshes only
 * the worn items. Items are independent, so any number can be worn together.
 */
using UnityEngine;

public class ShopGM : MonoBehaviour
{
    /// <summary>
    /// Shown whenever a purchase is refused, whether coins are short or the item is not in state 0;
    /// no code here hides it again.
    /// </summary>
    public GameObject TextoNomoney;
    /// <summary>
    /// Per-item state copied from PlayerPrefs in Start; it must be written back with
    /// PlayerPrefs.SetInt on every change, or the next load would restore the old value.
    /// </summary>
    private int gafas1;
    private int gafas2;
    private int gorro1;
    private int corbata1;
    private int pajarita1;
    private int lazo1;
    private int lazo2;
    private int parche1;
    private int parche2;
    private int gorro2;
    private int gorro3;
    private int gorro4;
    /// <summary>
    /// Visible accessory objects; CheckEquip turns each one on or off from its item's state.
    /// </summary>
    public GameObject Gafas1GO;
    public GameObject Gafas2GO;
    public GameObject Gorro1GO;
    public GameObject Gorro2GO;
    public GameObject Gorro3GO;
    public GameObject Gorro4GO;
    public GameObject Corbata1GO;
    public GameObject Pajarita1GO;
    public GameObject Lazo1GO;
    public GameObject Lazo2GO;
    public GameObject Parche1GO;
    public GameObject Parche2GO;

    /// <summary>
    /// Per-item buttons that CheckBotones turns on once the item is bought; code here only ever
    /// activates them.
    /// </summary>
    public GameObject Gafas1BTN;
    public GameObject Gafas2BTN;
    public GameObject Gorro1BTN;
    public GameObject Gorro2BTN;
    public GameObject Gorro3BTN;
    public GameObject Gorro4BTN;
    public GameObject Corbata1BTN;
    public GameObject Pajarita1BTN;
    public GameObject Lazo1BTN;
    public GameObject Lazo2BTN;
    public GameObject Parche1BTN;
    public GameObject Parche2BTN;
    // Start is called before the first frame update
    void Start()
    {
        // A key that was never written returns 0, so a new player starts with every item unbought.
        gafas1 = PlayerPrefs.GetInt("gafas1");
        gafas2 = PlayerPrefs.GetInt("gafas2");
        gorro1 = PlayerPrefs.GetInt("gorro1");
        gorro2 = PlayerPrefs.GetInt("gorro2");
        gorro3 = PlayerPrefs.GetInt("gorro3");
        gorro4 = PlayerPrefs.GetInt("gorro4");
        corbata1 = PlayerPrefs.GetInt("corbata1");
        pajarita1 = PlayerPrefs.GetInt("pajarita1");
        lazo1 = PlayerPrefs.GetInt("lazo1");
        lazo2 = PlayerPrefs.GetInt("lazo2");
        parche1 = PlayerPrefs.GetInt("parche1");
        parche2 = PlayerPrefs.GetInt("parche2");
        // Both refreshes need the twelve fields loaded first, or they would act on the default 0
        // values.
        CheckEquip();
        CheckBotones();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Syncs the accessory objects with the state fields; state 2 shows the object and state 1
    /// hides it.
    /// </summary>
    private void CheckEquip()
    {
        
        // State 0 matches neither branch, so an unbought item's object keeps whatever active state
        // it has in the scene.
        if (gafas1 == 2)
        {
            Gafas1GO.SetActive(true);
        }
        else if (gafas1 == 1)
        {
            Gafas1GO.SetActive(false);
        }

        if (gafas2 == 2)
        {
            Gafas2GO.SetActive(true);
        }
        else if (gafas2 == 1)
        {
            Gafas2GO.SetActive(false);
        }
        if(gorro1 == 2)
        {
            Gorro1GO.SetActive(true);
        }
        else if (gorro1 == 1)
        {
            Gorro1GO.SetActive(false);
        }

        if (gorro2 == 2)
        {
            Gorro2GO.SetActive(true);
        }else if (gorro2 == 1)
        {
            Gorro2GO.SetActive(false);
        }

        if (gorro3 == 2)
        {
            Gorro3GO.SetActive(true);
        }
        else if (gorro3 == 1)
        {
            Gorro3GO.SetActive(false);
        }
        if (gorro4 == 2)
            {
                Gorro4GO.SetActive(true);
            }
        else if (gorro4 == 1)
        {
            Gorro4GO.SetActive(false);
        }
        if (corbata1 == 2)
        {
            Corbata1GO.SetActive(true);
        }
        else if (corbata1 == 1)
        {
            Corbata1GO.SetActive(false);
        }
        if(pajarita1 == 2)
        {
            Pajarita1GO.SetActive(true);
        }else if (pajarita1 == 1)
        {
            Pajarita1GO.SetActive(false);
        }
        if (lazo1 == 2)
        {
            Lazo1GO.SetActive(true);
        }
        else if (lazo1 == 1)
        {
            Lazo1GO.SetActive(false);
        }
        if (lazo2 == 2)
        {
            Lazo2GO.SetActive(true);
        }
        else if (lazo2 == 1)
        {
            Lazo2GO.SetActive(false);
        }

        if (parche1 == 2)
        {
            Parche1GO.SetActive(true);
        }else if (parche1 == 1)
        {
            Parche1GO.SetActive(false);
        }
        if (parche2 == 2)
        {
            Parche2GO.SetActive(true);
        }
        else if (parche2 == 1)
        {
            Parche2GO.SetActive(false);
        }
    }

    /// <summary>
    /// Buys the item for 30 coins; the other Comprar methods follow the same steps, each with its
    /// own field, key and price.
    /// </summary>
    public void ComprarGafas1() {
        // Both tests must pass: the item is still unbought and the balance covers the price;
        // exactly 30 coins is enough, and any other case falls through to the refusal below.
        if (gafas1 == 0 && GM.MonedasTotales >= 30)
        {
            // Buying puts the item straight into state 2, so it is worn at once without a Usar
            // call.
            gafas1 = 2;
            GM.MonedasTotales -= 30;
            // The balance is reduced and GM.SaveMonedas is called before the item key is written.
            GM.SaveMonedas();
            // Saves the new state so that Start on a later load shows the item as bought and worn.
            PlayerPrefs.SetInt("gafas1", gafas1);
            CheckEquip();
            // Called only after a purchase, because buying is the only step here that moves an
            // item from unbought to bought.
            CheckBotones();
        }
        else
        {
            // Also reached when the item is already owned (state 1 or 2), even if coins are
            // plentiful.
            TextoNomoney.SetActive(true);
        }
    }

    /// <summary>
    /// Example: with 40 coins, the check 40 &gt;= 35 passes, gafas2 becomes 2, the balance drops to
    /// 5, key "gafas2" stores 2, and both Gafas2GO and Gafas2BTN are turned on.
    /// </summary>
    public void ComprarGafas2()
    {
        if (gafas2 == 0 && GM.MonedasTotales >= 35)
        {
            gafas2 = 2;
            GM.MonedasTotales -= 35;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("gafas2", gafas2);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }

    public void ComprarGorro1()
    {
        if (gorro1 == 0 && GM.MonedasTotales >= 35)
        {
            gorro1 = 2;
            GM.MonedasTotales -= 35;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("gorro1", gorro1);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }
    public void ComprarGorro2()
    {
        // Prices differ per item: 90 here, 150 and 200 for the next hats, 40 for both ties, 45 and
        // 50 for the bows, 60 and 120 for the patches.
        if (gorro2 == 0 && GM.MonedasTotales >= 90)
        {
            gorro2 = 2;
            GM.MonedasTotales -= 90;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("gorro2", gorro2);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }
    public void ComprarGorro3()
    {
        if (gorro3 == 0 && GM.MonedasTotales >= 150)
        {
            gorro3 = 2;
            GM.MonedasTotales -= 150;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("gorro3", gorro3);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }
    public void ComprarGorro4()
    {
        if (gorro4 == 0 && GM.MonedasTotales >= 200)
        {
            gorro4 = 2;
            GM.MonedasTotales -= 200;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("gorro4", gorro4);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }

    public void ComprarCorbata1()
    {
        if (corbata1 == 0 && GM.MonedasTotales >= 40)
        {
            corbata1 = 2;
            GM.MonedasTotales -= 40;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("corbata1", corbata1);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }
    public void ComprarPajarita1()
    {
        if (pajarita1 == 0 && GM.MonedasTotales >= 40)
        {
            pajarita1 = 2;
            GM.MonedasTotales -= 40;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("pajarita1", pajarita1);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }

    public void ComprarLazo1()
    {
        if (lazo1 == 0 && GM.MonedasTotales >= 45)
        {
            lazo1 = 2;
            GM.MonedasTotales -= 45;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("lazo1", lazo1);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }

    public void ComprarLazo2()
    {
        if (lazo2 == 0 && GM.MonedasTotales >= 50)
        {
            lazo2 = 2;
            GM.MonedasTotales -= 50;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("lazo2", lazo2);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }

    public void ComprarParche1()
    {
        if (parche1 == 0 && GM.MonedasTotales >= 60)
        {
            parche1 = 2;
            GM.MonedasTotales -= 60;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("parche1", parche1);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }

    public void ComprarParche2()
    {
        if (parche2 == 0 && GM.MonedasTotales >= 120)
        {
            parche2 = 2;
            GM.MonedasTotales -= 120;
            GM.SaveMonedas();
            PlayerPrefs.SetInt("parche2", parche2);
            CheckEquip();
            CheckBotones();
        }
        else
        {
            TextoNomoney.SetActive(true);
        }
    }



    /// <summary>
    /// Turns on the button of each item in state 1 or 2; a button for an unbought item is left as
    /// it is, never turned off.
    /// </summary>
    private void CheckBotones()
    {
        // Testing >= 1 covers both the worn and unworn bought states.
        if(gafas1 >= 1) Gafas1BTN.SetActive(true);
        if(gafas2 >= 1) Gafas2BTN.SetActive(true);
        if(gorro1 >= 1) Gorro1BTN.SetActive(true);
        if(gorro2 >= 1) Gorro2BTN.SetActive(true);
        if(gorro3 >= 1) Gorro3BTN.SetActive(true);
        if(gorro4 >= 1) Gorro4BTN.SetActive(true);
        if(corbata1 >= 1) Corbata1BTN.SetActive(true);
        if(pajarita1 >= 1) Pajarita1BTN.SetActive(true);
        if(lazo1 >= 1) Lazo1BTN.SetActive(true);
        if(lazo2 >= 1) Lazo2BTN.SetActive(true);
        if(parche1 >= 1) Parche1BTN.SetActive(true);
        if (parche2 >= 1) Parche2BTN.SetActive(true);
    }

   /// <summary>
   /// Toggles glasses 1 between worn and not worn; the other Usar methods do the same for their own
   /// item.
   /// </summary>
   public void UsarGafas1() 
    {
        // Only states 1 and 2 are handled, so calling this for an unbought item (state 0) does
        // nothing and cannot grant it.
        if (gafas1 == 1)
        {
            gafas1 = 2;
            PlayerPrefs.SetInt("gafas1", gafas1);
            CheckEquip();
        }else if (gafas1 == 2)
        {
            // Saving 1 keeps the item bought but hidden, so it stays removed after a reload.
            gafas1 = 1;
            PlayerPrefs.SetInt("gafas1", gafas1);
            CheckEquip();
        }
         
    }
    /// <summary>
    /// Example: with gafas2 at 2 (worn), one call sets it to 1 and hides Gafas2GO, and a second
    /// call sets it back to 2 and shows it.
    /// </summary>
    public void UsarGafas2()
    {
        if (gafas2 == 1)
        {
            gafas2 = 2;
            PlayerPrefs.SetInt("gafas2", gafas2);
            CheckEquip();
        }else if (gafas2 == 2)
        {
            gafas2 = 1;
            PlayerPrefs.SetInt("gafas2", gafas2);
            CheckEquip();
        }
    }
    /// <summary>
    /// CheckBotones is not needed in any Usar method, because switching between 1 and 2 never
    /// changes whether the item is bought.
    /// </summary>
    public void UsarGorro1()
    {
        if (gorro1 == 1)
        {
            gorro1 = 2;
            PlayerPrefs.SetInt("gorro1", gorro1);
            CheckEquip();
        }else if (gorro1 == 2)
        {
            gorro1 = 1;
            PlayerPrefs.SetInt("gorro1", gorro1);
            CheckEquip();
        }
    }
    public void UsarGorro2()
    {
        if (gorro2 == 1)
        {
            gorro2 = 2;
            PlayerPrefs.SetInt("gorro2", gorro2);
            CheckEquip();
        }
        else if (gorro2 == 2)
        {
            gorro2 = 1;
            PlayerPrefs.SetInt("gorro2", gorro2);
            CheckEquip();
        }
    }
    public void UsarGorro3()
    {
        if (gorro3 == 1)
        {
            gorro3 = 2;
            PlayerPrefs.SetInt("gorro3", gorro3);
            CheckEquip();
        }
        else if (gorro3 == 2)
        {
            gorro3 = 1;
            PlayerPrefs.SetInt("gorro3", gorro3);
            CheckEquip();
        }
    }
    public void UsarGorro4()
    {
        if (gorro4 == 1)
        {
            gorro4 = 2;
            PlayerPrefs.SetInt("gorro4", gorro4);
            CheckEquip();
        }
        else if (gorro4 == 2)
        {
            gorro4 = 1;
            PlayerPrefs.SetInt("gorro4", gorro4);
            CheckEquip();
        }
    }
    /// <summary>
    /// Wearing this tie does not change the bow tie or any other item; each Usar method touches
    /// only its own field and key.
    /// </summary>
    public void UsarCorbata1()
    {
        if (corbata1 == 1)
        {
            corbata1 = 2;
            PlayerPrefs.SetInt("corbata1", corbata1);
            CheckEquip();
        }else if (corbata1 == 2)
        {
            corbata1 = 1;
            PlayerPrefs.SetInt("corbata1", corbata1);
            CheckEquip();
        }
    }

    public void UsarPajarita1()
    {
        if (pajarita1 == 1)
        {
            pajarita1 = 2;
            PlayerPrefs.SetInt("pajarita1", pajarita1);
            CheckEquip();
        }
        else if (pajarita1 == 2)
        {
            pajarita1 = 1;
            PlayerPrefs.SetInt("pajarita1", pajarita1);
            CheckEquip();
        }

    }
    public void UsarLazo1()
    {
        if (lazo1 == 1)
        {
            lazo1 = 2;
            PlayerPrefs.SetInt("lazo1", lazo1);
            CheckEquip();
        }else if (lazo1 == 2)
        {
            lazo1 = 1;
            PlayerPrefs.SetInt("lazo1", lazo1);
            CheckEquip();
        }
    }
    public void UsarLazo2()
    {
        if (lazo2 == 1)
        {
            lazo2 = 2;
            PlayerPrefs.SetInt("lazo2", lazo2);
            CheckEquip();
        }else if (lazo2 == 2)
        {
            lazo2 = 1;
            PlayerPrefs.SetInt("lazo2", lazo2);
            CheckEquip();
        }
    }
    public void UsarParche1()
    {
        if (parche1 == 1)
        {
            parche1 = 2;
            PlayerPrefs.SetInt("parche1", parche1);
            CheckEquip();
        }
        else if (parche1 == 2)
        {
            parche1 = 1;
            PlayerPrefs.SetInt("parche1", parche1);
            CheckEquip();
        }
    }
    /// <summary>
    /// Same toggle for the second patch; its button exists only after it is bought, which keeps
    /// this from being reached while it is in state 0 through that button.
    /// </summary>
    public void UsarParche2()
    {
        if (parche2 == 1)
        {
            parche2 = 2;
            PlayerPrefs.SetInt("parche2", parche2);
            CheckEquip();
        }
        else if (parche2 == 2)
        {
            // Storing 1 rather than 0 keeps the purchase, so ComprarParche2 will still refuse a
            // second purchase.
            parche2 = 1;
            PlayerPrefs.SetInt("parche2", parche2);
            CheckEquip();
        }
    }

}
