/*
 * Pause-menu actions that log, wait, and then change scene or open an external page. The
 * scene-changing methods are iterators and do nothing unless started with StartCoroutine, and the
 * social links are chosen by a numeric id.
 */
using UnityEngine;
using System.Collections;

public class Paused_Menu1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    IEnumerator Home_Fun()
    {
        Debug.Log("Go to the Home Screen (MainMenu)");
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel("MainMenu");
    }

    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        yield return new WaitForSeconds(1.0f);
        // Relies on build order: the scene one index below the current one is loaded.
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    IEnumerator Restart_Fun()
    {
        Debug.Log("Reload the Current Scene ");
        yield return new WaitForSeconds(1.0f);
        // Reloading the current build index starts the scene over.
        Application.LoadLevel(Application.loadedLevel);
    }

    void Social_Buttons(int button)
    {
        // Ids 1, 2 and 3 start coroutines by their name as a string, so renaming those methods
        // breaks these calls without a compile error. Any other id does nothing.
        switch (button)
        {
            case 1:
                Debug.Log("Go To The Facebook Page"); 
                StartCoroutine("Facebook_Page");
                break;

            case 2:
                Debug.Log("Go To The G+ Page");
                StartCoroutine("G_Plus_Page");
                break;

            case 3:
                Debug.Log("Go To The More Games Link");
                StartCoroutine("More_Page");
                break;
        }
    }

    IEnumerator Facebook_Page()
    {
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL("https://www.facebook.com/Example-Games-0000000000000000/");
    }

    IEnumerator G_Plus_Page()
    {
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL("https://plus.google.com/u/0/000000000000000000000");
    }

    IEnumerator More_Page()
    {
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL("https://play.google.com/store/search?q=examplegames&hl=en");
    }
}
