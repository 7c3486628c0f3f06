/*
 * Keeps the match scores as static counters, one for the player and one for each of twelve
 * enemies, which Player reads on every collision. The numbered Enemyscore methods each add to a
 * single enemy's counter. Each frame Update shows the player score, saves it as TotallPoint and
 * shows the saved value. It then re-finds the enemies, orders them by number and enlarges each
 * enemy whose counter is exactly 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    [SerializeField]
    private Text gameplaytextscore;

    [SerializeField]
    private Text Scoretext;

    public GameObject[] players;

    /// <summary>
    /// Static, so these are shared by every instance and kept across scene loads in the same run.
    /// </summary>
    public static int playerscores;
    public static int enemycores1;
    public static int enemycores2;
    public static int enemycores3;
    public static int enemycores4;
    public static int enemycores5;
    public static int enemycores6;
    public static int enemycores7;
    public static int enemycores8;
    public static int enemycores9;
    public static int enemycores10;
    public static int enemycores11;
    public static int enemycores12;

    public static ScoreManager _instance;

    void Awake()
    {
     
    }

    void Start ()
    {
        // Only the first instance to run Start is stored; later ones still run Update.
        if (_instance == null)
        {
            _instance = this;
        }
    }



    /// <summary>
    /// Enemyscore without a number adds to enemy 1; amount may be negative, and nothing bounds the
    /// result.
    /// </summary>
    public void Enemyscore(int amount)
    {
        enemycores1 += amount;
    }
    public void Enemyscore2(int amount)
    {
        enemycores2 += amount;
    }
    public void Enemyscore3(int amount)
    {
        enemycores3 += amount;
    }
    public void Enemyscore4(int amount)
    {
        enemycores4 += amount;
    }
    public void Enemyscore5(int amount)
    {
        enemycores5 += amount;
    }
    public void Enemyscore6(int amount)
    {
        enemycores6 += amount;
    }
    public void Enemyscore7(int amount)
    {
        enemycores7 +=amount;
    }
    public void Enemyscore8(int amount)
    {
        enemycores8 +=amount;
    }
    public void Enemyscore9(int amount)
    {
        enemycores9 +=amount;
    }
    public void Enemyscore10(int amount)
    {
        enemycores10+=amount;
    }
    public void Enemyscore11(int amount)
    {
        enemycores11 += amount;
    }
    public void Enemyscore12(int amount)
    {
        enemycores12 += amount;
    }


    void Update()
    {
        gameplaytextscore.text = playerscores.ToString();

        PlayerPrefs.SetInt("TotallPoint", playerscores);

        // Re-queried every frame; FindGameObjectsWithTag guarantees no order, so the enemies are
        // sorted by the number in their names (Enemy1 to Enemy12) and index i holds enemy i + 1.
        players = GameObject.FindGameObjectsWithTag("Enemy1");
        // Substring(5) drops the five letters of Enemy, so Enemy12 sorts as 12 and lands after
        // Enemy9, not after Enemy1; a tagged object named any other way makes int.Parse throw.
        System.Array.Sort(players, (a, b) => int.Parse(a.name.Substring(5)).CompareTo(int.Parse(b.name.Substring(5))));

        // This reads back the value saved two steps above, so it matches playerscores.
        Scoretext.text = PlayerPrefs.GetInt("TotallPoint").ToString();

        // A counter of exactly 1 sets scale 3.5 each frame, and at 2 or more the last size stays;
        // players[k] needs at least k + 1 enemies, or indexing throws.
        if (enemycores1 ==1)
        {
            players[0].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores2 ==1)
        {
            players[1].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores3 ==1)
        {
            players[2].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores4 ==1)
        {
            players[3].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores5 ==1)
        {
            players[4].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores6 ==1)
        {
            players[5].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores7 ==1)
        {
            players[6].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores8 ==1)
        {
            players[7].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores9 ==1)
        {
            players[8].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores10 ==1)
        {
            players[9].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores11 ==1)
        {
            players[10].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
        if (enemycores12 ==1)
        {
            players[11].gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
    }
}
