/*
 * Turns this sprite red and flags the level won when it collides with an object tagged Collider1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScriptCollider : MonoBehaviour
{
	private SpriteRenderer spriteRender;



	void OnCollisionEnter2D (Collision2D col)
	{
		if(col.gameObject.tag=="Collider1")
		{
			spriteRender=GetComponent<SpriteRenderer>();
			spriteRender.color= Color.red;
			TimeCount.isWon=true;
			print("now Won");
		}
	
	}
}
