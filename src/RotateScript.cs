using UnityEngine;

/// <summary>
/// Spins this object at zVal degrees per second around z.
/// </summary>
public class RotateScript : MonoBehaviour
{

	private Vector3 rotate;
	public float zVal;

	void Start()
	{
		rotate = new Vector3 (0, 0, zVal);
	}

	void Update()
	{
		// Dividing by time scale keeps it spinning when the hint pauses time; at zero this gives
		// zero over zero.
		transform.Rotate (rotate * (Time.deltaTime / Time.timeScale));



	}
}
