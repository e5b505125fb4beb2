/*
 * Forwards physical collisions, and trigger entries by objects not tagged Water, to the linked
 * LineCreator's TouchMethod.
 */
using UnityEngine;

public class MouseCollider : MonoBehaviour
{

	public LineCreator lineCreator;

	void OnCollisionEnter2D (Collision2D col)
	{
		lineCreator.TouchMethod ();
		
		print ("collided");
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.tag!="Water"){
		lineCreator.TouchMethod ();
		}
		
	}

}
