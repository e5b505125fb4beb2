/*
 * Keeps the attached 2D body kinematic from the start and switches it to dynamic physics on the
 * first left click or tap.
 */
using UnityEngine;

public class BallScriptOnTouch : MonoBehaviour {

    void Start()
    {
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
    }

    void Update () {
        if (Input.GetMouseButtonDown (0)) {
            GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Dynamic;
        }
    }
}
