/*
 * Level-complete screen. It turns TimeCount's static results into elapsed time and line count,
 * greys out the time or shape star when a limit was exceeded, and saves stars, progress and best
 * time in PlayerPrefs. An interstitial ad is also shown on a repeating count of wins. Start does
 * all of this in one pass. The next-level action only updates LevelManager.selectedLevelno.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Runtime.InteropServices;
public class WinScript : MonoBehaviour
{
    public TimeCount timeCount;
    public LevelController levelController;


    int resultShape;
    int SuccessStar;
    int TimeStar;
    int ShapeStar;
    int levelno;
    int newLevel;
    int achivedLevel;
    float resultTime;
    public LevelManager levelManager;
    Text textTime;
    Text textShape;
    Text textDisplayResultTime;
    Text textDisplayResultShape;
    public Image imageBackSuccess;
    public Image imageBackTime;
    public Image imageBackShape;
    public Image imageSuccess;
    public Image imageTime;
    public Image imageShape;
    string timeLevel;
    string successStar;
    string timeStar;
    string shapeStar;
    string levelReached;
    public GameObject nextButton;
    public GameObject menuButton;
    public GameObject resetButton;
    public GameObject bannerVideoObject;
    BannerVideo bannerVideo;
    /// <summary>
    /// Static, so it counts wins across loads of this scene for the life of the app.
    /// </summary>
    static int WinCount = 0;

    public GameObject bannerObj;
    Banner banner;
    private void Start()
    {
        banner = bannerObj.GetComponent<Banner>();
        WinCount += 1;
        levelno = LevelManager.selectedLevelno;
        // Shows the interstitial if it is loaded when the count reaches 6. Resetting to 1 means
        // the next show comes 5 wins later rather than 6.
        if (WinCount % 6 == 0)
        {
            Debug.Log(WinCount);
            if (banner.interstitial.IsLoaded())
            {
                Debug.Log("Add loaded");
                banner.interstitial.Show();
            }
            else
                Debug.Log("not Loaded");
            WinCount = 1;

            Debug.Log("After " + WinCount);
        }
        Debug.Log(levelno);
        if (TimeCount.timeOut > 0)
        {
            // For a win before the limit, elapsed time is the limit minus the time left: with a 30
            // s limit and 12.5 s left, the result is 17.5. Otherwise TimeCount already stored the
            // overtime counter.
            resultTime = Mathf.Abs(TimeCount.resultTime - TimeCount.actualTime);
        }
        else
        resultTime = TimeCount.resultTime;
        resultShape = TimeCount.resultShape;
        timeLevel = "Level_" + LevelManager.selectedLevelno + "_time";

        textTime = GameObject.Find("Text_Time").GetComponent<Text>();
        textDisplayResultTime = GameObject.Find("Result_Time").GetComponent<Text>();
        textShape = GameObject.Find("Text_Shape").GetComponent<Text>();
        textDisplayResultShape = GameObject.Find("Result_Shape").GetComponent<Text>();
        // Level 80 has no next button, so the other two buttons are shifted 100 units to the
        // right.
        if (levelno == 80)
        {
            nextButton.SetActive(false);
            menuButton.transform.position += new Vector3(100, 0, 0);
            resetButton.transform.position += new Vector3(100, 0, 0);
        }
        // A time over the limit loses the time star. The grey image and red text come from
        // disabling the star's background image, which later decides TimeStar.
        if (resultTime > LevelController.time)
        {
            imageBackTime.enabled = false;
            imageTime.gameObject.GetComponent<Image>().color = Color.gray;
            textDisplayResultTime.text = resultTime.ToString("F2").Replace('.', ':');
            textDisplayResultTime.color = Color.red;
        }
        else
        {
            textDisplayResultTime.text = resultTime.ToString("F2").Replace('.', ':');
        }
        // More lines than the shape limit loses the shape star in the same way.
        if (resultShape > LevelController.shapeno)
        {
            imageBackShape.enabled = false;
            imageShape.gameObject.GetComponent<Image>().color = Color.gray;
            textDisplayResultShape.color = Color.red;
        }

        // The stored best time is replaced only when the level was beaten before the limit and the
        // saved value is larger than this result.
        if (TimeCount.timeOut > 0 && PlayerPrefs.GetFloat(timeLevel) > resultTime)
        {
            PlayerPrefs.SetFloat(timeLevel, resultTime);
        }
        textTime.text = TimeCount.actualTime.ToString("F2").Replace('.', ':');
        textShape.text = LevelController.shapeno.ToString();
        textDisplayResultShape.text = (resultShape).ToString();
        // Each star flag defaults to 0 and becomes 1 only if its background image is still enabled
        // after the checks above.
        if (imageBackSuccess.enabled == true)
        {
            SuccessStar = 1;
        }
        if (imageBackTime.enabled == true)
        {
            TimeStar = 1;
        }
        if (imageBackShape.enabled == true)
        {
            ShapeStar = 1;
        }

        successStar = "Success_Star" + LevelManager.selectedLevelno;
        // Star keys are written only while they read below 1, so a star once earned is never
        // cleared by a worse run. levelReached is incremented in the same branch, each time the
        // success key still reads below 1.
        if (PlayerPrefs.GetInt(successStar) < 1)
        {
            PlayerPrefs.SetInt(successStar, SuccessStar);
            achivedLevel = PlayerPrefs.GetInt("levelReached");
            PlayerPrefs.SetInt("levelReached", achivedLevel + 1);
        }
        timeStar = "Time_Star" + LevelManager.selectedLevelno;
        if (PlayerPrefs.GetInt(timeStar) < 1)
        {
            PlayerPrefs.SetInt(timeStar, TimeStar);
        }
        shapeStar = "Shape_Star" + LevelManager.selectedLevelno;
        if (PlayerPrefs.GetInt(shapeStar) < 1)
        {
            PlayerPrefs.SetInt(shapeStar, ShapeStar);
        }


        Debug.Log("LevelCompleted In total " + PlayerPrefs.GetInt("levelReached"));
    }


    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            levelManager.LoadScene("LevelScene");
        }
    }
    /// <summary>
    /// Sets the level for the next scene load but loads nothing itself.
    /// </summary>
    public void PropogateNextLevel()
    {
        newLevel = levelno + 1;
        LevelManager.selectedLevelno =newLevel;



    }

}
