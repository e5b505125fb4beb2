/*
 * Runs the level countdown and publishes results through static fields read by the completion
 * scene. Start caches scene objects and copies LevelController.time into the countdown, the
 * fill-bar reference and the overtime counter. Update waits for LineCreator.isGameStarted. After
 * that it counts down until isWon is set elsewhere, and then it records the time and line count
 * and loads the completion scene after 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCount : MonoBehaviour
{
    Text timeText;
    GameObject levelDesc;
    public LevelManager levelManager;
    Image timeImage;
    LineCreator lineCreator;

    float timeLim;
    public static bool isWon;
    public static bool isFailed;
    float timeImageValue;
    float actualTimeOut;
    public static float resultTime;
    public static float actualTime;
    public static float timeOut;

    public static int resultShape;
    public GameObject FailPanel;

    // Use this for initialization
    void Start()
    {
        lineCreator = GameObject.Find("LineCreator").GetComponent<LineCreator>();
        timeImage = GameObject.Find("TimeImage").GetComponent<Image>();
        levelDesc = GameObject.Find("LevelDescription");
        timeText = GetComponent<Text>();
        timeLim = LevelController.time;
        actualTime = timeLim;
        actualTimeOut = timeLim;
        // Two decimals with the point shown as a colon, e.g. 12.5 is displayed as 12:50.
        timeText.text = timeLim.ToString("F2").Replace('.', ':');
        timeImageValue = timeLim;
    }

    // Update is called once per frame
    void Update()
    {

        if (LineCreator.isGameStarted)
        {
            levelDesc.gameObject.SetActive(false);

            if (isWon == false)
            {
                if (timeLim >= 0)
                {
                    timeLim -= Time.deltaTime;
                    timeText.text = timeLim.ToString("F2").Replace('.', ':');
                    timeText.color = Color.red;
                    // The bar shows the fraction of time left: with a 30 s limit and 12 s
                    // remaining it is 0.4 full.
                    timeImage.fillAmount = timeLim / timeImageValue;
                }
                else
                {
                    timeText.text = "0";
                    timeText.color = Color.gray;

                    // Overtime starts from the limit read at Start, so unless LevelController.time
                    // changes it passes the limit on the first frame after the countdown goes
                    // negative. It then records results and shows the fail panel again on every
                    // following frame while the game stays started.
                    actualTimeOut += Time.deltaTime;
                    if (actualTimeOut > LevelController.time)
                    {

                        resultTime = actualTimeOut;
                        resultShape = lineCreator.lineCount;
                        FailedScript.isFailed = true;
                        isFailed = true;
                        FailPanel.SetActive(true);
                    }
                }
            }
            else
            {
                timeText.color = Color.blue;
                timeText.text = timeText.text;
                // A positive timeOut tells WinScript the level was beaten before the limit.
                timeOut = timeLim;
                Debug.Log("won");
                Debug.Log("actualTime " + timeLim);
                if (timeLim > 0)
                {
                    resultTime = timeLim;
                }
                else
                {
                    Debug.Log("alter " + actualTimeOut);
                    resultTime = actualTimeOut;
                }
                resultShape = lineCreator.lineCount;
                // Clearing the flag stops Update from entering this branch again, so WinLevel is
                // scheduled only once.
                LineCreator.isGameStarted = false;
                Invoke("WinLevel", 1.5f);
            }
        }
    }

    void WinLevel()
    {
        levelManager.LoadScene("LevelCompleteScene");
    }

    void levelFail()
    {
        levelManager.LoadScene("LevelInCompleteScene");
    }

}
