// The program's start: it does the engine's part for the scripts in src/.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Colliders on the Red and Blue children of mainCircle, in that order; Frame passes index 0 to
    /// dots above y = 0 and index 1 to the rest.
    /// </summary>
    public static Collider2D[] halves;

    /// <summary>
    /// Builds the scene once, then plays as many games as the first argument says (1 if none, none
    /// for "0"), each until the game-over panel shows, printing both score texts and sending one
    /// Escape frame.
    /// </summary>
    public static void Main(string[] args)
    {
        // Must be set first: LoadLevel calls it directly and at once.
        Application.levelBuilder = BuildScene;
        Application.LoadLevel(0);
        for (int games = args.Length > 0 ? int.Parse(args[0]) : 1; games > 0; games--)
        {
            GameController game = GameController.Instance;
            game.StartGame();
            while (!game.gameOverPanel.activeSelf)
            {
                Frame(false);
            }
            Console.WriteLine(game.mScoreText.text + ", " + game.hScoreText.text);
            Frame(true);
        }
    }

    static void BuildScene(int level)
    {
        GameController game = new GameObject().AddComponent<GameController>();
        game.gameOverPanel = new GameObject();
        game.gameOverPanel.SetActive(false);
        game.mainCircle = new GameObject();
        halves = new[] { "Red", "Blue" }.Select(tag => Child(game.mainCircle, tag).AddComponent<Collider2D>()).ToArray();
        game.VFXObj = new GameObject();
        game.VFXObj.AddComponent<VFXSFXManager>();
        Array.ForEach(new[] { "Red", "Blue", "Fail" }, fx => Child(game.VFXObj, fx));
        game.tapToStartText = new Text();
        game.scoreText = new Text();
        game.gameOvertext = new Text();
        game.mScoreText = new Text();
        game.hScoreText = new Text();

        DotsSpawn spawn = new GameObject().AddComponent<DotsSpawn>();
        // Order matters: the children sit at y = 3, y = -3 and the origin, and Frame reads dots
        // from the third, index 2.
        Child(spawn.gameObject, null).transform.position.y = 3;
        Child(spawn.gameObject, null).transform.position.y = -3;
        Child(spawn.gameObject, null);
        spawn.dots = new[] { Child(null, "Red"), Child(null, "Blue") };
        Array.ForEach(spawn.dots, dot => dot.AddComponent<DotsMover>());
        spawn.gameObject.SendMessage("Start");
    }

    public static void Frame(bool escape)
    {
        Input.down = escape ? KeyCode.Escape : KeyCode.None;
        GameController.Instance.gameObject.SendMessage("Update");
        // ToArray takes a snapshot, so a dot that leaves this child list mid-loop (the stub's
        // Destroy does this) doesn't alter the list being enumerated.
        foreach (Transform dot in DotsSpawn.Instance.transform.GetChild(2).Cast<Transform>().ToArray())
        {
            dot.gameObject.SendMessage("Update");
            if (Math.Abs(dot.position.y) < 0.5f)
            {
                // Tests the position after Update: y = 0.3 hits halves[0], y = 0 or -0.2 hits
                // halves[1], y = 0.5 hits nothing.
                dot.gameObject.SendMessage("OnTriggerEnter2D", halves[dot.position.y > 0 ? 0 : 1]);
            }
        }
    }

    static GameObject Child(GameObject parent, string tag)
    {
        var child = new GameObject { tag = tag };
        child.transform.parent = parent?.transform;
        return child;
    }
}
