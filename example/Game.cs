/*
 * Runs the ball game without Unity's editor. Begin resets the engine, picks the platform and
 * activity from the channel, builds scene 0 through BuildLevel, adds an SDKManager and runs the
 * first frame. Press turns one typed line into one call on the scene's game manager, the SDK or
 * the engine, then runs a frame. Show reads the same objects back as text. Manager and Sdk search
 * the scene on every access, so they find whatever the latest scene load built. Begin must run
 * before Press or Show, because both need a built scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity's part: builds the scene as its inspector sets it, runs frames, and turns typed lines into presses.
/// </summary>
public static class Game
{
    /// <summary>
    /// Seconds that each frame adds to the engine clock; "wait" divides its argument by this.
    /// </summary>
    public const float Step = 0.1f;

    public static GameManagerLANNONOR Manager => UnityEngine.Object.FindObjectOfType<GameManagerLANNONOR>();
    public static SDKManager Sdk => UnityEngine.Object.FindObjectOfType<SDKManager>();
    /// <summary>
    /// Renderer made by the latest "spawn"; Show leaves it out until one exists.
    /// </summary>
    public static MeshRenderer spawned;

    /// <summary>
    /// A new run: as an Android device whose activity reports the channel, or as a desktop without one.
    /// </summary>
    public static void Begin(string channel)
    {
        // Clears the previous run's objects, timers and held keys, so nothing carries into the new
        // run.
        Engine.Reset();
        // A null channel plays as a desktop with no activity; any other value plays as Android,
        // with an activity that answers that channel.
        Application.platform = channel == null ? RuntimePlatform.LinuxPlayer : RuntimePlatform.Android;
        UnityPlayerActivity.current = channel == null ? null : new UnityPlayerActivity(channel);
        // Must be set before LoadScene, because LoadScene calls it to build the scene's objects.
        Engine.sceneBuilder = BuildLevel;
        SceneManager.LoadScene(0);

        // Created after LoadScene, so that load's cleanup does not remove it.
        SDKManager sdk = new GameObject("SDK").AddComponent<SDKManager>();
        sdk.m_SDKType = SDKType.AD;
        sdk.UpdateToQuit = true;
        sdk.isShowBannerTen = true;
        sdk.isDebugLog = true;
        // This first frame runs Awake on every new behaviour, then Start on each.
        Engine.Frame(Step);
    }

    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// A root object with count children, each with a MeshRenderer using material "plain"; for
    /// example, Balls("Balls", 3) gives Ball 0 to Ball 2.
    /// </summary>
    static Transform Balls(string name, int count)
    {
        Transform parent = Make(name, null).transform;
        for (int i = 0; i < count; i++)
        {
            Make("Ball " + i, parent).AddComponent<MeshRenderer>().material = new Material("plain");
        }
        return parent;
    }

    /// <summary>
    /// index is not read, so every scene index, including one reached by "next", builds this same
    /// level.
    /// </summary>
    static void BuildLevel(int index)
    {
        Make("Canvas", null).AddComponent<ManageCanvas>();
        GameManagerLANNONOR gm = Make("GameManager", null).AddComponent<GameManagerLANNONOR>();
        gm.ballParent = Balls("Balls", 3).gameObject;
        gm.ballEmptyParent = Balls("EmptyBalls", 2).gameObject;
        gm.materialsBall = new[] { new Material("random 0"), new Material("random 1"), new Material("random 2") };
        gm.unLockImg = new Sprite("locked");
        gm.winPanel = Make("winPanel", null, false);
        gm.losePanel = Make("losePanel", null, false);
        gm.showHint = Make("showHint", null, false);
        gm.ballPanel = Make("ballPanel", null);
        gm.useFreePanel = Make("useFreePanel", null);
        gm.coinsText = Make("coinsText", gm.ballPanel.transform).AddComponent<Text>();
        gm.showBall = Make("showBall", gm.useFreePanel.transform).AddComponent<Image>();

        // Sprites, materials and toggles share one index from 0 to 26.
        gm.imgGroup = new Sprite[27];
        gm.materialArr = new Material[27];
        gm.toggleGroup = new Toggle[27];
        for (int i = 0; i < 27; i++)
        {
            // A copy per pass: a lambda that captured i would see 27 once the loop ended.
            int n = i;
            gm.imgGroup[i] = new Sprite("picture " + i);
            gm.materialArr[i] = new Material("ball " + i);
            Toggle toggle = Make("Toggle " + i, gm.ballPanel.transform).AddComponent<Toggle>();
            Transform background = Make("Background", toggle.transform).transform;
            background.gameObject.AddComponent<Image>();
            Make("Image", background).AddComponent<Image>();
            // Fires on every change, off as well as on, so turning a toggle off also calls
            // toggleClick with its index.
            toggle.onValueChanged += isOn => gm.toggleClick(n);
            gm.toggleGroup[i] = toggle;
        }
    }

    /// <summary>
    /// One typed line; a frame runs after it.
    /// </summary>
    public static void Press(string line)
    {
        // Splits into at most a command and the rest; an empty line gives no words and falls to
        // default.
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : "";
        GameManagerLANNONOR gm = Manager;
        switch (words.Length > 0 ? words[0] : "")
        {
            case "toggle":
                // The scene's ToggleGroup: the others go off, then this one on; a locked one takes no click.
                Toggle pressed = gm.toggleGroup[int.Parse(arg)];
                if (!pressed.interactable)
                    break;
                // The others go off first, so their toggleClick calls run before the pressed
                // one's; a toggle that is already on fires nothing, because the setter returns
                // when the value is unchanged.
                foreach (Toggle toggle in gm.toggleGroup.Where(t => t != pressed))
                    toggle.isOn = false;
                pressed.isOn = true;
                break;
            case "buy": gm.coinsBuy(); break;
            case "win": gm.winFun(); break;
            case "lose": gm.loseFun(); break;
            case "next": gm.continueFun(); break;
            case "restart": gm.restartFun(); break;
            case "ad": gm.showADs(arg); break;
            // Does nothing when no object has that name.
            case "adclick": UnityPlayerActivity.UnitySendMessage("SDKManager", "onAdClick", arg); break;
            case "spawn":
                // Each spawn adds another root object; only the latest is kept in spawned.
                spawned = Make("Spawned ball", null).AddComponent<MeshRenderer>();
                spawned.materials = gm.selectBall();
                break;
            case "empty": gm.selectBallByEmpty(); break;
            case "return": gm.returnBtn(); break;
            case "wait":
                // The last of its frames is the one that runs after every press.
                for (int i = (int)Math.Round(float.Parse(arg) / Step); i > 1; i--)
                    Engine.Frame(Step);
                break;
            // The key counts as down only in the frame that runs at the end of this press.
            case "esc": Engine.PressKey(KeyCode.Escape); break;
            case "interstitial": Sdk.ShowAdvertising40(); break;
            default:
                Console.WriteLine("unknown: " + line);
                break;
        }
        // Runs even after an unknown line.
        Engine.Frame(Step);
    }

    /// <summary>
    /// Material names of the direct children, in child order.
    /// </summary>
    public static string Materials(GameObject parent)
    {
        return string.Join(", ", Enumerable.Range(0, parent.transform.childCount)
            .Select(i => parent.transform.GetChild(i).GetComponent<MeshRenderer>().material.name));
    }

    /// <summary>
    /// What a player would see.
    /// </summary>
    public static string Show()
    {
        GameManagerLANNONOR gm = Manager;
        // For example, toggle 3 that is locked and on shows as "3x*".
        string toggles = string.Join(" ", gm.toggleGroup.Select((t, i) => i + (t.interactable ? "" : "x") + (t.isOn ? "*" : "")));
        // Lists only active panels, in this fixed order.
        string panels = string.Join(", ", new[] { gm.winPanel, gm.losePanel, gm.ballPanel, gm.showHint, gm.useFreePanel }
            .Where(p => p.activeSelf).Select(p => p.name));
        return "scene " + SceneManager.GetActiveScene().buildIndex + " | coins " + gm.coinsText.text
            + " | selected ball " + Sdk.currentSelectBall + " | free ball " + gm.showBall.sprite.name + "\n"
            + "toggles (x locked, * on): " + toggles + "\n"
            + "balls: " + Materials(gm.ballParent) + " | empty balls: " + Materials(gm.ballEmptyParent)
            + (spawned ? " | spawned ball: " + spawned.material.name : "") + "\n"
            + "open panels: " + panels;
    }
}
