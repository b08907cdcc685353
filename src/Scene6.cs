using UnityEngine;
using System.Collections;

public class Scene6 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Strips dragging and colliders from the carried-over toppings so the finished cookie
		// can't be changed. The cookie is then parented under this screen's root.
		for (int i=0; i<GameObject.Find("Topping").transform.childCount; i++) {
			Destroy(GameObject.Find("Topping").transform.GetChild(i).GetComponent<Drag3>());
			Destroy(GameObject.Find("Topping").transform.GetChild(i).GetComponent<BoxCollider>());
		}
		GameObject.Find("Cookie_Ready").transform.parent = GameObject.Find ("SceneNo6").transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void replay_btn ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (1);
		StartCoroutine (wait1 ());
	}

	void home_btn ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		Application.LoadLevel (0);
		AdsHandler.Instance.ShowChartbost ();
		StartCoroutine (wait1 ());
	}

	/// <summary>
	/// Removes the carried cookie and resets GameManager's a to 0 before the wait, since the level
	/// load that its callers ask for ends this coroutine at the end of the frame.
	/// </summary>
	IEnumerator wait1 ()
	{
		Destroy (GameObject.Find ("Cookie_Ready"));
		GameManager.Instance.a = 0;
		yield return new WaitForSeconds (.5f);
	}
	void rate_btn ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.oblera.cookie.maker.game");
	}
}
