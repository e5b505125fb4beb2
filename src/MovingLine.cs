/*
 * Remembers the body of whatever last touched this object and pushes it rightward at one unit per
 * second every frame.
 */
using UnityEngine;

public class MovingLine : MonoBehaviour
{

    private bool isCollided;
    private Rigidbody2D CollisionObject;

    void OnCollisionEnter2D(Collision2D col)
    {


        // A later collision replaces the stored body. If the other object has no Rigidbody2D, this
        // becomes null and the pushing stops.
        CollisionObject = col.gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        if (CollisionObject != null)
            CollisionObject.velocity = new Vector3(1, 0, 0);


    }
}
