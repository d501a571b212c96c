/*
 * Button handlers that load scenes by name, open an external page or quit the application. Update
 * also stops the screen from dimming while this component is active.
 */
using UnityEngine.UI;
using UnityEngine;

public class UIManager : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }
    public void PlayClick()
    {
        Application.LoadLevel("MainScene");
    }

    public void HelpClick()
    {
        Application.LoadLevel("Help");
    }
    public void MoregamesClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Games%20Studio&hl=en");
    }
    public void back()
    {
        Application.LoadLevel("CarMenu");
    }
    public void QuitClick()
    {
        Application.Quit();
    }



}
