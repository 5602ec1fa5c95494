/*
 * Spins its object about the z axis at rotation degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarScript : MonoBehaviour {
    public float rotation;
    void Start()
    {
    }
    void Update () {
        transform.Rotate(0,0,rotation*Time.deltaTime);
    }
}
