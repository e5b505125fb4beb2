/*
 * When a Player1-tagged object collides, freezes both its rigidbody and this object's, then flags
 * the level won.
 */
using UnityEngine;

public class Script6 : MonoBehaviour
{
	public void OnCollisionEnter2D (Collision2D col)
	{
		if(col.gameObject.tag=="Player1")
		{
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
			gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
			TimeCount.isWon=true;
		}
	}
}
