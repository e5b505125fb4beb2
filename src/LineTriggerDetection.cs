/*
 * Freezes any object tagged Line that enters this trigger and sets the static win flag.
 */
using UnityEngine;

public class LineTriggerDetection : MonoBehaviour
{
	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.tag=="Line")
		{
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
			TimeCount.isWon=true;
		}			
	}
}
