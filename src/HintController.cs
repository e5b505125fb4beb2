/*
 * Spawns the hint prefab for the selected level at this object's position.
 */
using UnityEngine;

public class HintController : MonoBehaviour {

    public GameObject[] LevelHints;

    int levelno;

	void Start () {

        levelno = LevelManager.selectedLevelno;

        // Level 0 gets no hint. Level n uses index n-1, so level 3 spawns LevelHints[2].
        if (levelno != 0)
        {
            Instantiate(LevelHints[levelno-1], transform.position, Quaternion.identity);
        }

    }

}
