/*
 * Reads the car index stored in DataHandler.carSel when the object starts, logs it, and shows the
 * matching spinner object while switching off the lower-numbered spinners. Values 0 and 1 both
 * show Spinner1. Any value outside 0 to 8 changes no spinner, so each keeps the active state it
 * has in the scene.
 */
using UnityEngine;

public class DataImplementation : MonoBehaviour
{
    /// <summary>
    /// A copy of DataHandler.carSel taken in Start; any value set in the Inspector is overwritten
    /// when the object starts.
    /// </summary>
    public int carSelected;
    public GameObject Spinner1,Spinner2,Spinner3,Spinner4,Spinner5,Spinner6,Spinner7,Spinner8;
    void Start()
    {
        carSelected = DataHandler.carSel;
        Debug.Log(carSelected);
        // Index 0 gives the same result as 1. This check is separate from the else-if chain below,
        // which then matches nothing for 0.
        if (carSelected == 0)
        {
            Spinner1.SetActive(true);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
        }
        if (carSelected == 1)
        {
            Spinner1.SetActive(true);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
        }
        else if (carSelected == 2)
        {
            Spinner1.SetActive(false);
            Spinner2.SetActive(true);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
        }
        else if (carSelected == 3)
        {
            Spinner1.SetActive(false);
            Spinner2.SetActive(false);
            Spinner3.SetActive(true);
            Spinner4.SetActive(false);
        }
        else if (carSelected == 4)
        {
            Spinner1.SetActive(false);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(true);
            
        }
        else if (carSelected == 5)
        {
            // From here on, each branch turns off only the spinners numbered below the chosen one.
            // For carSelected 5, Spinners 1 to 4 go off and 5 goes on, while 6 to 8 keep their
            // current state.
            Spinner1.SetActive(false);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
            Spinner5.SetActive(true);


        }
        else if (carSelected == 6)
        {
            Spinner1.SetActive(false);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
            Spinner5.SetActive(false);
            Spinner6.SetActive(true);


        }
        else if (carSelected == 7)
        {
            Spinner1.SetActive(false);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
            Spinner5.SetActive(false);
            Spinner6.SetActive(false);
            Spinner7.SetActive(true);


        }
        else if (carSelected == 8)
        {
            Spinner1.SetActive(false);
            Spinner2.SetActive(false);
            Spinner3.SetActive(false);
            Spinner4.SetActive(false);
            Spinner5.SetActive(false);
            Spinner6.SetActive(false);
            Spinner7.SetActive(false);
            Spinner8.SetActive(true);


        }
    }
}
