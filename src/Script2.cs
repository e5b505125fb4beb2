/*
 * When an object tagged Player1 collides, turns this sprite red, sets the static win flag and
 * freezes that object's rigidbody.
 */
using UnityEngine;

public class Script2 : MonoBehaviour
{
	private SpriteRenderer spriteRender;
	void OnCollisionEnter2D (Collision2D col)
	{
		if(col.gameObject.tag=="Player1")
		{
			spriteRender=GetComponent<SpriteRenderer>();
			spriteRender.color= Color.red;
			TimeCount.isWon=true;
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
			print("now Won");
		}
	}
}
