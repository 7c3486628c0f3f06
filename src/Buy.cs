/*
 * Runs a shop screen where a stored points balance pays for unlocking vehicles 2 to 8, and a set
 * of UI objects follows whichever spinner is on screen. Every frame the class folds the
 * "Totallscore" preference into "Highscore", keeps the sum in score and shows it. It then checks
 * the spinners in order and shows either a buy prompt or an owned marker with a play button. The
 * Buy1 to Buy7 handlers spend from score, write the reduced balance back to "Highscore" and record
 * the unlock under a "lockN" key, which the next Update reads to switch that spinner to its owned
 * layout. Each purchase also passes a vehicle number to DataHandler's shared instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Buy : MonoBehaviour
{
	/// <summary>
	/// Balance shown in scoretext. Start and every Update rebuild it from PlayerPrefs, so any
	/// change that is not also written to "Highscore" is lost on the next frame.
	/// </summary>
	int score;
	/// <summary>
	/// Owned markers. yesK is turned on when spinner K is shown and its vehicle is usable, and
	/// every other yes object is turned off at that point.
	/// </summary>
	public GameObject yes1;
	public GameObject yes2;
	public GameObject yes3;
	public GameObject yes4;
	public GameObject yes5;
	public GameObject yes6;
	public GameObject yes7;
	public GameObject yes8;
	/// <summary>
	/// Price labels. buytextN is shown while spinner N+1 is on screen and its vehicle is not yet
	/// bought.
	/// </summary>
	public GameObject buytext1;
	public GameObject buytext2;
	public GameObject buytext3;
	public GameObject buytext4;
	public GameObject buytext5;
	public GameObject buytext6;
	public GameObject buytext7;
	/// <summary>
	/// BuybtnN is shown only in the unbought layout of spinner N+1.
	/// </summary>
	public GameObject Buybtn1;
	public GameObject Buybtn2;
	public GameObject Buybtn3;
	/// <summary>
	/// Playbtn is turned on only for spinner 1, which has no lock. Playbtn1 serves spinners 2 to 8
	/// once their vehicle is bought.
	/// </summary>
	public GameObject Playbtn;
	public GameObject Bought;
	/// <summary>
	/// Turned on when a Buy handler finds too few points. Nothing in this class turns it off again.
	/// </summary>
	public GameObject NotBought;
	public GameObject Playbtn1;
	public GameObject Buybtn4;
	public GameObject Buybtn5;
	public GameObject Buybtn6;
	public GameObject Buybtn7;

	/// <summary>
	/// The spinners are only read here, never written. Update acts on the first one that is active
	/// in the hierarchy, in order 1 to 8, so if two are active the lower number wins.
	/// </summary>
	public GameObject Spinner1;
	public GameObject Spinner2;
	public GameObject Spinner3;
	public GameObject Spinner4;
	public GameObject Spinner5;
	public GameObject Spinner6;
	public GameObject Spinner7;
	public GameObject Spinner8;

	public Text scoretext;

	/// <summary>
	/// Per-item flags that stay true until a purchase or a matching "lockN" preference clears them.
	/// They start as true whenever this component is created, so the stored lock keys are what
	/// carry ownership across scene loads.
	/// </summary>
	bool buy1 = true;
	bool buy2 = true;
	bool buy3 = true;
	bool buy4 = true;
	bool buy5 = true;
	bool buy6 = true;
	bool buy7 = true;


	// Use this for initialization
	void Start()
	{
		// Banks the points left in "Totallscore" into "Highscore" and zeroes the former, so they
		// are counted only once. Example: Totallscore 30 and Highscore 100 give score 130;
		// Highscore becomes 130 and Totallscore becomes 0.
		score = PlayerPrefs.GetInt("Totallscore") + PlayerPrefs.GetInt("Highscore");
		Debug.Log(PlayerPrefs.GetInt("Totallscore"));
		PlayerPrefs.SetInt("Highscore", score);
		PlayerPrefs.SetInt("Totallscore", 0);

		// The leading space becomes part of the displayed text.
		scoretext.text = " " + score;

	}

	// Update is called once per frame
	void Update()
	{
		// Same fold as in Start, repeated each frame so that points added to "Totallscore" while
		// this screen is open are banked at once. With Totallscore already 0, the sum just
		// reproduces Highscore: 0 + 130 stays 130.
		score = PlayerPrefs.GetInt("Totallscore") + PlayerPrefs.GetInt("Highscore");
		Debug.Log(PlayerPrefs.GetInt("Totallscore"));
		PlayerPrefs.SetInt("Highscore", score);
		PlayerPrefs.SetInt("Totallscore", 0);
		scoretext.text = " " + score;
		
		// Spinner 1 needs no purchase, so all price labels and buy buttons are hidden and yes1 and
		// Playbtn are shown.
		if (Spinner1.activeInHierarchy)
		{
			buytext1.SetActive(false);
			buytext2.SetActive(false);
			buytext3.SetActive(false);
			buytext4.SetActive(false);
			buytext5.SetActive(false);
			buytext6.SetActive(false);

			buytext7.SetActive(false);

			Playbtn.SetActive(true);
			Buybtn1.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);
			Buybtn7.SetActive(false);

			yes1.SetActive(true);
			yes2.SetActive(false);
			yes3.SetActive(false);
			yes4.SetActive(false);
			yes5.SetActive(false);
			yes6.SetActive(false);

			yes7.SetActive(false);
			yes8.SetActive(false);
		}

		else if (Spinner2.activeInHierarchy)
		{
			// Spinner 2 compares "lock1" with the value 1 that Buy1 stores, and spinners 3 to 8
			// repeat this pattern with lock2/2 up to lock7/7. A missing key reads as 0, so the
			// item shows as unbought. A match clears buy1 before the test below, so a purchase
			// from an earlier session gets the owned layout on the first frame.
			if (PlayerPrefs.GetInt("lock1") == 1)
			{
				yes1.SetActive(false);
				yes2.SetActive(true);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);

				buy1 = false;
				Buybtn1.SetActive(false);
				Playbtn1.SetActive(true);
			}

			// Playbtn belongs to spinner 1 only, so each later branch hides it.
			Playbtn.SetActive(false);
			// While unbought, buytext1 and Buybtn1 are shown and Playbtn1 and every yes marker are
			// hidden. Once bought, yes2 and Playbtn1 are shown instead.
			if (buy1 == true)
			{
				Playbtn1.SetActive(false);
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				Buybtn1.SetActive(true);
				buytext1.SetActive(true);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(true);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn1.SetActive(false);
			}

			// The other items' buy buttons are hidden after the layout choice, so only the current
			// spinner's button can remain visible.
			Buybtn2.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);

			Buybtn7.SetActive(false);

		}
		else if (Spinner3.activeInHierarchy)
		{
			// Spinner 3 uses key "lock2" with value 2, written by Buy2, together with the buy2
			// flag, buytext2, Buybtn2 and yes3.
			if (PlayerPrefs.GetInt("lock2") == 2)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(true);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);

				buy2 = false;
				Buybtn2.SetActive(false);
				Playbtn1.SetActive(true);
			}

			Playbtn.SetActive(false);
			Buybtn1.SetActive(false);
			if (buy2 == true)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(true);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(false);
				Buybtn2.SetActive(true);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(true);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn2.SetActive(false);
			}

			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);
			Buybtn7.SetActive(false);
		}
		else if (Spinner4.activeInHierarchy)
		{
			// Spinner 4 uses "lock3" with value 3, buy3, buytext3, Buybtn3 and yes4. Every buy
			// button except Buybtn3 is hidden before the layout choice, and the choice then sets
			// Buybtn3 itself.
			if (PlayerPrefs.GetInt("lock3") == 3)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(true);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);

				buy3 = false;
				Buybtn3.SetActive(false);
				Playbtn1.SetActive(true);
			}

			Playbtn.SetActive(false);
			Buybtn1.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);

			Buybtn7.SetActive(false);


			if (buy3 == true)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(true);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(false);
				Buybtn3.SetActive(true);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(true);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn3.SetActive(false);
			}

		}
		else if (Spinner5.activeInHierarchy)
		{
			// Spinner 5 uses "lock4" with value 4, buy4, buytext4, Buybtn4 and yes5.
			if (PlayerPrefs.GetInt("lock4") == 4)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(true);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);

				buy4 = false;
				Buybtn4.SetActive(false);
				Playbtn1.SetActive(true);
			}

			// All buy buttons are hidden here, Buybtn4 included. The unbought branch below turns
			// Buybtn4 back on in the same frame, so it ends the frame visible.
			Playbtn.SetActive(false);
			Buybtn1.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);

			Buybtn7.SetActive(false);

			if (buy4 == true)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(true);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(false);
				Buybtn3.SetActive(false);
				Buybtn4.SetActive(true);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(true);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn4.SetActive(false);
			}
		}
		else if (Spinner6.activeInHierarchy)
		{
			// Spinner 6 uses "lock5" with value 5, buy5, buytext5, Buybtn5 and yes6.
			if (PlayerPrefs.GetInt("lock5") == 5)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(true);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);

				buy5 = false;
				Buybtn5.SetActive(false);
				Playbtn1.SetActive(true);
			}

			Playbtn.SetActive(false);
			Buybtn1.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);

			Buybtn7.SetActive(false);

			if (buy5 == true)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(true);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(false);
				Buybtn5.SetActive(true);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(true);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn5.SetActive(false);
			}
		}
		else if (Spinner7.activeInHierarchy)
		{
			// Spinner 7 uses "lock6" with value 6, buy6, buytext6, Buybtn6 and yes7.
			if (PlayerPrefs.GetInt("lock6") == 6)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(true);
				yes8.SetActive(false);

				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(true);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				buy6 = false;
				Buybtn6.SetActive(false);
				Playbtn1.SetActive(true);
			}

			Playbtn.SetActive(false);
			Buybtn1.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);

			Buybtn7.SetActive(false);

			if (buy6 == true)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(true);

				buytext7.SetActive(false);
				Playbtn1.SetActive(false);
				Buybtn6.SetActive(true);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(true);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn6.SetActive(false);
				
			}
		}
		else if (Spinner8.activeInHierarchy)
		{ 
			// Spinner 8 uses "lock7" with value 7, buy7, buytext7, Buybtn7 and yes8.
			if (PlayerPrefs.GetInt("lock7") == 7)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(true);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);

				buy7 = false;
				Buybtn7.SetActive(false);
				Playbtn1.SetActive(true);
			}

			Playbtn.SetActive(false);
			Buybtn1.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn4.SetActive(false);
			Buybtn5.SetActive(false);
			Buybtn6.SetActive(false);

			Buybtn7.SetActive(false);
			if (buy7 == true)
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(false);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);
				
				buytext7.SetActive(true);
				Playbtn1.SetActive(false);
				Buybtn7.SetActive(true);
			}
			else
			{
				yes1.SetActive(false);
				yes2.SetActive(false);
				yes3.SetActive(false);
				yes4.SetActive(false);
				yes5.SetActive(false);
				yes6.SetActive(false);

				yes7.SetActive(false);
				yes8.SetActive(true);
				buytext1.SetActive(false);
				buytext2.SetActive(false);
				buytext3.SetActive(false);
				buytext4.SetActive(false);
				buytext5.SetActive(false);
				buytext6.SetActive(false);

				buytext7.SetActive(false);
				Playbtn1.SetActive(true);
				Buybtn7.SetActive(false);
			}
		}

	}

	/// <summary>
	/// Unlocks the vehicle on spinner 2 for 50 points. Buy2 to Buy7 follow the same steps, with the
	/// price rising by 50 per item (100 up to 350) and selectCar receiving one more than the
	/// handler's number.
	/// </summary>
	public void Buy1()
	{
		// The comparison is inclusive. With exactly 50 points the purchase goes through and leaves
		// 0; with 49 only NotBought appears and nothing is stored.
		if (score >= 50)
		{
			// Passes 2, one more than the handler's number, because item N is the vehicle on
			// spinner N+1.
			DataHandler._instance.selectCar(2);
			// Storing the lock lets Update keep the owned layout after this component is
			// recreated, since buy1 itself is not saved.
			PlayerPrefs.SetInt("lock1", 1);
			Bought.SetActive(false);
			Buybtn2.SetActive(false);
			Buybtn1.SetActive(false);
			score -= 50;
			// Writing the reduced balance to "Highscore" is required because Update recomputes
			// score from that key every frame; without it the 50 points would reappear. Example:
			// 120 − 50 = 70 is stored, and the next frame folds 0 + 70 = 70.
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			buy1 = false;
			print(score);
		}
		else
		{
			// On failure the balance and the stored keys stay unchanged.
			NotBought.SetActive(true);
		}

	}
	/// <summary>
	/// Costs 100 points, selects vehicle 3 and stores "lock2" = 2, which spinner 3's branch checks.
	/// </summary>
	public void Buy2()
	{
		if (score >= 100)
		{
			DataHandler._instance.selectCar(3);
			PlayerPrefs.SetInt("lock2", 2);
			buy2 = false;
			Bought.SetActive(false);
			Buybtn2.SetActive(false);
			Playbtn1.SetActive(true);
			Buybtn1.SetActive(false);
			score -= 100;
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			print(score);
		}
		else
		{
			NotBought.SetActive(true);
		}

	}

	/// <summary>
	/// Costs 150 points, selects vehicle 4 and stores "lock3" = 3.
	/// </summary>
	public void Buy3()
	{
		if (score >= 150)
		{
			DataHandler._instance.selectCar(4);
			PlayerPrefs.SetInt("lock3", 3);
			buy3 = false;
			Bought.SetActive(false);
			Buybtn3.SetActive(false);
			Buybtn1.SetActive(false);
			Playbtn1.SetActive(true);
			Buybtn1.SetActive(false);
			score -= 150;
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			print(score);
		}
		else
		{
			NotBought.SetActive(true);
		}
	}
	/// <summary>
	/// Costs 200 points, selects vehicle 5 and stores "lock4" = 4.
	/// </summary>
	public void Buy4()
	{
		if (score >= 200)
		{
			DataHandler._instance.selectCar(5);
			PlayerPrefs.SetInt("lock4", 4);
			buy4 = false;
			Bought.SetActive(false);
			Buybtn2.SetActive(false);
			Playbtn1.SetActive(true);
			Buybtn1.SetActive(false);
			Buybtn4.SetActive(false);
			score -= 200;
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			print(score);
		}
		else
		{
			NotBought.SetActive(true);
		}
	}
	/// <summary>
	/// Costs 250 points, selects vehicle 6 and stores "lock5" = 5.
	/// </summary>
	public void Buy5()
	{
		if (score >= 250)
		{
			DataHandler._instance.selectCar(6);
			PlayerPrefs.SetInt("lock5", 5);
			buy5 = false;
			Bought.SetActive(false);
			Buybtn2.SetActive(false);
			Playbtn1.SetActive(true);
			Buybtn1.SetActive(false);
			Buybtn5.SetActive(false);
			buytext4.SetActive(false);
			score -= 250;
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			print(score);
		}
		else
		{
			NotBought.SetActive(true);
		}
	}
	/// <summary>
	/// Costs 300 points, selects vehicle 7 and stores "lock6" = 6.
	/// </summary>
	public void Buy6()
	{
		if (score >= 300)
		{
			DataHandler._instance.selectCar(7);
			PlayerPrefs.SetInt("lock6", 6);
			buy6 = false;
			Bought.SetActive(false);
			Buybtn2.SetActive(false);
			Playbtn1.SetActive(true);
			Buybtn1.SetActive(false);
			Buybtn6.SetActive(false);
			score -= 300;
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			print(score);
		}
		else
		{
			NotBought.SetActive(true);
		}
	}
	/// <summary>
	/// Costs 350 points, the highest price, selects vehicle 8 and stores "lock7" = 7.
	/// </summary>
	public void Buy7()
	{
		if (score >= 350)
		{
			DataHandler._instance.selectCar(8);
			PlayerPrefs.SetInt("lock7", 7);
			buy7 = false;
			Bought.SetActive(false);
			Buybtn2.SetActive(false);
			Playbtn1.SetActive(true);
			Buybtn1.SetActive(false);
			Buybtn7.SetActive(false);
			score -= 350;
			PlayerPrefs.SetInt("Highscore", score);
			scoretext.text = " " + score;
			print(score);
		}
		else
		{
			NotBought.SetActive(true);
		}

	}

	/// <summary>
	/// Has an empty body, so calling it changes nothing.
	/// </summary>
	public void Watchvideo()
	{
		
	}
	
}
