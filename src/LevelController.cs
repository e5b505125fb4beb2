using UnityEngine;
using UnityEngine.UI;
using System;
/// <summary>
/// Builds the level chosen on the select screen and loads its line limit, time and hint.
/// </summary>
public class LevelController : MonoBehaviour
{
	public GameObject[] Levels; //Array of game objects with element count for the levels
	public Sprite[] LevelHints; //Array of sprite objects with the element count of the levels.
	/// <summary>
	/// These arrays are indexed by level number minus one, so each must hold one entry per level.
	/// </summary>
	public int[] shapenos;
	public float[] durations;
	public GameObject panel; // Reference to the panel controller in the scene
	private GameObject hintPlace;
	private Text txtLevelno;
	/// <summary>
	/// Copied from LevelManager.selectedLevelno; zero means no level was chosen and nothing is
	/// built.
	/// </summary>
	private static int levelno;
	public static int shapeno;
	public static float time;
	public GameObject bannerObj;
	private Banner banner;
	
	void Start()
	{
		//getting text object
		txtLevelno=GameObject.Find("Level_no").GetComponent<Text>();
		//get the hint place object
		hintPlace=GameObject.Find("hint_place");
		//get the level number which we have passed from level select screen
		levelno=LevelManager.selectedLevelno;
		//get the banner object
		banner=bannerObj.GetComponent<Banner>();
		//make the level text field with the level no
		txtLevelno.text="Level "+(levelno).ToString();
		//if levelno not zero then instantiate the level according to the level no
		if (levelno != 0) {
			// Level 1 uses element 0, so level 5 uses Levels[4].
			Instantiate (Levels [levelno - 1]); } //Instantiate the required level
		//getting the shape number
		if(levelno!=0)
		{
		// Static so other scripts can read this level's shape value.
		shapeno=shapenos[levelno-1];
		}
		//getting the duration of the level
		if(levelno!=0)
		{
		// Static so other scripts can read this level's time limit.
		time=durations[levelno-1];
		}
	}
	/// <summary>
	/// Shows the ad if it is ready, then pauses the game and shows this level's hint.
	/// </summary>
	public void SelectHint()
	{
		//Check for the add if loaded then display it
		 if (banner.interstitial.IsLoaded())
		{
		print("Add loaded");
		banner.interstitial.Show();
		}
		else{
			print ("not Loaded");
		}
		//toggle the hint panel
		if (levelno != 0) {
			// A time scale of zero stops physics while the hint is open.
			Time.timeScale = 0; //Suspend the time
			panel.gameObject.SetActive (true);
			//display the hint according to the level no
			hintPlace.AddComponent<Image> ().sprite = LevelHints [levelno - 1]; } //Set the hint according to the level no
	}
	/// <summary>
	/// Closes the hint panel, resumes time and removes the Image added by SelectHint.
	/// </summary>
	public void cancelHint()
	{
		//toggle the panel visibility off
		Time.timeScale = 1; //Resume game time
		// The Image is destroyed so the next SelectHint can add a fresh one.
		panel.gameObject.SetActive(false);
		//clear the hint image
		Destroy (hintPlace.GetComponent<Image> ());
		//distroy the add, and load a new one for the next hint or fail
		banner.interstitial.Destroy();
		banner.RequestInterstitial();

	}


	
	
	
	
	
}
