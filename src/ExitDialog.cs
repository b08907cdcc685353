/*
 * Slides an exit dialog on screen while Escape is held and disables the three main menu buttons
 * under it. The X and Yes handlers slide it back out to the left and re-enable those buttons, and
 * the No handler quits.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

    private void Update()
    {
        // GetKey is true on every frame the key is held, so the tween and the disabling repeat
        // each frame until the key is released.
        if (Input.GetKey(KeyCode.Escape))
        {
           
            iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
            GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("MoreGames").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("PrivacyPolicy").GetComponent<tk2dButton>().enabled = false;

        }
    }

    /// <summary>
    /// Quits the application and leaves the dialog and buttons as they are.
    /// </summary>
    private void NoBtn()
    {
        Application.Quit();
    }

    private void YesBtn()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.cookie.maker.game");
       
        // This is the same slide-out and re-enable as XBtn, run after the store page is opened.
        iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", -10.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("MoreGames").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("PrivacyPolicy").GetComponent<tk2dButton>().enabled = true;
    }
    private void XBtn()
    {
        iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", -10.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("MoreGames").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("PrivacyPolicy").GetComponent<tk2dButton>().enabled = true;
    }
}
