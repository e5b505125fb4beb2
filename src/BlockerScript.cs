/*
 * Any 2D collider entering this trigger calls TouchMethod on the linked LineCreator, with no
 * filter on what entered.
 */
using UnityEngine;
using UnityEngine.UI;


public class BlockerScript : MonoBehaviour {

    public LineCreator lineCreator;

    void OnTriggerEnter2D (Collider2D col)
    {
        lineCreator.TouchMethod();
    }
}
