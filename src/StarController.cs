/*
 * Fills the level-select screen from saved progress. Pages 1 to 5 each hold 15 level buttons and
 * page 6 holds 5, for 80 levels. For each button, the script locks it if the level is out of reach
 * and then turns on the star images that have been earned.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarController : MonoBehaviour
{
    GameObject SelectionPage;
    public LevelManager levelManager;
    Transform levelChild;
    Transform star;
    Transform child;
    int count;
    int pageno = 1;
    int selectionPageno;
    int levelreached;
    int childInt;
    string stringSuccessStar;
    string stringTimeStar;
    string stringShapeStar;
    string levelNo;
    string childno;
    public Sprite lockImage;
    // Use this for initialization
    void Start()
    {
        
         // Shared fields carry state between the helpers: each page method sets SelectionPage and
         // count, and lockingMethod and StarAssignMethod read them.
         while(pageno < 6)
        {
            SelectionPageMethod(pageno);
            pageno++;
        }
         SelectionPageMethodLast(6);
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {  
            levelManager.LoadScene("StartScene");           
        }
    }
    //Last Page
    void SelectionPageMethodLast(int selectionPageno)
    {
        // count runs from 1 to 5 here and from 1 to 15 on the other pages. It is used as a 1-based
        // child index, so count 1 is the first button.
        count = 1;
        SelectionPage = GameObject.Find("Selection_page_" + selectionPageno);

        while (count < 6)
        {
            lockingMethod();
            StarAssignMethod(SelectionPage);
            count++;
        }
    }
    //Others Pages
    void SelectionPageMethod(int selectionPageno)
    {
        count = 1;
        SelectionPage = GameObject.Find("Selection_page_" + selectionPageno);
     
        while (count < 16)
        {
            lockingMethod();
            StarAssignMethod(SelectionPage);
            count ++;
        }
    }
    void lockingMethod()
    {
        // A missing levelReached key reads as 0, so on a fresh install only level 1 stays open.
        levelreached = PlayerPrefs.GetInt("levelReached");
        child = SelectionPage.transform.GetChild(count - 1);
        childno = child.transform.GetChild(0).gameObject.GetComponent<Text>().text;
        // The first child's Text must hold the level number as an integer, or int.Parse throws.
        childInt = int.Parse(childno);
        // A level is open up to one past the highest reached. With levelReached 7, levels 1 to 8
        // stay playable and level 9 onward is locked. Locking clears the label, shows lockImage
        // and disables the button.
        if (childInt > levelreached + 1)
        {
            child.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;
            child.gameObject.GetComponent<Image>().sprite = lockImage;
            child.gameObject.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// The save keys are the star name followed by the button's label, e.g. "Time_Star12". Children
    /// 1, 2 and 3 of the button are the success, time and shape star images, and each is enabled
    /// only when its key equals 1.
    /// </summary>
    void StarAssignMethod(GameObject SelectionPage)
    {
        levelChild = SelectionPage.transform.GetChild(count - 1);
        levelNo = levelChild.transform.GetChild(0).gameObject.GetComponent<Text>().text;
        stringSuccessStar = "Success_Star" + levelNo;
        stringTimeStar = "Time_Star" + levelNo;
        stringShapeStar = "Shape_Star" + levelNo;
        if (PlayerPrefs.GetInt(stringSuccessStar) == 1)
        {
            star = levelChild.transform.GetChild(1);
            star.gameObject.GetComponent<Image>().enabled = true;

        }
        if (PlayerPrefs.GetInt(stringTimeStar) == 1)
        {
            star = levelChild.transform.GetChild(2);
            star.gameObject.GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt(stringShapeStar) == 1)
        {
            star = levelChild.transform.GetChild(3);
            star.gameObject.GetComponent<Image>().enabled = true;
        }
    }
}
