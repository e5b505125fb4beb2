/*
 * Clears the static started, won and failed flags, so the next scene does not begin with a
 * leftover win or failure.
 */
using UnityEngine;

public class ResetScript : MonoBehaviour
{
	public void resetValue()
	{

		LineCreator.isGameStarted=false;
		TimeCount.isWon=false;

		FailedScript.isFailed = false;
		LevelManager.selectedLevelno=LevelManager.selectedLevelno;
		LevelManager.selectedShapeno=LevelManager.selectedShapeno;




	}
	public void menuScreenTouch()
	{

		LineCreator.isGameStarted=false;
		TimeCount.isWon=false;
		FailedScript.isFailed = false;
	}
}
