// Plays the host's part, as Unity and the game's scene files would. It registers the
// build list 0 "Loading" and 1 "GamePlay", loads scene 0, runs frames at 60 a second and reads
// commands from standard input: click NAME, key KEY, wait SECONDS, collide A B, show NAME.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    public static void Main()
    {
        Start();
        Console.WriteLine(View());
        string line;
        // Stops when the game calls Application.Quit, which sets Host.quit, or when standard input
        // ends.
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
    }

    /// <summary>Boots the player and runs frames until GamePlay has loaded and run its first frame.</summary>
    public static void Start()
    {
        // The tuple order is the build index: 0 is Loading and 1 is GamePlay.
        Host.Boot(("Loading", () => new GameObject("Loading").AddComponent<loading>()), ("GamePlay", GamePlay));
        // Never returns if the Loading scene never makes GamePlay active.
        while (SceneManager.GetActiveScene().name != "GamePlay")
        {
            Host.Frame();
        }
        Host.Frame();
    }

    /// <summary>Carries out one command; an action is followed by one frame. Returns what the player sees.</summary>
    public static string Command(string line)
    {
        // Runs of spaces give no empty words. A blank line leaves no first word and falls to the
        // default case.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string name = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            case "click":
                // Only buttons on active objects are found, so a button in a closed panel cannot
                // be clicked. Of several active buttons with one name, the first found wins.
                Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name);
                if (button == null) return "no active button " + name;
                // Calls every listener in the order it was added, with no frame between them.
                button.onClick.Invoke();
                break;
            case "key":
                // The match is case-sensitive, and a plain number also parses.
                if (!Enum.TryParse(name, out KeyCode key)) return "no key " + name;
                Host.Press(key);
                break;
            // wait 1 runs 59 frames here and the 60th below. wait 0 or a negative number still
            // runs one frame.
            case "wait":
                // Invariant culture, so a decimal point parses whatever the system locale.
                if (!float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) return "no number " + name;
                // All but the last frame; the last runs below, as after every action.
                for (int frame = 1; frame < Math.Round(seconds * 60) && !Host.quit; frame++)
                {
                    Host.Frame();
                }
                break;
            case "collide":
                GameObject first = Find(name), second = Find(words.Length > 2 ? words[2] : "");
                // Only the second object needs a collider.
                if (first == null || second?.GetComponent<Collider>() == null) return "collide needs an object and one with a collider";
                Host.Collide(first, second);
                break;
            // Reads the state without running a frame.
            case "show":
                GameObject shown = Find(name);
                if (shown == null) return "no object " + name;
                return $"{name}: {(shown.activeInHierarchy ? "active" : "inactive")}, position {shown.transform.position}, angles {shown.transform.localEulerAngles}";
            default:
                return "unknown command: " + line;
        }
        // Every action is followed by one frame, so the view shows the game one step after it.
        Host.Frame();
        return View();
    }

    /// <summary>An object of that name in the loaded scene, an active one first.</summary>
    public static GameObject Find(string name) =>
        Host.objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();

    /// <summary>The active panels, vehicle, buttons and texts, and the saved prefs.</summary>
    static string View()
    {
        // Lists the direct children of any object whose parent has that name.
        string Active(string parent) => string.Join(", ", Host.objects.Where(o => o.activeInHierarchy && o.transform.parent?.name == parent).Select(o => o.name));
        return "scene " + SceneManager.GetActiveScene().name
            + "\npanels: " + Active("Canvas")
            + "\nvehicle: " + Active("Vehicles")
            + "\nbuttons: " + string.Join(", ", Object.FindObjectsOfType<Button>().Select(b => b.name))
            + string.Concat(Object.FindObjectsOfType<Text>().Select(t => $"\n{t.name}: {t.text}"))
            + "\nprefs: " + (File.Exists("PlayerPrefs.txt") ? string.Join(" ", File.ReadAllLines("PlayerPrefs.txt")) : "");
    }

    /// <summary>The GamePlay scene: what its scene file holds and assigns.</summary>
    static void GamePlay()
    {
        GameObject canvas = Make("Canvas");
        GameObject mainMenu = Make("MainMenu", canvas), settings = Make("Settingsmenu", canvas), hud = Make("Hud", canvas);
        GameObject pause = Make("PauseMenu", canvas), gameOver = Make("GameOverMenu", canvas), exit = Make("ExitMenu", canvas);
        // Both start inactive.
        GameObject buyWindow = Make("BuyWindow", canvas, false), notEnoughCoins = Make("NotEnoughCoins", canvas, false);

        GameObject shop = Make("Shop");
        InApp inApp = shop.AddComponent<InApp>();
        OnEnable ads = shop.AddComponent<OnEnable>();
        GameObject vehicles = Make("Vehicles");
        // Vehicles are named "1" to "10". Only "10" starts active, which matches selectedCarIndex
        // 9.
        inApp.selectableVehicles = Enumerable.Range(1, 10).Select(i => Make("" + i, vehicles, i == 10)).ToArray();
        inApp.selectedCarIndex = 9;
        inApp.PSText = Make("SavedCoins", mainMenu).AddComponent<Text>();
        inApp.priceText = Make("Price", mainMenu).AddComponent<Text>();
        // Two listeners: inApp.Play runs before ads.PlayGmae.
        inApp.Playbtn = GameButton("Play", mainMenu, inApp.Play, ads.PlayGmae);
        inApp.Buybtn = MakeButton("Buy", mainMenu, inApp.BuyItem);
        inApp.BuyWindow = buyWindow;
        inApp.NotEnoughCoins = notEnoughCoins;
        MakeButton("Next", mainMenu, () => inApp.Spawn(true));
        MakeButton("Back", mainMenu, () => inApp.Spawn(false));
        MakeButton("BuyNow", buyWindow, inApp.BuyNow);
        MakeButton("BuyLater", buyWindow, inApp.BuyLater);
        // Shares its name with the BuyWindow button, so a click reaches the first active one.
        MakeButton("BuyLater", notEnoughCoins, inApp.BuyLater);

        GameButton("Settings", mainMenu);
        GameButton("Exit", mainMenu);
        GameButton("MoreGames", mainMenu);
        GameButton("SettingBack", settings);
        GameButton("Yes", exit);
        GameButton("No", exit);
        GameButton("Pause", hud);
        GameButton("Resume", pause);
        GameButton("SaveMe", gameOver);
        // Retry and Home exist in both menus, so a click reaches whichever one is active.
        foreach (GameObject menu in new[] { pause, gameOver })
        {
            GameButton("Retry", menu, ads.Retry);
            GameButton("Home", menu);
        }

        InGameUIScript ui = Make("UI").AddComponent<InGameUIScript>();
        foreach (var (field, value) in new (string, object)[] { ("MainMenu", mainMenu), ("Settingsmenu", settings), ("Hud", hud),
            ("PauseMenu", pause), ("GameOverMenu", gameOver), ("ExitMenu", exit),
            ("CoinsCollected", Make("Coins", hud).AddComponent<Text>()), ("Distance", Make("Distance", hud).AddComponent<Text>()) })
        {
            // These fields are non-public, so they are set by reflection. A name the class lacks
            // makes GetField return null, and this line throws.
            typeof(InGameUIScript).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ui, value);
        }
        ui.Loading = Make("Loading", canvas);
        ui.movehelpUi = Make("MoveHelp", canvas);
        ui.jumphelpui = Make("JumpHelp", canvas);
        ui.MusicSlider = Make("Music", settings).AddComponent<Slider>();
        ui.SFXSlider = Make("SFX", settings).AddComponent<Slider>();
        Make("CoinUI").AddComponent<PoolManager>();

        GameObject player = Make("Player");
        PlayerControl runner = player.AddComponent<PlayerControl>();
        runner.control = player.AddComponent<CharacterController>();
        runner.PlayerSpeed = 10;
        GameObject model = Make("Model", player);
        model.tag = "anim";
        model.AddComponent<Animator>();
        // The checkpoint sits at z 20, where a revive puts the player.
        runner.CheckPoint = Make("CheckPoint", null, true, new Vector3(0, 0, 20)).transform;
        runner.RespanParticle = Make("RespawnParticle", player).AddComponent<ParticleSystem>();
        // The tag and collider let "collide Player Obstacle" end a run.
        GameObject obstacle = Make("Obstacle", null, true, new Vector3(0, 0, 40));
        obstacle.tag = "Obstacle";
        obstacle.AddComponent<Collider>();

        Make("Mover", null, true, new Vector3(5, 0, 0)).AddComponent<test>();
        GameObject glass = Make("Glass", null, true, new Vector3(5, 0, 10));
        glass.AddComponent<Glass>();
        glass.AddComponent<Collider>();
        TrignometricMovement platform = Make("Platform", null, true, new Vector3(-5, 1, 0)).AddComponent<TrignometricMovement>();
        platform.Distance = new Vector3(2, 1, 0);
        platform.MovementFrequency = new Vector3(1, 2, 0);
        TrignometricRotation fan = Make("Fan").AddComponent<TrignometricRotation>();
        fan.AngleLimit = new Vector3(0, 30, 15);
        fan.RotationFrequency = new Vector3(0, 1, 2);
        GameObject keys = Make("Keys");
        keys.AddComponent<takeScreenShot>();
        keys.AddComponent<KeyWatcher>();
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true, Vector3 position = default)
    {
        var made = new GameObject(name);
        made.transform.parent = parent?.transform;
        // Set after the parent, so the position is relative to it.
        made.transform.localPosition = position;
        // Deactivated last, after the object is listed and parented.
        made.SetActive(active);
        return made;
    }

    static GameObject MakeButton(string name, GameObject parent, params UnityAction[] calls)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        foreach (UnityAction call in calls)
        {
            button.onClick.AddListener(call);
        }
        return button.gameObject;
    }

    /// <summary>A button that also carries ButtonScript, which InGameUIScript handles by name.</summary>
    static GameObject GameButton(string name, GameObject parent, params UnityAction[] calls)
    {
        GameObject button = MakeButton(name, parent, calls);
        button.AddComponent<ButtonScript>();
        return button;
    }
}
