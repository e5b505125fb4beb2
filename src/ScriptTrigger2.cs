/*
 * Counts Player1 trigger entries in a static counter shared by all instances. Update flags a win
 * at two, then resets the counter.
 */
using UnityEngine;

public class ScriptTrigger2 : MonoBehaviour
{
	private static int count;
	void Start()
	{
		count=0;
	}
	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.tag=="Player1"){
			count++;

			print(count);
		}
			
	}

	public void Update()
	{
		if(count==2)
		{
			TimeCount.isWon=true;
			count=0;
		}
	}

}
