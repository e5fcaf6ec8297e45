/*
 * Keeps the run's score and switches the UI between playing and game over, exposed through a
 * static instance that the dot and spawner scripts call. StartGame shows the score and spawns the
 * first dot. A matching dot calls AddScore, and a mismatch calls GameOver, which hides the main
 * circle, shows the panel and updates stored totals. Escape reloads the scene, which resets every
 * value.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour 
{
    public bool isGameStarted;
    private static GameController m_Instance;
    public GameObject gameOverPanel;
    public GameObject SpawnPoint;
    public GameObject mainCircle;
    public GameObject UIButtons;
    public GameObject VFXObj;

    public Text tapToStartText;
    public Text scoreText;
    public Text gameOvertext;
    public Text mScoreText, hScoreText;

    /// <summary>
    /// Only the field initializer sets this, so it goes back to 0 only when the scene reloads.
    /// </summary>
    int mScore = 0;

    GameController() { m_Instance = this; }

    public static GameController Instance
    {
        get { return m_Instance; }
    }

    public void StartGame() 
    {
        isGameStarted = true;
        tapToStartText.enabled = false;
        gameOvertext.enabled = false;
        scoreText.enabled = true;
        scoreText.text = mScore.ToString();
        DotsSpawn.Instance.SpawnDots();
	}

    public void AddScore()
    {
        mScore += 1;
        scoreText.text = mScore.ToString();
    }

    public void GameOver()
    {
        gameOverPanel.SetActive(true);
        // Triggers the failure effect by message with the "Fail" key.
        VFXObj.SendMessage("SetFx", "Fail");
        mainCircle.SetActive(false);
        tapToStartText.enabled = false;
        scoreText.enabled = false;
        gameOvertext.enabled = true;
        // The texts are filled before they are enabled below.
        SetGUI();
        mScoreText.enabled = true;
        hScoreText.enabled = true;
    }

    void SetGUI()
    {
        int mPScore = PlayerPrefs.GetInt("DHScore", 0);
        // Each game over adds one to the stored play count. For example, 4 stored plays become 5.
        int mPlays = PlayerPrefs.GetInt("TGames", 0) + 1;
        PlayerPrefs.SetInt("TGames", mPlays);
        // The comparison is strict, so a score of 7 against a stored best of 7 shows the plain
        // score and keeps the old record.
        if (mScore > mPScore)
        {
            PlayerPrefs.SetInt("DHScore", mScore);
            mScoreText.text = "New Best Score : " + mScore;
            hScoreText.text = "High Score : " + mScore;
        }
        else 
        {
            mScoreText.text = "Score : " + mScore;
            hScoreText.text = "High Score : " + mPScore;
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
