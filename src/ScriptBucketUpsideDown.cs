/*
 * Sets the win flag on any frame where the z rotation, rounded, is exactly 180 degrees.
 */
using UnityEngine;

public class ScriptBucketUpsideDown : MonoBehaviour {
	private float angle;
	void Update()
	{
		angle=Mathf.Round(transform.rotation.eulerAngles.z);
		if (angle==180f)
		{
			print("flip Won");
			TimeCount.isWon = true;
		}
	}

}
