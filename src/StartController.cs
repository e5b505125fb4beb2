/*
 * Main-menu controller that toggles a quit confirmation with Escape. While the quit flag is set,
 * the panel is shown, the particle effect is hidden and Play is disabled. Update reapplies this
 * every frame from the flag, so cancel only needs to flip it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class StartController : MonoBehaviour
{
    public GameObject panel;
    public GameObject particleSystem;
    public bool quit;
    Button play;
    // Use this for initialization
    void Start()
    {
        quit = false;
        play = GameObject.Find("Play").GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Each Escape press toggles the flag, so a second press closes the panel again.
            quit = !quit;
        }
        if (quit == true)
        {
            panel.SetActive(true);
            particleSystem.gameObject.SetActive(false);
            play.interactable =false;
        }
        else if (quit == false)
        {

            panel.SetActive(false);
            particleSystem.gameObject.SetActive(true);
            play.interactable =true;
        }
    }

    public void quitGame()
    {
        print("Quit requested");
        // In the editor this only logs. Elsewhere the application quits normally.
        if (!Application.isEditor)
        {

            Application.Quit();
        }
    }

    public void cancel()
    {
        quit = !quit;
    }
}
