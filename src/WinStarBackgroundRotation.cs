using UnityEngine;
using UnityEngine.UI;

public class WinStarBackgroundRotation : MonoBehaviour {
    Transform objectRotate;
    Vector3 localObjectRotate;
    // Use this for initialization
    void Start()
    {
        // This turns 3.5 degrees about z per frame, so the speed depends on frame rate, e.g. 210
        // degrees a second at 60 fps.
        localObjectRotate = new Vector3(0, 0, 3.5f);
        objectRotate = gameObject.GetComponent<Transform>();
        // Rotating here as well means the first rendered frame is already turned.
        objectRotate.Rotate(localObjectRotate);
    }
    // Update is called once per frame
    void Update()
    {
        objectRotate.Rotate(localObjectRotate);
    }
  }
