/*
 * On a collision with any object not named Collider, turns this sprite red, sets the win flag and
 * freezes that object.
 */
using UnityEngine;

public class RedWinLine : MonoBehaviour
{
	private SpriteRenderer spriteRender;

	void OnCollisionEnter2D (Collision2D col)
	{
		if(col.gameObject.name!="Collider")
		{
			spriteRender=GetComponent<SpriteRenderer>();
			spriteRender.color= Color.red;
			TimeCount.isWon=true;
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
			print("now Won");
		}
		
	}
}
