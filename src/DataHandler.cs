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
        // The first DataHandler to start becomes the shared instance. A later copy, made when its
        // scene loads again, is destroyed before it can reset the chosen vehicle.
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        // Only the shared instance starts the selection at vehicle 1.
        carSel = 1;

    }

    public void selectCar(int car)
    {
        carSel = car;
    }

    void Update () {

        Debug.Log(carSel);

    }
}
