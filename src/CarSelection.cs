using UnityEngine;
using UnityEngine.SceneManagement;

public class CarSelection : MonoBehaviour {

	public Color[] arry1;

	public GameObject truck;
	public GameObject truck1;

	private int currentColorNumber;

	// Use this for initialization
	void Start ()
	{
		currentColorNumber = 0;
		// The tint starts at index 0. arry1 must hold at least one colour, or indexing throws.
		truck.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
		truck1.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
	}
	
	/// <summary>
	/// value is the step, usually +1 or -1. Going past 4 wraps to 0, and below 0 jumps to
	/// 4. Example: from 3, +1 gives 4 and then 0; from 1, -1 gives 0 and then 4. arry1 therefore
	/// needs at least 5 entries.
	/// </summary>
	public void OnCarChangeBtn(int value)
	{
		currentColorNumber += value;
		if (currentColorNumber > 4)
		{
			currentColorNumber = 0;
		}
		else if (currentColorNumber < 0)
		{
			currentColorNumber = 4;
		}
		truck.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
		truck1.gameObject.GetComponent<Renderer>().material.color = arry1[currentColorNumber];
	}
	public void OnPlayBtn()
	{
		// The chosen tint index is saved so the next scene can read it back after the load.
		PlayerPrefs.SetInt("ColorNumber", currentColorNumber);
		SceneManager.LoadScene("Snow1");
	}
	
}
