using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the chosen level in statics so it survives the scene load.
/// </summary>
public class LevelManager : MonoBehaviour
{  
	//Static variable to hold the value which we will pass from one scene to another


	public static int selectedLevelno;
	/// <summary>
	/// Set only by ResetScript here, which assigns it to itself.
	/// </summary>
	public static int selectedShapeno;


	//Manages the scene navigation between different scenes
	public void LoadScene (string name)
	{
		//load the scene with the name string passed as the parameter
		SceneManager.LoadScene (name);
	}


	//Stores the selected level number
	public void LoadLevel (int number)
	{
		//pass the selected level number to the static variable 
		selectedLevelno = number;
	}

}
