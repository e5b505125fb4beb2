/*
 * Polls each frame for a failure flag, hides the game objects, clears the active line and counts
 * failures. It shows the interstitial from Banner whenever the count reaches a multiple of four.
 */
using UnityEngine;

public class FailedScript : MonoBehaviour {

    public static bool isFailed = false;

    public GameObject gameDefaults;
    public LineCreator lineCreator;

    private static int failCount = 0;

    public GameObject bannerObj;

    private Banner banner;

    void Start()
    {
        banner = bannerObj.GetComponent<Banner>();
    }

	void Update ()
    {
        if (isFailed == true) {
            print("fail Comming");
            gameDefaults.SetActive(false);
            lineCreator.activeLine = null;
            failCount++;
            print(failCount);
            isFailed = false;
        }


        // failCount starts at 0, so this fires on the first frame and resets the count to 1. After
        // that, failures 2, 3 and 4 bring it back to 4, so the ad shows every third failure.
        if (failCount%4 == 0)
        {
            print(failCount);
            print("Fail In 3");
            if (banner.interstitial.IsLoaded())
            {
                print("Add loaded");
                banner.interstitial.Show();
            }
            else
            {
                print("not Loaded");
            }

            failCount = 1;

            print("After " + failCount);
        }
        
    }


}
