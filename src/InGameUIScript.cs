/*
 * Drives the in-game menus and HUD. Panels are switched in response to the static GameEvents
 * delegates and to ButtonScript.buttonDown, where the sender's ToString() names the pressed
 * button. Subscriptions are added in OnEnable and removed in OnDisable, so the handlers run only
 * while the component is active. Each LateUpdate refreshes the coin and distance labels from
 * PlayerPrefs and GameManager, and starts any help overlay requested through ShowHelp or JumpHelp.
 * Several button actions raise GameEvents themselves, which loop back into this script's own
 * handlers, and the Home path hands control to the Loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class InGameUIScript : MonoBehaviour
{
    /// <summary>
    /// Static, so the restart tally survives scene reloads and is shared by every instance;
    /// OnGameRestart uses it to show an interstitial on each third restart.
    /// </summary>
    public static int count = 0;
    [SerializeField]
    GameObject MainMenu;
    [SerializeField]
    GameObject Settingsmenu;
    [SerializeField]
    GameObject Hud;
    [SerializeField]
    GameObject PauseMenu;
    [SerializeField]
    GameObject GameOverMenu;
    [SerializeField]
    GameObject ExitMenu;
    [SerializeField]
    Text CoinsCollected;
    [SerializeField]
    Text Distance;
    public Slider MusicSlider;
    public Slider SFXSlider;
    PlayerControl playercontroller;
    public MyScriptableObjectClass GameData;
    public GameObject movehelpUi;
    public GameObject jumphelpui;

    public GameObject Loading;
    public PoolManager Coinpool;

    public UrlType UrlSelection;

    /// <summary>
    /// Request flags set by ShowHelp and JumpHelp and consumed in LateUpdate.
    /// </summary>
    bool movhelp;
    bool jumhelp;
    /// <summary>
    /// Coin price of the SaveMe continue, deducted from the saved CoinsCollected balance.
    /// </summary>
    public int CoinsToContinue = 10;
    public Text CoinsToContinueText;
    public Animator playeranimator;
    public Transform target;

    private void Awake()
    {
        Loading.SetActive(false);

        
        
        // Leaves the main menu as the only visible panel, with the loading, help and settings
        // overlays hidden.
        DisableOnStart();
        movehelpUi.SetActive(false);
        jumphelpui.SetActive(false);
        Settingsmenu.SetActive(false);
    }

    private void OnEnable()
    {
        ButtonScript.buttonDown += buttonDown;
        // Throws if no object tagged anim exists, since FindGameObjectWithTag then returns null.
        playeranimator = GameObject.FindGameObjectWithTag("anim").GetComponent<Animator>();

        GameEvents.OnGameStart += OnGameStart;
        GameEvents.OnGameOver += OnGameOver;
        GameEvents.OnGameRestart += OnGameRestart;
        GameEvents.HomeButtonPressed += HomeButtonPressed;
        GameEvents.OnPlayerRespawn += OnPlayerRespawn;

        // If several pools have CoinUI in their name, the last one found wins; if none match, the
        // inspector-assigned pool is kept.
        foreach (var item in FindObjectsOfType<PoolManager>())
        {
            if (item.name.Contains("CoinUI"))
            {
                Coinpool = item;
            }
        }
    }
    private void OnDisable()
    {
        ButtonScript.buttonDown -= buttonDown;
        GameEvents.OnGameStart -= OnGameStart;
        GameEvents.OnGameOver -= OnGameOver;
        GameEvents.OnGameRestart -= OnGameRestart;
        GameEvents.HomeButtonPressed -= HomeButtonPressed;
        GameEvents.OnPlayerRespawn -= OnPlayerRespawn;

       

    }
    /// <summary>
    /// Returns to plain gameplay: every panel but the HUD is hidden, including any help overlay
    /// still showing.
    /// </summary>
    private void OnPlayerRespawn(object obj, EventArgs args)
    {
        GameOverMenu.SetActive(false);
        MainMenu.SetActive(false);
        Hud.SetActive(true);
        PauseMenu.SetActive(false);
        ExitMenu.SetActive(false);
        jumphelpui.SetActive(false);
        movehelpUi.SetActive(false);
        
        
    }
    private void OnGameStart(object obj, EventArgs args)
    {
        Hud.SetActive(true);
        
    }

    // Use this for initialization
    void Start() {
      playercontroller = FindObjectOfType<PlayerControl>();
    }

    // Update is called once per frame
    void LateUpdate()
    {


        // Coins are read straight from PlayerPrefs, so a SaveMe spend shows up on the next frame;
        // RoundToInt rounds halves to even, so 12.5 shows 12 and 13.5 shows 14.
        CoinsCollected.text = PlayerPrefs.GetInt("CoinsCollected").ToString();
        Distance.text =  Mathf.RoundToInt(GameManager.CurrentDistanceOfTravel).ToString();


        // StartCoroutine runs the helper up to its first yield at once, and the helper clears its
        // flag there, so each request starts exactly one coroutine.
        if (movhelp)
        {
            StartCoroutine(MoveHelper());
        }
        if (jumhelp)
        {
            StartCoroutine(JumpHelper());
        }
    }

    IEnumerator MoveHelper()
    {
        movhelp = false;
        // Each overlay shown adds one to the saved FirstTime count.
        PlayerPrefs.SetInt("FirstTime", PlayerPrefs.GetInt("FirstTime") + 1);
        movehelpUi.SetActive(true);

        // WaitForSeconds uses scaled time, so while paused with timeScale 0 the overlay stays on
        // screen.
        yield return new WaitForSeconds(3);
        movehelpUi.SetActive(false);

        yield return null;
    }

    IEnumerator JumpHelper()
    {
        jumhelp = false;
        PlayerPrefs.SetInt("FirstTime", PlayerPrefs.GetInt("FirstTime") + 1);
        jumphelpui.SetActive(true);
        yield return new WaitForSeconds(2);
        jumphelpui.SetActive(false);

        yield return null;
    }

    public void ShowHelp()
    {
        movhelp = true;
    }
    public void JumpHelp()
    {
        jumhelp = true;
    }

    void DisableOnStart()
    {
        MainMenu.SetActive(true);
        Hud.SetActive(false);
        PauseMenu.SetActive(false);
        GameOverMenu.SetActive(false);
        ExitMenu.SetActive(false);
    }
    void OnGameOver(object obj, EventArgs args)
    {
        Hud.SetActive(false);
        GameOverMenu.SetActive(true);
    }

    void HomeButtonPressed(object obj, EventArgs args)
    {
        
        // The Loading scene clears every GameEvents delegate and loads GamePlay again, so this is
        // a full reset rather than a panel switch.
        SceneManager.LoadScene("Loading");
     

    }

    void OnGameRestart(object obj, EventArgs args)
    {
        // Starting from 0, the first and second restarts only increment count; the third shows
        // interstitial 2 and resets it to 0, so the ad repeats every three restarts.
        count++;
        if (count == 3)
        {
            ConsoliAds.Instance.ShowInterstitial(2);
             count = 0;
        }
       
       
       
        MainMenu.SetActive(false);
        Settingsmenu.SetActive(false);
        Hud.SetActive(true);
        PauseMenu.SetActive(false);
        GameOverMenu.SetActive(false);
        ExitMenu.SetActive(false);

    }
    public void ContinueButton()
    {
    }

    public enum UrlType
    {
        Google,
        Samsung,
        Amazon,
        Yandex

    }
    public void createcoin(Transform pos)
    {
       
    }
    void buttonDown(object obj, EventArgs args)
    {
        // The sender's string form selects the action; unknown names fall to default and do
        // nothing.
        switch (obj.ToString())
        {
            case "Play":
                Time.timeScale = 1;
                MainMenu.SetActive(false);
                // Invoking the delegate also runs this script's OnGameStart, which turns the HUD
                // on.
                GameEvents.OnGameStart(null, null);
                break;
            case "Settings":
                MainMenu.SetActive(false);
                Settingsmenu.SetActive(true);
                break;
            case "Exit":
                MainMenu.SetActive(false);
                ExitMenu.SetActive(true);
                break;
            case "Yes":
                Application.Quit();
                break;
            case "No":

                MainMenu.SetActive(true);
                ExitMenu.SetActive(false);
                break;
            case "SettingBack":
                MainMenu.SetActive(true);
                Settingsmenu.SetActive(false);
                break;
            case "Home":
                GameEvents.HomeButtonPressed(null, null);
                break;
            case "Resume":
                Time.timeScale = 1;
                Hud.SetActive(true);
                PauseMenu.SetActive(false);
                break;
            case "Retry":
                Time.timeScale = 1;

                // The animator is turned back on before the restart event is raised, and
                // OnGameRestart then restores the HUD.
                playeranimator.enabled = true;
                GameEvents.OnGameRestart(null, null);
                break;
            case "Pause":
                // timeScale 0 freezes scaled time until Resume, Retry or Play sets it back to 1.
                Time.timeScale = 0;
                Hud.SetActive(false);
                PauseMenu.SetActive(true);
                break;
            case "SaveMe":
                // Only a balance at or above CoinsToContinue buys a continue: with 25 coins and a
                // price of 10, 15 remain; with 9, nothing happens and the game-over menu stays.
                if (PlayerPrefs.GetInt("CoinsCollected") >= CoinsToContinue)
                {


                    GameOverMenu.SetActive(false);
                    Loading.SetActive(true);
                    PlayerPrefs.SetInt("CoinsCollected", PlayerPrefs.GetInt("CoinsCollected") - CoinsToContinue);

                    playeranimator.enabled = true;
                   
                    // The player is moved to its checkpoint while the loading panel covers the
                    // screen.
                    FindObjectOfType<PlayerControl>().transform.position = FindObjectOfType<PlayerControl>().CheckPoint.position;
                    // Play is called by name after three seconds of scaled time.
                    Invoke("Play", 3);



                }
                else
                {

                }
                break;
            case "MoreGames":


                // Each UrlType opens one store link; apart from Google, the link is built from
                // Application.identifier.
                if (UrlSelection == UrlType.Google)
                {
                    Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID&hl=en");
                }
                if (UrlSelection == UrlType.Samsung)
                {
                    Application.OpenURL("samsungapps://ProductDetail/" + Application.identifier);
                }
                if (UrlSelection == UrlType.Amazon)
                {
                    Application.OpenURL("amzn://apps/android?" + Application.identifier);
                }
                if (UrlSelection == UrlType.Yandex)
                {
                    Application.OpenURL("yastore://details?" + Application.identifier);
                }
                break;
            default:

                break;
        }
    }

    /// <summary>
    /// Relies on the PlayerControl cached in Start; raising OnPlayerRespawn runs this script's
    /// handler, which restores the HUD before the respawn particle plays.
    /// </summary>
    public void Play()
    {



        GameEvents.OnPlayerRespawn(null, null);
        Loading.SetActive(false);
        playercontroller.RespanParticle.Play();
    }



}
