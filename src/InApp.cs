/*
 * Runs a car-selection menu with a coin wallet. Spawn steps through selectableVehicles in a ring
 * and keeps only the current one active. CheckCarPrice then sets the price and the locked button
 * state for that index, and UnlockCar switches to Play if the PlayerPrefs key named after the
 * car's GameObject holds 1. Coins are stored in PlayerPrefs under CoinsCollected and reread every
 * LateUpdate for the label. BuyItem opens either the confirm window or the not-enough-coins panel.
 * BuyNow deducts the price, saves the balance and marks the car owned, and Play stores the index
 * under SelectedCar.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// Manages vehicle selection, car prices and the buy/play buttons on the main menu.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/UI/Demo Manager")]
public class InApp : MonoBehaviour
{

    public GameObject[] selectableVehicles;                                                                 //Selectable vehicles array for changing between these vehicles. Assigned on scene.
    /// <summary>
    /// Start calls Spawn(true) before anything is shown, so the scene value is advanced once: an
    /// assigned 0 displays vehicle 1.
    /// </summary>
    public int selectedCarIndex;                                                                                        //Selected vehicle index for changing between these vehicles. Assigned on scene.
    public int selectedBehaviorIndex;                                                                                //Selected behavior index for changing between behaviors. Assigned on scene.
    public GameObject Parent;
    private GameObject newVehicle;
    /// <summary>
    /// Set only by CheckCarPrice, so an index outside 0 to 9 keeps the previous car's price.
    /// </summary>
    public int CarPrice;
    /// <summary>
    /// A cached copy of the CoinsCollected preference, refreshed in Start and in every LateUpdate.
    /// </summary>
    public int PlayerScore;
    public Text PSText;
    public Text priceText;
    public GameObject Playbtn;
    public GameObject Buybtn;
    public GameObject BuyWindow;
    public GameObject NotEnoughCoins;
    private float duration = 1.0f;


    /// <summary>
    /// Changes only the index, without toggling vehicles, price or buttons; the display catches up
    /// on the next Spawn call, which first advances or rewinds from this index.
    /// </summary>
    public void SelectVehicle(int index)
    {
        selectedCarIndex = index;                                                                              //Selected vehicle index has changed.
    }



    /// <summary>
    /// Rereads the stored coins every frame after Update, so the labels follow PlayerPrefs even
    /// when another script changes the balance.
    /// </summary>
    void LateUpdate()
    {
        priceText.text = "" + CarPrice;

        PlayerScore = PlayerPrefs.GetInt("CoinsCollected");
        PSText.text = "" + PlayerScore;
    }
    public void Start()
    {
       

        Spawn(true);
        PlayerScore = PlayerPrefs.GetInt("CoinsCollected");

        PSText.text = "" + PlayerScore;
    }

    /// <summary>
    /// Index 1 costs 0 and only hides Buy, leaving Play as it was. Every other listed index shows
    /// Buy and hides Play, which UnlockCar may then reverse for an owned car.
    /// </summary>
    public void CheckCarPrice(int index)
    {
        switch (index)
        {
            case 0:
                CarPrice = 11000;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);

                break;
            case 1:
                CarPrice = 0;
                Buybtn.SetActive(false);

                break;
            case 2:
                CarPrice = 4500;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);

                break;
            case 3:
                CarPrice = 7500;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);

                break;
            case 4:
                CarPrice = 1100;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);

                break;
            case 5:
                CarPrice = 25000;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);
                break;
            case 6:
                CarPrice = 30000;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);
                break;
            case 7:
                CarPrice = 35000;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);
                break;
            case 8:
                CarPrice = 38000;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);
                break;
            case 9:
                CarPrice = 40000;
                Buybtn.SetActive(true);
                Playbtn.SetActive(false);
                break;


        }
    }

    /// <summary>
    /// Needs a non-empty selectableVehicles and an in-range selectedCarIndex, or the first
    /// SetActive indexes out of bounds. With 10 vehicles, Next from 9 wraps to 0 and Back from 0
    /// wraps to 9.
    /// </summary>
    public void  Spawn(bool next)
    {
      


        if (next)
        {
            selectableVehicles[selectedCarIndex].SetActive(false);                                                 //If "Next" button clicked. Increases vehicle index.
            
            selectedCarIndex++;
            if (selectedCarIndex > (selectableVehicles.Length - 1)) selectedCarIndex = 0;
            
            selectableVehicles[selectedCarIndex].SetActive(true);
           

        }



        if (!next)
        {
            selectableVehicles[selectedCarIndex].SetActive(false);                                                        //If "Back" button clicked. Decreases vehicle index.
            selectedCarIndex--;
            if (selectedCarIndex < 0) selectedCarIndex = selectableVehicles.Length - 1;

            selectableVehicles[selectedCarIndex].SetActive(true);
           
        }
       
        // Order matters: CheckCarPrice first puts the buttons in the locked state, then UnlockCar
        // overrides them when the car is owned.
        CheckCarPrice(selectedCarIndex);
        UnlockCar(selectableVehicles[selectedCarIndex].gameObject.name);
      


    }

    /// <summary>
    /// Only writes the index under SelectedCar; this method loads no scene itself.
    /// </summary>
    public void Play()
    {

        PlayerPrefs.SetInt("SelectedCar", selectedCarIndex);
      
    }
  
    public void SelectBehavior(int index)
    {
        selectedBehaviorIndex = index;                                                                                 //Selected behavior index has changed.
    }

    public void RestartScene()
    {
        // Reloading the scene restores the fields to their scene values and runs Start again,
        // which triggers another Spawn(true).
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

    }




    public void Quit()
    {
        Application.Quit();
    }

    public void BuyItem()
    {
        // Compares against the cached PlayerScore, and an exact balance is enough: 4500 coins can
        // buy the 4500 car.
        if (PlayerScore >= CarPrice)
        {
            BuyWindow.SetActive(true);

           
        }
        else
        {
            NotEnoughMoney();
        }
        
     

    }
    /// <summary>
    /// Does no balance check of its own, so it relies on BuyItem opening BuyWindow only when
    /// PlayerScore &gt;= CarPrice. For example, 5000 coins buying the 4500 car leaves 500.
    /// </summary>
    public void BuyNow()
    {
        PlayerScore -= CarPrice;

        PlayerPrefs.SetInt("CoinsCollected", PlayerScore);

        PSText.text = "" + PlayerScore;

        // Marks ownership with the car GameObject's name as the key and 1 as the value, the same
        // key UnlockCar reads.
        PlayerPrefs.SetInt(selectableVehicles[selectedCarIndex].gameObject.name, 1);
       
        BuyWindow.SetActive(false);
       
        // Refreshes the buttons so Play appears right after the purchase.
        UnlockCar(selectableVehicles[selectedCarIndex].gameObject.name);
        
        

    }
    /// <summary>
    /// Hides both the confirm window and the not-enough-coins panel, so it serves as the cancel
    /// action for either.
    /// </summary>
    public void BuyLater()
    {
        BuyWindow.SetActive(false);
        NotEnoughCoins.SetActive(false);

    }

    public void NotEnoughMoney()
    {
        BuyWindow.SetActive(false);
        NotEnoughCoins.SetActive(true);
        
    }
    /// <summary>
    /// The names "1" to "10" are matched; other names leave the buttons as CheckCarPrice set
    /// them. The lookup uses the current selection's name, which is what both callers pass.
    /// </summary>
    public void UnlockCar(string name)
    {
        switch (name)
        {
            case "2":
                // GetInt returns 0 for a missing key, so a car that was never bought keeps the
                // locked buttons CheckCarPrice set.
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }
                // For car "2", Play is turned on whether or not the car is owned, so Buy and Play
                // can both be visible.
                Playbtn.SetActive(true);

                break;
            case "1":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "3":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "4":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "5":

                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "6":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "7":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "8":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {
                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }

                break;
            case "9":
            // Cars "9" and "10" share this branch and use the same owned-key check.
            case "10":
                if (PlayerPrefs.GetInt(selectableVehicles[selectedCarIndex].gameObject.name) == 1)
                {

                    Buybtn.SetActive(false);
                    Playbtn.SetActive(true);

                }
                break;
           
        }
    }
}
