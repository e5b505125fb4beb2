/*
 * Shows how many lines have been drawn against the level's shape limit, e.g. "3 / 5". The limit is
 * read once at Start, while the line count is re-read every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShapeCount : MonoBehaviour
{

    LineCreator lineCreator;
    Text ShapeText;
    int shapeno;
    // Use this for initialization
    void Start()
    {
       shapeno = LevelController.shapeno;
        Debug.Log("Got the shapeno");
        ShapeText = GetComponent<Text>();
        lineCreator = GameObject.Find("LineCreator").GetComponent<LineCreator>();
    }

    // Update is called once per frame
    void Update()
    {
            ShapeText.text = lineCreator.lineCount + " / " + shapeno.ToString();
    }
}
