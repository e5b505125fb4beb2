/*
 * On a collision with a Player1-tagged object, sets the win flag, freezes that object and turns
 * this sprite red.
 */
using UnityEngine;

public class Script5 : MonoBehaviour
{
	private SpriteRenderer spriteRender;
	void OnCollisionEnter2D (Collision2D col)
	{
		if(col.gameObject.tag=="Player1"){
			TimeCount.isWon=true;
			spriteRender=GetComponent<SpriteRenderer>();
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
			spriteRender.color=Color.red;
		}


	}

}
