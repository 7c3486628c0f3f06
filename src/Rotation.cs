/*
 * Spins the object about its local z axis at 200 degrees per second.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{

	
    void Update()
    {
        transform.Rotate(0, 0, 1 * Time.deltaTime*200);
    }
}
