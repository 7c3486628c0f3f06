/*
 * Hides the assigned Panel object each time Off is called.
 */
using UnityEngine;

public class Ok : MonoBehaviour
{
   
    public GameObject Panel;

    public void Off()
    {
        Panel.SetActive(false);
    }
}
