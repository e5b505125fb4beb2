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
		// Unscaled frame time keeps it spinning when the hint pauses time.
		transform.Rotate (rotate * Time.unscaledDeltaTime);



	}
}
