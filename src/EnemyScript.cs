/*
 * Drives one enemy on a NavMesh and turns enemy-on-enemy collisions into knockbacks and score
 * credit. Start collects the waypoint objects, choosing the "Destination" or "Destination1" tag
 * from LevelManager's position flag. Update advances a clock until newtargets picks the next
 * destination; in a gameplay scene that clock runs only after LevelManager.gameplay turns false.
 * The first gameplay target is the player, and afterFirstTarget then switches later picks to
 * random waypoints and restores the collider. OnCollisionEnter knocks named enemies back and hands
 * them moveenemy to recover; when this enemy touches a Gameover object, it credits scores through
 * PlayerPrefs keys and ScoreManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class EnemyScript : MonoBehaviour
{
    /// <summary>
    /// Holds the first EnemyScript whose Start runs; later enemies find it already set and leave
    /// it, so it points at one enemy among many.
    /// </summary>
    public static EnemyScript _instance;
    /// <summary>
    /// timer counts seconds since the last retarget, and newtarget is the interval: a value of 3
    /// sends the agent to a new destination every 3 seconds once the clock runs.
    /// </summary>
    public float timer, newtarget;
    public float speed;

    public NavMeshAgent nav;
    /// <summary>
    /// Set by newtargets to a random point within 10 units of the current x and z, at the enemy's
    /// own height; the agent's destination is taken from the chosen waypoint instead.
    /// </summary>
    public Vector3 Target;
    /// <summary>
    /// Holds the waypoint objects found by tag, not other enemies; newtargets picks its
    /// destinations from this array.
    /// </summary>
    public GameObject[] enemy;
    private int number;
    private GameObject waypoint;
    public GameObject player;
    /// <summary>
    /// While true, Update turns the transform every frame; a knockback clears it and moveenemy sets
    /// it back.
    /// </summary>
    public bool move=true;
    /// <summary>
    /// Stays true until afterFirstTarget clears it, so the first gameplay retarget aims at the
    /// player instead of a waypoint.
    /// </summary>
    bool firstTarget=true;
    // Start is called before the first frame update
    void Start()
    {
        // The collider stays off until afterFirstTarget re-enables it 1.8 s after the first target,
        // so enemies cannot shove each other during the opening rush.
        GetComponent<Collider>().enabled = false;
        // The player is looked up by the "Transform" tag and is used for the first gameplay
        // destination, so an object with that tag must be active when Start runs.
        player = GameObject.FindGameObjectWithTag("Transform");
        if (_instance == null)
        {
            _instance = this;
        }
        nav = GetComponent<NavMeshAgent>();
        if (SceneManager.GetActiveScene().name == "Main_Menu")
        {
            enemy = GameObject.FindGameObjectsWithTag("Destination");

        }
        // position is false when LevelManager's Awake picked arena 4 to 7, which use the
        // "Destination1" waypoints; this check runs in every scene, after the Main_Menu check
        // above.
        if (LevelManager._instance.position)
        {
            enemy = GameObject.FindGameObjectsWithTag("Destination");
        }
        else
        {
            enemy = GameObject.FindGameObjectsWithTag("Destination1");
        }
    }   
    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "Main_Menu")
        {
           // In the menu scene the waypoint list is fetched again every frame, so tagged
           // destinations that appear or vanish at runtime are reflected at the next retarget.
           enemy = GameObject.FindGameObjectsWithTag("Destination");

        }
        // With updateRotation off, the agent does not rotate the transform, and orientation is
        // left to the Rotate calls below.
        nav.updateRotation = false;
         if(SceneManager.GetActiveScene().name== "Main_Menu")
        {
            if (move)
            {
                // Each frame while move is true, this adds a further -90.00001 degrees about the
                // local x axis; the turn is per frame and is not scaled by deltaTime.
                this.transform.Rotate(-90.00001f, 0f, 0f);
            }
            // The menu clock has no countdown gate, so menu enemies retarget every newtarget
            // seconds from the first frame.
            timer += Time.deltaTime;
            if (timer >= newtarget)
            {
                Debug.Log("Update");
                newtargets();
                timer = 0;
            }         
        }
        else
        {
            if (move)
            {
                this.transform.Rotate(-90.00001f, 0f, 0f);
            }
            // gameplay stays true until LevelManager's countdown ends, so the first retarget comes
            // about 2.8 plus newtarget seconds after the scene starts.
            if (!LevelManager._instance.gameplay)
            {
                timer += Time.deltaTime;
                 

                if (timer >= newtarget)
                {
                    newtargets();
                    // Resetting to zero drops any overshoot: with newtarget 2 and a frame landing
                    // at 2.03, the next interval again needs a full 2 seconds.
                    timer = 0;
                }

            }
        }
       
    }
    /// <summary>
    /// In the menu, and in gameplay after the first call, this picks a waypoint uniformly from
    /// enemy and sends the agent to it; the first gameplay call aims at the player's current
    /// position instead.
    /// </summary>
    public void newtargets()
    {
        if (SceneManager.GetActiveScene().name == "Main_Menu")
        {
            // Integer Random.Range excludes its upper bound, so with 4 waypoints number is 0, 1, 2
            // or 3; enemy needs at least one entry.
            number = Random.Range(0, enemy.Length);
            waypoint = enemy[number];
            float x = this.gameObject.transform.position.x;
            float z = this.gameObject.transform.position.z;

            // Float Random.Range includes both bounds: at x = 3 the value falls between -7 and 13.
            float app_x = Random.Range(x - 10, x + 10);
            float app_z = Random.Range(z - 10, z + 10);
            Target = new Vector3(app_x, this.gameObject.transform.position.y, app_z);

            // The agent heads for where the waypoint is at the moment of the call; it does not
            // follow the waypoint if the waypoint moves later.
            nav.SetDestination(waypoint.transform.position);
        }
        else
        {
            if (!firstTarget)
            {
                number = Random.Range(0, enemy.Length);
                waypoint = enemy[number];
                float x = this.gameObject.transform.position.x;
                float z = this.gameObject.transform.position.z;

                float app_x = Random.Range(x - 10, x + 10);
                float app_z = Random.Range(z - 10, z + 10);
                Target = new Vector3(app_x, this.gameObject.transform.position.y, app_z);

                nav.SetDestination(waypoint.transform.position);
            }
            else
            {
                // The player's position is captured once, so the agent does not keep tracking the
                // player after this call.
                nav.SetDestination(player.transform.position);
                StartCoroutine(afterFirstTarget());
            }
        }
       
    }
    /// <summary>
    /// The tiny first wait resumes on a later frame before firstTarget is cleared; both waits run
    /// in scaled time, so a pause with timeScale 0 stretches the collider delay.
    /// </summary>
    IEnumerator afterFirstTarget()
    {
        yield return new WaitForSeconds(0.0001f);
        firstTarget = false;
        yield return new WaitForSeconds(1.8f);
        this.GetComponent<Collider>().enabled = true;
    }
    /// <summary>
    /// Restores the knocked enemy's agent and movement after 4 s. The agent must stay off while the
    /// Rigidbody force acts, or the NavMeshAgent would cancel the push. It runs on the knocked
    /// enemy's own script, so it outlives the pusher and ends if the knocked enemy falls off.
    /// </summary>
    IEnumerator moveenemy(GameObject other)
    {
        yield return new WaitForSeconds(4f);
        // The components are looked up on other when the wait ends, so the target must still carry
        // a NavMeshAgent and an EnemyScript at that point.
        other.gameObject.GetComponent<NavMeshAgent>().enabled = true;
        other.gameObject.GetComponent<EnemyScript>().move = true;
    }
    private void OnCollisionEnter(Collision other)
    {
        // For each named enemy this records the hitter as the last pusher in "Enemy", clears
        // "Enemynamess", pushes the target back and freezes its navigation. The score is credited
        // later, when the pushed enemy hits Gameover. The push points from this enemy to the other,
        // whatever side the hit comes from.
        Vector3 away = (other.transform.position - transform.position).normalized;
        // Names are compared exactly, so a contact runs at most one of these twelve blocks; a hit
        // on an object with any other name pushes nothing.
        if (other.gameObject.name == "Enemy1")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            // deltaTime ties the push to frame length: at 60 frames per second it is about 0.0167,
            // giving a force of about 667 along the unit direction; at 30 frames per second the
            // force doubles to about 1333.
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            // The order against the next two lines does not matter, because here the coroutine
            // only runs as far as its 4-second wait.
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            // Each hit within the 4 seconds starts another recovery, so the agent returns 4
            // seconds after the first hit, not the last.
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy2")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy3")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy4")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy5")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy6")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy7")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy8")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy9")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy10")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy11")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        if (other.gameObject.name == "Enemy12")
        {
            PlayerPrefs.DeleteKey("Enemynamess");
            PlayerPrefs.SetString("Enemy", gameObject.name);
            other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 40000);
            other.gameObject.GetComponent<EnemyScript>().StartCoroutine(moveenemy(other.gameObject));
            other.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            other.gameObject.GetComponent<EnemyScript>().move = false;
        }
        // The collider is turned off and the first child is hidden at once, so a child must exist
        // at index 0.
        if (other.gameObject.tag == "Gameover")
        {
            gameObject.GetComponent<Collider>().enabled = false;
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            // The pusher is read from the "Enemy" key, which is not cleared here, so the name
            // stays until another push overwrites it; Enemy1 maps to Enemyscore, Enemy2 to
            // Enemyscore2, and so on.
            if(PlayerPrefs.GetString("Enemy")== "Enemy1")
            {
                ScoreManager._instance.Enemyscore(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy2")
            {
                ScoreManager._instance.Enemyscore2(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy3")
            {
                ScoreManager._instance.Enemyscore3(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy4")
            {
                ScoreManager._instance.Enemyscore4(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy5")
            {
                ScoreManager._instance.Enemyscore5(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy6")
            {
                ScoreManager._instance.Enemyscore6(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy7")
            {
                ScoreManager._instance.Enemyscore7(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy8")
            {
                ScoreManager._instance.Enemyscore8(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy9")
            {
                ScoreManager._instance.Enemyscore9(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy10")
            {
                ScoreManager._instance.Enemyscore10(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy11")
            {
                ScoreManager._instance.Enemyscore11(1);
            }
            else if (PlayerPrefs.GetString("Enemy") == "Enemy12")
            {
                ScoreManager._instance.Enemyscore12(1);
            }
            // The static Player.scale flag is set false on every Gameover contact, whether or not
            // a score was credited.
            Player.scale = false;
            // Any of the twelve enemy names in "Enemynamess" earns the player a point; since every
            // push above deletes that key, the point counts only when the key was written again
            // after the latest push.
            if (PlayerPrefs.GetString("Enemynamess") == "Enemy1"|| PlayerPrefs.GetString("Enemynamess") == "Enemy2"|| PlayerPrefs.GetString("Enemynamess") == "Enemy3"|| PlayerPrefs.GetString("Enemynamess") == "Enemy4"|| PlayerPrefs.GetString("Enemynamess") == "Enemy5"|| PlayerPrefs.GetString("Enemynamess") == "Enemy6"
                || PlayerPrefs.GetString("Enemynamess") == "Enemy7"|| PlayerPrefs.GetString("Enemynamess") == "Enemy8"|| PlayerPrefs.GetString("Enemynamess") == "Enemy9"|| PlayerPrefs.GetString("Enemynamess") == "Enemy10"|| PlayerPrefs.GetString("Enemynamess") == "Enemy11"|| PlayerPrefs.GetString("Enemynamess") == "Enemy12")
            {
                ScoreManager.playerscores++;
            }
            // Only this script component is destroyed, not the GameObject, and only after the
            // current frame; the body keeps falling but no longer retargets or handles hits.
            Destroy(this);
        }
    }
   
}
