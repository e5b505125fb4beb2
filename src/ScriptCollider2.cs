/*
 * Flags a win once this object has collided with both a Collider1-tagged and a Collider2-tagged
 * object, in either order.
 */
using UnityEngine;

public class ScriptCollider2 : MonoBehaviour
{
	private SpriteRenderer spriteRender;
	private bool isCollider1Touched;
	private bool isCollider2Touched;
	private int count;

	void Update()
	{
		// The per-tag flags stop repeat hits on one tag from counting twice, so count reaches 2
		// only after both tags. It never decreases, so every later frame sets the win again.
		if(count==2)
		{
			spriteRender=GetComponent<SpriteRenderer>();
			spriteRender.color= Color.red;
			TimeCount.isWon=true;
			print("now Won");
		}
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		print("Collision occuring");
		print(col.gameObject.tag);
			if(col.gameObject.tag=="Collider1" && isCollider1Touched==false)
		{
			count++;
			
			print("Collider1 Touched");
			isCollider1Touched=true;
		}
		if(col.gameObject.tag=="Collider2" && isCollider2Touched==false)
		{
			count++;
			
			print("Collider2 Touched");
			isCollider2Touched=true;
		}
	}
}
