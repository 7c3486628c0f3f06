using UnityEngine;

public class DataHandler : MonoBehaviour {

    /// <summary>
    /// Shared instance that other screens call to record the chosen vehicle.
    /// </summary>
    public static DataHandler _instance;
    /// <summary>
    /// Static, so the chosen vehicle number survives scene loads even apart from the object.
    /// </summary>
    public static int carSel;

    void Awake()
    {
        // Keeps this object alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start ()
    {
        // The first DataHandler to start becomes the shared instance; later ones are left
        // unassigned.
        if (_instance == null)
        {
            _instance = this;
        }

        // Every Start resets the selection to vehicle 1, including the start of a later copy.
        carSel = 1;

    }

    public void selectCar(int a)
    {
        carSel = a;
    }

    void Update () {

        Debug.Log(carSel);

    }
}
