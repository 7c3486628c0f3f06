/*
 * Runs the main menu: Start sets up both ad services, folds the crowns from the last level
 * (Totallscore) into the saved Highscore and shows the start panel on first launch only. UI
 * buttons call play with a name that picks the action, seetings toggles the settings panel and
 * setname saves the typed player name. Update repeats the crown fold every frame, so a Totallscore
 * written while the menu is open is added at once. It also drives the Escape exit panel and the
 * loading bar that play starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MenuManager : MonoBehaviour {

    int settingsPresses;

    public string name;

    public InputField playername;


    public GameObject Inputs;
    public GameObject seetingpanel;


    public Animator seeting;

    private int score;
    [SerializeField]
    private Text Tottalcrown;

    [SerializeField]
    private Text loadtext;

    private bool load = true;

    [SerializeField]

   private AudioSource aud;
    public Button sondbtn;
    public Sprite[] sound;

    public GameObject Loadingscene;
    public GameObject Exitpanel;
    public GameObject startpanel;
    public GameObject playbtn;
    public GameObject selectionbtn;
    public GameObject soundbtn;
    public Image loading;

    int soundPresses;
  
    void Awake()
    {
      
    }

    void Start ()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.StartFlags.NONE);
        Time.timeScale = 1;
        // Example: Highscore 10 and Totallscore 3 give 13, which is saved as Highscore while
        // Totallscore goes back to 0, so a later fold adds nothing until new crowns are written.
        score = PlayerPrefs.GetInt("Totallscore") + PlayerPrefs.GetInt("Highscore");

        Debug.Log(PlayerPrefs.GetInt("Totallscore"));

        

            PlayerPrefs.SetInt("Highscore", score);
        PlayerPrefs.SetInt("Totallscore", 0);

        Tottalcrown.text = " "+score;

        // The panel key stays 0 until this first run sets it to 1, so the start panel appears
        // once, until the saved preferences are cleared.
        if (PlayerPrefs.GetInt("panel")==0)
        {
            startpanel.SetActive(true);
            PlayerPrefs.SetInt("panel", 1);
        }

        
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);

    }


    public void seetings()
    {
        // Presses alternate: the first shows the panel, the second starts the hide and resets the
        // counter, so the third shows it again.
        settingsPresses++;
        if (settingsPresses==1)
        {
            seetingpanel.SetActive(true);
          
        }
        if (settingsPresses==2)
        {
            seeting.Play("Settingoff");
          
            settingsPresses = 0;
            StartCoroutine(settingsOff());
        }
    }

    IEnumerator settingsOff()
    {
        // Waits 1.1 s before hiding the panel; hiding sooner would cut off the "Settingoff"
        // animation. A press in the meantime is dropped, so the counter again matches the hidden
        // panel.
        yield return new WaitForSeconds(1.1f);


        seetingpanel.SetActive(false);
        settingsPresses = 0;
    }


	
   public  void play (string name)
    {
        // The parameter hides the name field, so the switch tests the button's string; a string
        // matching no case does nothing.
        switch (name)
        {

            case "Play":
                playbtn.SetActive(false);
                selectionbtn.SetActive(false);
                soundbtn.SetActive(false);
                Inputs.SetActive(false);
                if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                Heyzap.HZInterstitialAd.Show();
                    
                }
                SceneManager.LoadScene("Level1");
                Loadingscene.SetActive(true);
                // Clearing load starts the loading bar in Update.
                load = false;
               
                break;
            case "Yes":
                Application.Quit();
                break;
            case "NO":
                Exitpanel.SetActive(false);
                break;

                case "Policy":
                Application.OpenURL("https://studio.example/privacy-policy.html");
                break;
            case "OK":
                startpanel.SetActive(false);
                break;
            case "Selection":
   SceneManager.LoadScene("Selection");
                break;
            case "Sound":

                // Odd presses pause all audio and show sound[1], even ones resume it and show
                // sound[0]; the array needs at least two sprites.
                soundPresses++;
               if(soundPresses==1)
                {
                    AudioListener.pause = true;
                    sondbtn.GetComponent<Image>().sprite = sound[1];
                }
               else if(soundPresses == 2)
                {
                    AudioListener.pause = false;
                    sondbtn.GetComponent<Image>().sprite = sound[0];
                    soundPresses = 0;
                }
                break;
            case "Rewardvideo":
                if (Heyzap.HZIncentivizedAd.IsAvailable())
                {
                    Heyzap.HZIncentivizedAd.Show();

                    // Five is added to Highscore as soon as Show returns, and Update folds and
                    // displays the new total on the next frame.
                    PlayerPrefs.SetInt("Highscore", PlayerPrefs.GetInt("Highscore") + 5);
                }
                else
                {
                    // With no ad ready, this only requests one, so a later press may find it
                    // available.
                    Heyzap.HZIncentivizedAd.Fetch();
                }
               
                
                break;
        }
    }

    void Update ()
    {
        score = PlayerPrefs.GetInt("Totallscore") + PlayerPrefs.GetInt("Highscore");

        Debug.Log(PlayerPrefs.GetInt("Totallscore"));

        PlayerPrefs.SetInt("Highscore", score);
        PlayerPrefs.SetInt("Totallscore", 0);

        Tottalcrown.text = " " + score;

        if (playername.text==string.Empty)
        {
            // An empty field saves the default name every frame until setname stores typed text.
            PlayerPrefs.SetString("Playername", "Player");
        }

        // GetKeyDown is true only on the frame the key goes down, so holding it shows the panel
        // and asks for an interstitial once.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Choosing Yes through play quits the application, and NO hides this panel again.
            Exitpanel.SetActive(true);

            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
            }

        }

        if(!load)
        {
            Debug.Log("Loadgame");
            // At 0.4 per second the bar fills from 0 in 2.5 s; Image clamps fillAmount to 1, so
            // the equality test below is reached.
            loading.fillAmount += Time.deltaTime * 0.4f;
            loadtext.text = loading.fillAmount.ToString();
            if (loading.fillAmount == 1)
            {
                SceneManager.LoadScene("Level1");
            }
        }
	}

    public void setname()
    {
        // This assigns the field that hides the inherited Object.name, so the GameObject itself is
        // not renamed.
        name = playername.text;

        PlayerPrefs.SetString("Playername", name);
    }
}
