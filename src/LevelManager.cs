/*
 * Runs one arena match by picking a random environment, placing the player and camera for it,
 * playing a countdown and watching for the win. Awake chooses the arena and sets position before
 * any Start runs, and EnemyScript reads that flag to pick its waypoint tags. counter clears
 * gameplay when the countdown ends, which lets enemies start retargeting. Update handles the
 * Escape pause, the loading bar and the win check, while the button handlers restore timeScale and
 * reset the static ScoreManager totals before loading a scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public YOuwon won;
    public Text []playernametext;
    public GameObject point1, point2;
    public GameObject counter3, counter2, counter1, go;
    public GameObject counterpanel;
    [SerializeField]
    private GameObject Exitpanel;
    [SerializeField]
    private Text totallEnemy;
    [SerializeField]
    private Text loadtext;
    public GameObject Dumyyplayer;
    [SerializeField]
    private GameObject Dummycamera;
    public GameObject Camera;
    public GameObject Loadingscene;
    public static LevelManager _instance;
    public Image Loading;
    [SerializeField]
    private int Enemylenght;
    [SerializeField]
    private GameObject Winner;
    public GameObject[] EnvSelect;
    /// <summary>
    /// Index of the chosen environment, from 0 to EnvSelect.Length-1.
    /// </summary>
    int arena;
    /// <summary>
    /// Stays true during the countdown; EnemyScript holds its retarget clock while this is true.
    /// </summary>
    public bool gameplay = true;
    public GameObject YOuwon;
    public GameObject player;
    private GameObject Enemy;
    /// <summary>
    /// Starts true; MainMenu sets it false, which starts filling the loading bar in Update.
    /// </summary>
    bool load = true;
    /// <summary>
    /// Guards the win check so that Winner is shown once per match.
    /// </summary>
    public bool youwon = true;
    /// <summary>
    /// Set false for arenas 4 to 7, which tells enemies to use the "Destination1" waypoints.
    /// </summary>
    public bool position = true;
    private void Awake()
    {
        // Integer Random.Range excludes its upper bound, so with 8 environments arena is 0 to 7;
        // EnvSelect needs at least 8 entries because slots 4 to 7 are read below.
        arena = Random.Range(0, EnvSelect.Length);
        EnvSelect[arena].SetActive(true);
        if (EnvSelect[4].activeInHierarchy)
        {
            position = false;
        }
        if (EnvSelect[5].activeInHierarchy)
        {
            position = false;
        }
        if (EnvSelect[6].activeInHierarchy)
        {
            position = false;
        }
        if (EnvSelect[7].activeInHierarchy)
        {
            position = false;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // playernametext needs at least eight labels, and each of them gets the same saved player
        // name.
        playernametext[0].text = PlayerPrefs.GetString("Playername");
        playernametext[1].text = PlayerPrefs.GetString("Playername");
        playernametext[2].text = PlayerPrefs.GetString("Playername");
        playernametext[3].text = PlayerPrefs.GetString("Playername");
        playernametext[4].text = PlayerPrefs.GetString("Playername");
        playernametext[5].text = PlayerPrefs.GetString("Playername");
        playernametext[6].text = PlayerPrefs.GetString("Playername");
        playernametext[7].text = PlayerPrefs.GetString("Playername");
        // counter runs at once only as far as its first 0.7-second wait, so the visibility lines
        // below still set the opening "3" state.
        StartCoroutine(counter());
        counter3.SetActive(true);
        counter2.SetActive(false);
        counter1.SetActive(false);
        go.SetActive(false);
        if (_instance == null)
        {
            _instance = this;
        }
        // The player is found here by the "Player" tag, while EnemyScript looks it up by the
        // "Transform" tag.
        player = GameObject.FindGameObjectWithTag("Player");

        // Arenas 0 to 3 use point1 and keep the player and camera where the scene placed them.
        if (EnvSelect[0].activeInHierarchy)
        {
            point2.SetActive(false);
            point1.SetActive(true);

        }
        if (EnvSelect[1].activeInHierarchy)
        {
            point2.SetActive(false);
            point1.SetActive(true);

        }
        if (EnvSelect[2].activeInHierarchy)
        {
            point2.SetActive(false);
            point1.SetActive(true);

        }
        if (EnvSelect[3].activeInHierarchy)
        {
            point2.SetActive(false);
            point1.SetActive(true);

        }
        // Arenas 4 to 7 switch to point2 and move the player and camera to the dummy markers'
        // positions.
        if (EnvSelect[4].activeInHierarchy)
        {
            point2.SetActive(true);
            point1.SetActive(false);

            player.transform.position = Dumyyplayer.transform.position;
              Camera.transform.position=Dummycamera.transform.position;
        }
        if (EnvSelect[5].activeInHierarchy)
        {
            point2.SetActive(true);
            point1.SetActive(false);
            player.transform.position = Dumyyplayer.transform.position;
            Camera.transform.position = Dummycamera.transform.position;
        }
        if (EnvSelect[6].activeInHierarchy)
        {
            point2.SetActive(true);
            point1.SetActive(false);
            player.transform.position = Dumyyplayer.transform.position;
            Camera.transform.position = Dummycamera.transform.position;
        }
        if (EnvSelect[7].activeInHierarchy)
        {
            point2.SetActive(true);
            point1.SetActive(false);
            player.transform.position = Dumyyplayer.transform.position;
            Camera.transform.position = Dummycamera.transform.position;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown fires only on the frame the key goes down, so holding it pauses and asks for
        // an interstitial once.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Exitpanel.SetActive(true);
            // timeScale 0 freezes scaled time, so WaitForSeconds coroutines, such as the countdown
            // and enemy recoveries, stall until Yes or NO restores it.
            Time.timeScale = 0f;
            // An interstitial is shown only when one is available; otherwise the pause panel
            // appears alone.
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
            }
        }
        if (!load)
        {
            
            // fillAmount grows by 0.4 per second of scaled time, so the bar fills in 2.5 seconds;
            // Image clamps it at 1, so loadtext stops at 1.
            Loading.fillAmount = Loading.fillAmount + Time.deltaTime*0.4f;
            loadtext.text = Loading.fillAmount.ToString();
        }
       
        // Only active objects tagged "Destroy1" are counted, and the count is taken fresh each
        // frame.
        Enemylenght = GameObject.FindGameObjectsWithTag("Destroy1").Length;
        totallEnemy.text = Enemylenght.ToString();
        // The win fires on the first frame the count reaches zero, and clearing youwon keeps it
        // from firing again.
        if (Enemylenght == 0 && youwon)
        {
            player.transform.GetChild(0).gameObject.SetActive(true);
            Winner.SetActive(true);
            youwon = false;
        }
    }
    public void Yes()
    {
        // LoadScene takes effect after this frame, so resetting the global timeScale afterward
        // still applies to the menu.
        SceneManager.LoadScene("Main_Menu");
        Time.timeScale = 1f;
    }
    public void NO()
    {
         Exitpanel.SetActive(false);
        Time.timeScale = 1f;
    }
    public void youwonGame()
    {
        YOuwon.SetActive(true);
    }
    /// <summary>
    /// Zeroes the static score totals, which outlive scene loads, then requests the menu; the lines
    /// after LoadScene still run on this scene's objects, and an active object tagged "Youlose"
    /// must exist for the last line.
    /// </summary>
    public void MainMenu()
    {
        Time.timeScale = 1f;
        load = false;
        ScoreManager.playerscores = 0;
        ScoreManager.enemycores1 = 0;
        ScoreManager.enemycores2 = 0;
        ScoreManager.enemycores3 = 0;
        ScoreManager.enemycores4 = 0;
        ScoreManager.enemycores5 = 0;
        ScoreManager.enemycores6 = 0;
        ScoreManager.enemycores7 = 0;
        ScoreManager.enemycores8 = 0;
        ScoreManager.enemycores9 = 0;
        ScoreManager.enemycores10 = 0;
        ScoreManager.enemycores11 = 0;
        ScoreManager.enemycores12 = 0;
        SceneManager.LoadScene("Main_Menu");
        won.counts(0);
        YOuwon.SetActive(false);
        Winner.SetActive(false);
        GameObject.FindGameObjectWithTag("Youlose").SetActive(false);

    }
    /// <summary>
    /// Does the same reset as MainMenu and also deletes "Enemynamess", then reloads this scene by
    /// build index, so Awake runs again and picks a new random arena.
    /// </summary>
    public void Restart()
    {
        PlayerPrefs.DeleteKey("Enemynamess");
        Time.timeScale = 1f;
        ScoreManager.playerscores = 0;
        ScoreManager.enemycores1 = 0;
        ScoreManager.enemycores2 = 0;
        ScoreManager.enemycores3 = 0;
        ScoreManager.enemycores4 = 0;
        ScoreManager.enemycores5 = 0;
        ScoreManager.enemycores6 = 0;
        ScoreManager.enemycores7 = 0;
        ScoreManager.enemycores8 = 0;
        ScoreManager.enemycores9 = 0;
        ScoreManager.enemycores10 = 0;
        ScoreManager.enemycores11 = 0;
        ScoreManager.enemycores12 = 0;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    /// <summary>
    /// Shows 3, 2, 1 and go for 0.7 seconds each, so gameplay turns false 2.8 seconds of scaled
    /// time after Start, and then the panel is hidden.
    /// </summary>
    IEnumerator counter()
    {
        yield return new WaitForSeconds(0.7f);
        counter3.SetActive(false);
        counter2.SetActive(true);
        counter1.SetActive(false);
        go.SetActive(false);
        yield return new WaitForSeconds(0.7f);
            counter3.SetActive(false);
            counter2.SetActive(false);
            counter1.SetActive(true);
        go.SetActive(false);
        yield return new WaitForSeconds(0.7f);
            counter3.SetActive(false);
            counter2.SetActive(false);
            counter1.SetActive(false);
        go.SetActive(true);
        yield return new WaitForSeconds(0.7f);
        gameplay = false;
            counter3.SetActive(false);
            counter2.SetActive(false);
            counter1.SetActive(false);
        go.SetActive(false);

        counterpanel.SetActive(false);

    }
}
