using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;

// SDKManager's statics (Hide, cps, rewardADS) keep their values for the whole process, as in the game:
// the collections run one at a time, by name, from an Android channel without cps to a cps one to a desktop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ByName", "Tests")]

public class ByName : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
    {
        // Ordinal order lets the number prefixes of the names set the run order.
        return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
    }
}

static class Play
{
    // A new run of the example's scene on this saved progress.
    public static GameManagerLANNONOR Begin(string channel, params (string key, int value)[] saved)
    {
        // Each run starts from only the given keys, as prefs outlive a single test.
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in saved)
            PlayerPrefs.SetInt(key, value);
        Game.Begin(channel);
        return Game.Manager;
    }

    public static List<string> Calls => UnityPlayerActivity.current.calls;

    /// <summary>
    /// Only balls 1 to 26 are checked; a ball counts as unlocked when its toggle is interactable.
    /// </summary>
    public static int[] Unlocked(GameManagerLANNONOR gm) => Enumerable.Range(1, 26).Where(i => gm.toggleGroup[i].interactable).ToArray();

    public static Image Picture(Toggle toggle) => toggle.transform.Find("Background/Image").GetComponent<Image>();

    public static Color Background(Toggle toggle) => toggle.transform.Find("Background").GetComponent<Image>().color;

    public static int Quits(Action play)
    {
        int quits = 0;
        Action quit = () => quits++;
        Application.quitting += quit;
        play();
        // Removed so later quits are not counted here.
        Application.quitting -= quit;
        return quits;
    }
}
