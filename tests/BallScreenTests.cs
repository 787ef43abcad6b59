/*
 * Checks the ball screen of GameManagerLANNONOR against saved progress in PlayerPrefs:
 * playerCoins, _ballN for each unlocked ball N from 1 to 26, and currentSelectBall. Play.Begin
 * writes the given pairs before Game.Begin, so the scene starts from them, and Play.Unlocked,
 * Play.Picture and Play.Background read each toggle's lock state, picture and background colour.
 * Ball 0 is the random one, whose balls wear materials named "random…", while ball N dresses them
 * in "ball N".
 */
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("1 Android, oppo")]
public class BallScreenTests
{
    [Fact]
    public void FreshStartSelectsBallZeroAndLocksTheRest()
    {
        // With nothing saved, ball 0 is selected and no other ball is unlocked.
        var gm = Play.Begin("oppo");

        Assert.Equal("0", gm.coinsText.text);
        Assert.True(gm.toggleGroup[0].isOn);
        Assert.Contains(gm.showBall.sprite, gm.imgGroup.Skip(1));
        // Ball 0 leaves the balls in random materials.
        Assert.All(Game.Materials(gm.ballParent).Split(", "), m => Assert.StartsWith("random", m));
        foreach (var toggle in gm.toggleGroup.Skip(1))
        {
            Assert.False(toggle.interactable);
            Assert.Equal(Color.gray, Play.Background(toggle));
            Assert.Same(gm.unLockImg, Play.Picture(toggle).sprite);
        }
    }

    [Fact]
    public void StartsFromSavedCoinsAndBalls()
    {
        // Saved coins, one unlocked ball and its selection all show at the start.
        var gm = Play.Begin("oppo", ("playerCoins", 500), ("_ball3", 1), ("currentSelectBall", 3));

        Assert.Equal("500", gm.coinsText.text);
        Assert.True(gm.toggleGroup[3].isOn);
        Assert.Equal(new[] { 3 }, Play.Unlocked(gm));
        Assert.Same(gm.imgGroup[3], Play.Picture(gm.toggleGroup[3]).sprite);
        Assert.Equal("ball 3, ball 3, ball 3", Game.Materials(gm.ballParent));
    }

    [Fact]
    public void PickingABallDressesTheBallsAndIsSaved()
    {
        var gm = Play.Begin("oppo", ("_ball2", 1));

        Game.Press("toggle 2");
        Assert.Equal(2, PlayerPrefs.GetInt("currentSelectBall", -1));
        Assert.Equal("ball 2, ball 2, ball 2", Game.Materials(gm.ballParent));

        // Ball 5 is locked, so the saved selection stays at 2.
        Game.Press("toggle 5");
        Assert.Equal(2, PlayerPrefs.GetInt("currentSelectBall", -1));

        Game.Press("toggle 0");
        Assert.Equal(0, PlayerPrefs.GetInt("currentSelectBall", -1));
        Assert.All(Game.Materials(gm.ballParent).Split(", "), m => Assert.StartsWith("random", m));
    }

    [Fact]
    public void BuyingWith200CoinsUnlocksOneRandomBall()
    {
        // A purchase costs 200: 250 coins leave 50.
        var gm = Play.Begin("oppo", ("playerCoins", 250));

        Game.Press("buy");

        Assert.Equal("50", gm.coinsText.text);
        Assert.Equal(50, PlayerPrefs.GetInt("playerCoins", 0));
        // The purchase unlocks exactly one random locked ball and saves it, and that ball's toggle
        // shows its picture on a white background.
        int ball = Assert.Single(Play.Unlocked(gm));
        Assert.Equal(1, PlayerPrefs.GetInt("_ball" + ball, 0));
        Assert.Equal(Color.white, Play.Background(gm.toggleGroup[ball]));
        Assert.Same(gm.imgGroup[ball], Play.Picture(gm.toggleGroup[ball]).sprite);
        Assert.False(gm.showHint.activeSelf);
    }

    [Fact]
    public void BuyingWithTooFewCoinsOrNoLockedBallOpensTheHintAndChangesNothing()
    {
        // 199 coins are one short, so the hint opens and nothing is spent or unlocked.
        var gm = Play.Begin("oppo", ("playerCoins", 199));

        Game.Press("buy");

        Assert.True(gm.showHint.activeSelf);
        Assert.Equal("199", gm.coinsText.text);
        Assert.Equal(199, PlayerPrefs.GetInt("playerCoins", 0));
        Assert.Empty(Play.Unlocked(gm));

        // All 26 balls unlocked with exactly 200 coins also opens the hint and keeps the coins.
        gm = Play.Begin("oppo", Enumerable.Range(1, 26).Select(i => ("_ball" + i, 1)).Append(("playerCoins", 200)).ToArray());
        Game.Press("buy");

        Assert.True(gm.showHint.activeSelf);
        Assert.Equal(200, PlayerPrefs.GetInt("playerCoins", 0));
    }

    [Fact]
    public void WinningOpensThePanelAndAdds20Coins()
    {
        // A win adds 20 coins: 5 become 25, both shown and saved.
        var gm = Play.Begin("oppo", ("playerCoins", 5));

        Game.Press("win");

        Assert.True(gm.winPanel.activeSelf);
        Assert.Equal("25", gm.coinsText.text);
        Assert.Equal(25, PlayerPrefs.GetInt("playerCoins", 0));
    }

    [Fact]
    public void LosingOpensThePanel()
    {
        var gm = Play.Begin("oppo");

        Game.Press("lose");

        Assert.True(gm.losePanel.activeSelf);
        Assert.False(gm.winPanel.activeSelf);
    }

    [Fact]
    public void ContinueAndRestartStartTheBallScreenAgainFromSavedProgress()
    {
        var gm = Play.Begin("oppo", ("playerCoins", 200));
        var sdk = Game.Sdk;
        // 200 coins minus 200 for the ball, plus 20 for the win, leaves the 20 checked after each
        // reload.
        Game.Press("buy");
        int ball = Play.Unlocked(gm).Single();
        Game.Press("toggle " + ball);
        Game.Press("win");

        foreach (var (press, scene) in new[] { ("next", 1), ("restart", 1) })
        {
            // Both presses load build index 1 with a new manager but the same SDK manager, and the
            // new manager restores coins, selection and unlocks from PlayerPrefs.
            Game.Press(press);
            Assert.Equal(scene, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
            Assert.NotSame(gm, Game.Manager);
            gm = Game.Manager;
            Assert.Same(sdk, Game.Sdk);
            Assert.Equal("20", gm.coinsText.text);
            Assert.True(gm.toggleGroup[ball].isOn);
            Assert.Equal(new[] { ball }, Play.Unlocked(gm));
            Assert.False(gm.winPanel.activeSelf);
            Assert.Equal($"ball {ball}, ball {ball}, ball {ball}", Game.Materials(gm.ballParent));
        }
    }

    [Fact]
    public void BallsMadeLaterWearTheSelectedBall()
    {
        var gm = Play.Begin("oppo", ("_ball3", 1));
        Game.Press("toggle 3");

        // A ball made after the choice wears the selected ball's material alone; "empty" fills
        // ballEmptyParent with two balls that wear it too.
        Game.Press("spawn");
        Game.Press("empty");

        Assert.Equal("ball 3", Assert.Single(Game.spawned.materials).name);
        Assert.Equal("ball 3, ball 3", Game.Materials(gm.ballEmptyParent));
    }

    [Fact]
    public void ReturnClosesTheBallPanel()
    {
        var gm = Play.Begin("oppo");

        // Return only closes the ball panel.
        Game.Press("return");

        Assert.False(gm.ballPanel.activeSelf);
    }
}
