/*
 * Handles the player's collisions: hitting an object tagged Enemy1 spawns the part effect, records
 * the enemy's name in PlayerPrefs when this object is tagged Player, and compares
 * ScoreManager.playerscores with that enemy's own static counter to decide who is pushed. When the
 * enemy loses or ties, its NavMeshAgent and EnemyScript.move are switched off, and moveenemy turns
 * them back on 2 s later. Touching a Gameover object marks the level lost through LevelManager and
 * shows youlose. Update grows the player at scores 1 and 2 while the shared scale flag is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{

    /// <summary>
    /// Hides the inherited Object.name, so writes here leave the GameObject's own name unchanged.
    /// </summary>
    public string name;
    public float rotSpeed;
    /// <summary>
    /// Static, so one flag serves every Player; it starts true, and Update only resizes while it is
    /// false.
    /// </summary>
    public static bool scale = true;

    public GameObject youlose;
    public GameObject part;

    void Start ()
    {
		
	}

   

    void OnMouseDrag()
    {
    }
	
   

    /// <summary>
    /// Pushes depend on comparing the player's score with the struck enemy's score.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
    
        // Every enemy is tagged "Enemy1"; its name, Enemy1 to Enemy12, picks the score it is judged
        // by below.
        if (other.gameObject.tag =="Enemy1")
        {
            // The part prefab is spawned at the enemy's position and rotation on every enemy hit,
            // whatever the scores.
            Instantiate(part, other.transform.position, other.transform.rotation);
            // The way from the player to the enemy: the enemy is pushed along it, the player against
            // it.
            Vector3 away = (other.transform.position - transform.position).normalized;
            
            
            // The name record runs only when this object carries the Player tag, so the script on
            // an object with another tag still pushes but saves nothing.
            if (gameObject.tag == "Player")
            {
                name = other.gameObject.name;

                // Only the most recently struck enemy's name is kept under this key; each hit
                // overwrites it.
                PlayerPrefs.SetString("Enemynamess",name);
            }

            // Higher score: the enemy stops chasing for 2 s and is shoved away from the player.
            if (other.gameObject.name == "Enemy1")
            if (ScoreManager.playerscores > ScoreManager.enemycores1)
            {
                // Each hit starts its own 2 s timer, so with a second hit 1.5 s later the first
                // timer frees the enemy after only 0.5 s more.
                StartCoroutine(moveenemy(other.gameObject));
                // Switching the agent off stops navigation from driving the enemy while the force
                // acts.
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                // Clearing move pairs with the agent switch; moveenemy sets both back after 2 s.
                other.gameObject.GetComponent<EnemyScript>().move = false;
                // AddForce uses the default Force mode; at 60 fps deltaTime is about 0.0167, so
                // the push is about 167 along the unit direction.
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores1)

            {
                // Lower score: only the player is pushed back, with no stop on the enemy.
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);

            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores1)
            {
                // Tie: both bodies bounce apart with a weaker push, about 50 each at 60 fps, and
                // the enemy is still stunned.
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                // The tie also starts a 2 s timer, so moveenemy frees the enemy in this case as
                // well.
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }
           


            // Same three-way rule for each further enemy; only the struck enemy's rule runs.
            if (other.gameObject.name == "Enemy2")
            if (ScoreManager.playerscores > ScoreManager.enemycores2)
            {
                // Enemy2 is judged by enemycores2, which ScoreManager.Enemyscore2 raises; each
                // block pairs a name with the counter of the same number.
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores2)
            {
                // The enemy's agent and EnemyScript are left on here, so it keeps chasing while
                // the player slides back.
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores2)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

           

            // The name test has no braces, yet the whole if/else-if chain below is its one
            // statement, so no branch runs for another enemy's name.
            if (other.gameObject.name == "Enemy3")
            if (ScoreManager.playerscores > ScoreManager.enemycores3)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores3)

            {
                // Example: a player score of 2 against an enemycores3 of 3 lands here, and only
                // the player moves.
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);

            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores3)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            // Names differ, so at most one of the twelve blocks acts on a hit; the others' name
            // tests just fail.
            if (other.gameObject.name == "Enemy4")
            if (ScoreManager.playerscores > ScoreManager.enemycores4)
            {
                // Example: a player score of 3 against an enemycores4 of 1 lands here, so Enemy4
                // is stunned and shoved away.
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores4)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores4)
            {
                // The 10000 and 3000 factors are repeated in every block, so a change to the push
                // strength has to be made in each one.
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            if (other.gameObject.name == "Enemy5")
            if (ScoreManager.playerscores > ScoreManager.enemycores5)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores5)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores5)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            if (other.gameObject.name == "Enemy6")
            if (ScoreManager.playerscores > ScoreManager.enemycores6)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores6)

            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);

            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores6)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            if (other.gameObject.name == "Enemy7")
            if (ScoreManager.playerscores > ScoreManager.enemycores7)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores7)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores7)
            {
                // With both counters still at their default 0, an early hit lands in this tie
                // branch.
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            if (other.gameObject.name == "Enemy8")
            if (ScoreManager.playerscores > ScoreManager.enemycores8)
            {
                // Scores are read at the moment of the hit, so a counter raised a frame later does
                // not change this outcome.
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores8)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores8)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            if (other.gameObject.name == "Enemy9")
            if (ScoreManager.playerscores > ScoreManager.enemycores9)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores9)

            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);

            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores9)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            // Names are compared whole, so Enemy10 is caught here and never by the Enemy1 block.
            if (other.gameObject.name == "Enemy10")
            if (ScoreManager.playerscores > ScoreManager.enemycores10)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }

            else if (ScoreManager.playerscores < ScoreManager.enemycores10)

            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);

            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores10)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);

                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            if (other.gameObject.name == "Enemy11")
            if (ScoreManager.playerscores > ScoreManager.enemycores11)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores11)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores11)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }

            // An object tagged Enemy1 whose name matches none of the twelve gets only the effect
            // and the name record.
            if (other.gameObject.name == "Enemy12")
            if (ScoreManager.playerscores > ScoreManager.enemycores12)
            {
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores < ScoreManager.enemycores12)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 10000);
            }
            else if (ScoreManager.playerscores == ScoreManager.enemycores12)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(-away * Time.deltaTime * 3000);
                // This is the last block; another enemy would need both its own name block here
                // and its own counter in ScoreManager.
                StartCoroutine(moveenemy(other.gameObject));
                other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                other.gameObject.GetComponent<EnemyScript>().move = false;
                other.gameObject.GetComponent<Rigidbody>().AddForce(away * Time.deltaTime * 3000);
            }
        }


        // This is checked apart from the enemy branch; a Gameover hit flags the level lost and
        // shows the lose panel, and nothing here hides it again.
        if (other.gameObject.tag == "Gameover")
        {
            // LevelManager._instance must already be set when a Gameover hit arrives, or this line
            // throws.
            LevelManager._instance.youwon = false;
            youlose.SetActive(true);


            
        }
    }
    /// <summary>
    /// Resumes the enemy's chase after a 2 s stun, unless it has fallen off by then.
    /// </summary>
    IEnumerator moveenemy(GameObject other)
    {
        // WaitForSeconds uses scaled time, so a timeScale of 0 keeps the enemy stunned until time
        // resumes.
        yield return new WaitForSeconds(2);
        // A missing EnemyScript ends the coroutine, so the agent and movement are not switched
        // back on.
        if (other.gameObject.GetComponent<EnemyScript>() == null)
        {
            yield break;
        }
        // The agent is re-enabled before move, restoring both switches the hit turned off.
        other.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
        other.gameObject.GetComponent<EnemyScript>().move = true;
    }

    void Update()
    {
        // Score 1 sets scale 3 and score 2 sets 3.5; any other score leaves the size as it is.
        if(ScoreManager.playerscores ==1&&!scale)
        {
            // The shared flag is set first, so the first Player to see it false resizes and the
            // rest skip until it is cleared again.
            scale = true;
            // localScale is set outright, not multiplied, so repeated runs at the same score give
            // the same size.
            gameObject.transform.localScale = new Vector3(3f, 3f, 3f);
        }
        if (ScoreManager.playerscores ==2 && !scale)
        {
            scale = true;
            gameObject.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
        }
    }
}
