/*
 * Loads a scene by build index and passes a car number to DataHandler for the spinner that is
 * active, or loads the main menu scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoad : MonoBehaviour
{
    /// <summary>
    /// Needs at least eight entries, because LoadLevel reads indices 0 to 7 and throws on a shorter
    /// array.
    /// </summary>
    public GameObject[] spinner;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void LoadLevel(int i)
    {

        Application.LoadLevel(i);

        // Spinner index k maps to car number k+1, so spinner[0] selects car 1. Each active spinner
        // makes its own selectCar call, in array order.
        if (spinner[0].activeInHierarchy)
        {
            DataHandler._instance.selectCar(1);
        }
        if (spinner[1].activeInHierarchy)
        {
            DataHandler._instance.selectCar(2);
        }
        if (spinner[2].activeInHierarchy)
        {
            DataHandler._instance.selectCar(3);
        }
        if (spinner[3].activeInHierarchy)
        {
            DataHandler._instance.selectCar(4);
        }
        if (spinner[4].activeInHierarchy)
        {
            DataHandler._instance.selectCar(5);
        }
        if (spinner[5].activeInHierarchy)
        {
            DataHandler._instance.selectCar(6);
        }
        if (spinner[6].activeInHierarchy)
        {
            DataHandler._instance.selectCar(7);
        }
        if (spinner[7].activeInHierarchy)
        {
            DataHandler._instance.selectCar(8);
        }
    }
    public void Quit()
    {
        // Loads by name, so a scene called Main_Menu must be in the build settings.
        SceneManager.LoadScene("Main_Menu");
    }
}
