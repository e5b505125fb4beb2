/*
 * Flags the level won when this object collides with a DownBorder-tagged object.
 */
using UnityEngine;

public class ScriptBowl : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "DownBorder") {
			TimeCount.isWon = true;

		}
	}
}
