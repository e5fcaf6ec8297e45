/*
 * Plays two games in the scene Example builds, steering dots onto matching or other halves and
 * checking the score texts, the game-over state, the shown effect and the stored counters. Static
 * state carries over between rounds: with a stored best of 1, round one is expected as a new best
 * and round two as only a tie at 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    // Plays till the dot meets halves of its own tag, or another, and checks the effect shown.
    static void Meet(bool ownTag)
    {
        Transform dot = DotsSpawn.Instance.transform.GetChild(2).GetChild(0);
        Example.halves[0].gameObject.tag = Example.halves[1].gameObject.tag = ownTag ? dot.tag : "Other";
        // Stops once the dot is detached from its container, as Destroy does, or after 100 frames.
        for (int frame = 0; frame < 100 && dot.parent != null; frame++)
        {
            Example.Frame(false);
        }
        var effects = GameController.Instance.VFXObj.transform.Cast<Transform>();
        // Single requires exactly one active effect and throws on none or several.
        Assert.Equal(ownTag ? dot.tag : "Fail", effects.Single(fx => fx.gameObject.activeSelf).tag);
    }

    [Fact]
    public void GamesEndOnAMissKeepTheBestAndEscapeReloads()
    {
        PlayerPrefs.SetInt("DHScore", 1);
        int plays = PlayerPrefs.GetInt("TGames", 0);
        Example.Main(new[] { "0" });
        foreach (string best in new[] { "New Best Score : 2", "Score : 2" })
        {
            GameController game = GameController.Instance;
            game.StartGame();
            Assert.Equal("0", game.scoreText.text);
            Meet(true);
            Meet(true);
            Meet(false);
            Assert.Equal("2", game.scoreText.text);
            Assert.True(game.gameOverPanel.activeSelf);
            Assert.False(game.mainCircle.activeSelf);
            Assert.Equal(best, game.mScoreText.text);
            Assert.Equal("High Score : 2", game.hScoreText.text);
            Assert.Equal(++plays, PlayerPrefs.GetInt("TGames", 0));
            Example.Frame(true);
        }
    }
}
