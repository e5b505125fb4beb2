/*
 * Counts Player1 collisions in a static counter shared by all instances. Each collision freezes
 * the object that hit and turns the hit sprite red. At two, Update sets the win flag and zeroes
 * the counter. Each instance's Start also zeroes it.
 */
using UnityEngine;

public class Script7 : MonoBehaviour
{
	private SpriteRenderer spriteRender;
	private static int count;

	void Start ()
	{
		count=0;
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "Player1") {
			count++;
			col.gameObject.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;
			spriteRender = GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			print(count);
		}
	}
	public void Update ()
	{
		if (count == 2) {
			TimeCount.isWon = true;
			spriteRender = GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			count = 0;
		}
	}
}
