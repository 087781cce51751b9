/*
 * Spins its object about the local down axis at speed degrees per second while isEnabled is set.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    //Settings
    public bool isEnabled;
    public float speed = 10.0f;
    
    void Update()
    {
        //Calculations
        if (isEnabled)
        {
            transform.Rotate(Vector3.down * Time.deltaTime * speed);
        }
    }

    public void SetRotation(bool opt)
    {
        // HomeSwitch.SetRotation sets this for every CubeTag object.
        isEnabled = opt;
    }
    
}
