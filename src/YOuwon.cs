/*
 * Each Start adds one to a count shared across instances and saves it as Totallscore; counts
 * overwrites it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class YOuwon : MonoBehaviour {

	public static int count;
	
	void Start ()
    {
        count++;
        Debug.Log("Crowncount"+count);
        PlayerPrefs.SetInt("Totallscore", count);
        Debug.Log(PlayerPrefs.GetInt("Totallscore"));
    }

    public void counts(int crowns)
    {
        count = crowns;
    }
}
