/*
 * Keeps one of two background tracks playing on entering the menu. Each menu button plays a click
 * sound and then loads a scene or opens an external page.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

    void Start()
    {
        // If BGSound2 is silent, it is started and BGSound1 is stopped; otherwise BGSound1 is
        // started if it is silent. When both are already playing, neither branch runs and both
        // keep playing.
        if(!GameObject.Find("BGSound2").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BGSound2").GetComponent<AudioSource>().Play();
            GameObject.Find("BGSound1").GetComponent<AudioSource>().Stop(); 
        }
        else if (!GameObject.Find("BGSound1").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BGSound1").GetComponent<AudioSource>().Play();
            GameObject.Find("BGSound2").GetComponent<AudioSource>().Stop();           
        }
    }
	// Update is called once per frame
	void Update () {
	
	}

    void Play_B()
    {
        GameObject.Find("Button_Click").GetComponent<AudioSource>().Play();
        StartCoroutine(wait());
    }
    /// <summary>
    /// Waits half a second so the click can be heard, then stops it and loads build index 1.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Button_Click").GetComponent<AudioSource>().Stop();
        Application.LoadLevel(1);
    }
    void More_G()
    {
        GameObject.Find("Button_Click").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=example+games");
    }
    void Privacy_P()
    {
        GameObject.Find("Button_Click").GetComponent<AudioSource>().Play();
        Application.OpenURL("http://examplegames.example/PRIVACY%20POLICY-example-games.html");
    }
}
