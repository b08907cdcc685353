/*
 * Sets up and drives a cookie-decorating screen. Start shows the one cookie object that matches
 * GameManager's cookie and shape choices and puts it under "Plate". The button handlers then
 * switch between the icing, cartoon, topping and plate panels, so only the one just picked stays
 * open. The Creat_* methods spawn a prefab at the pointer and tween it onto the cookie. Icing and
 * cartoon spawns replace the previous one, while toppings pile up. next_scene keeps "Cookie_Ready"
 * alive across the load of level 6, and the pause coroutines tween the pause menu in and out.
 */
using UnityEngine;
using System.Collections;

public class Scene5 : MonoBehaviour
{
	/// <summary>
	/// Eight cookie objects, one per flavour and shape pair; Start turns on only the one matching
	/// both selections.
	/// </summary>
	public GameObject star_choc;
	public GameObject round_choc;
	public GameObject cat_choc;
	public GameObject beer_choc;

	public GameObject star_butter;
	public GameObject round_butter;
	public GameObject cat_butter;
	public GameObject beer_butter;

	/// <summary>
	/// Icing panels, one per shape; icing_btn opens the one for the current shape_selection.
	/// </summary>
	public GameObject star_panel;
	public GameObject round_panel;
	public GameObject cat_panel;
	public GameObject beer_panel;
	public GameObject cartoon_panel;
	public GameObject topping_panel;
	public GameObject plate_panel;
	public GameObject dplate;

	/// <summary>
	/// Prefab lists for the Creat_* methods, indexed from 1 by the button number, so btn 1 means
	/// element 0 and btn 0 would be out of range.
	/// </summary>
	public GameObject[] Topping_Array;
	public GameObject[] cartoon_Array;
	public GameObject[] star_Array;
	public GameObject[] round_Array;
	public GameObject[] cat_Array;
	public GameObject[] beer_Array;
	/// <summary>
	/// Hidden while the pause menu is open and shown again by Resume_Fun.
	/// </summary>
	public GameObject mainpanel;

	private Vector3 screenPoint;
	private Vector3 curScreenPoint;
	/// <summary>
	/// Holds the most recently spawned decoration until the next Creat_* call overwrites it.
	/// </summary>
	private GameObject created_obj;
	private Vector3 offset;
	int a;

	// Use this for initialization
	void Start ()
	{
	
		// cookie_selection 1 picks the first set and 2 the second; shape_selection 1 to 4 maps to
		// star, round, cat and beer. Any other value in either field activates nothing.
		if (GameManager.Instance.cookie_selection == 1) {
						if (GameManager.Instance.shape_selection == 1) {
								star_choc.SetActive (true);
								// Parenting to the scene's "Plate" object makes the cookie move
								// and scale with it.
								star_choc.transform.parent = GameObject.Find ("Plate").transform;
						} else if (GameManager.Instance.shape_selection == 2) {
								round_choc.SetActive (true);
								round_choc.transform.parent = GameObject.Find ("Plate").transform;
						} else if (GameManager.Instance.shape_selection == 3) {
								cat_choc.SetActive (true);
								cat_choc.transform.parent = GameObject.Find ("Plate").transform;
						} else if (GameManager.Instance.shape_selection == 4) {
								beer_choc.SetActive (true);
								beer_choc.transform.parent = GameObject.Find ("Plate").transform;
						}
				} else if (GameManager.Instance.cookie_selection == 2) {
						if (GameManager.Instance.shape_selection == 1) {
								star_butter.SetActive (true);
								star_butter.transform.parent = GameObject.Find ("Plate").transform;
						} else if (GameManager.Instance.shape_selection == 2) {
								round_butter.SetActive (true);
								round_butter.transform.parent = GameObject.Find ("Plate").transform;
						} else if (GameManager.Instance.shape_selection == 3) {
								cat_butter.SetActive (true);
								cat_butter.transform.parent = GameObject.Find ("Plate").transform;
						} else if (GameManager.Instance.shape_selection == 4) {
								beer_butter.SetActive (true);
								beer_butter.transform.parent = GameObject.Find ("Plate").transform;
						}
				}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator Paused_Fun ()
	{
		Debug.Log ("Paused Fun Activate");
		// The background grows back to full size over 0.5 s after a 0.5 s delay, while the two
		// buttons swap right away so only the resume button responds.
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = true;
		// After this wait the main panel hides just as the background starts to grow, 0.5 s into
		// its 1 s tween.
		yield return new WaitForSeconds (0.5f);
		mainpanel.SetActive (false);
		// The "Value" key makes the two ad calls take turns: 1 shows the first and stores 2, and
		// any other value shows the second and stores 1. When the key is missing, GetInt returns
		// 0, so the first pause shows the second ad.
		if (PlayerPrefs.GetInt ("Value") == 1) {
			AdsHandler.Instance.ShowUnityAd ();
			PlayerPrefs.SetInt ("Value",2);
		} else {
			AdsHandler.Instance.ShowChartbost ();
			PlayerPrefs.SetInt ("Value",1);
		}
	}

	IEnumerator Resume_Fun ()
	{
		Debug.Log ("Resume Fun Activate");
		// This mirrors Paused_Fun: the background shrinks to zero with the 0.5 s delay, and the
		// buttons swap back at once.
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", .5f, "easeType", iTween.EaseType.easeInBack, "delay", .5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = false;
		// The 1 s wait equals the 0.5 s delay plus the 0.5 s tween, so the main panel comes back
		// only after the shrink ends.
		yield return new WaitForSeconds (1f);
		mainpanel.SetActive (true);
	}

	void icing_btn ()
	{
		GameObject.Find ("Buton_Sound").GetComponent<AudioSource> ().Play ();
		// This closes the other three panels first, so only one panel is open at a time.
		if (cartoon_panel.activeInHierarchy || topping_panel.activeInHierarchy || plate_panel.activeInHierarchy) {	
			cartoon_panel.SetActive (false);
			topping_panel.SetActive (false);
			plate_panel.SetActive (false);
		}
		// After the hiding step, at least one of the three panels is inactive. So the shape panel
		// for shape_selection 1 to 4 is shown whenever this method runs.
		if (!cartoon_panel.activeInHierarchy || !topping_panel.activeInHierarchy || !plate_panel.activeInHierarchy) {	
			if (GameManager.Instance.shape_selection == 1) {
				star_panel.SetActive (true);
			} else if (GameManager.Instance.shape_selection == 2) {
				round_panel.SetActive (true);
			} else if (GameManager.Instance.shape_selection == 3) {
				cat_panel.SetActive (true);
			} else if (GameManager.Instance.shape_selection == 4) {
				beer_panel.SetActive (true);
			}
		}
	}

	void cartoon_btn ()
	{
		GameObject.Find ("Buton_Sound").GetComponent<AudioSource> ().Play ();
		// This hides every panel except the cartoon one; the icing panels for all four shapes are
		// hidden too, whichever shape is chosen.
		if (star_panel.activeInHierarchy || topping_panel.activeInHierarchy || plate_panel.activeInHierarchy ||round_panel.activeInHierarchy || cat_panel.activeInHierarchy || beer_panel.activeInHierarchy) {	
			star_panel.SetActive (false);
			topping_panel.SetActive (false);
			plate_panel.SetActive (false);
			round_panel.SetActive (false);
			cat_panel.SetActive (false);
			beer_panel.SetActive (false);
		}
		// All the listed panels are inactive after the block above, so the cartoon panel then
		// opens.
		if (!star_panel.activeInHierarchy || !topping_panel.activeInHierarchy || !plate_panel.activeInHierarchy  || !round_panel.activeInHierarchy || !cat_panel.activeInHierarchy || !beer_panel.activeInHierarchy) {	
			cartoon_panel.SetActive (true);
		}
	}

	void fruit_btn ()
	{
		GameObject.Find ("Buton_Sound").GetComponent<AudioSource> ().Play ();
		// Same pattern as cartoon_btn: everything except the topping panel is closed, then the
		// topping panel opens.
		if (star_panel.activeInHierarchy || cartoon_panel.activeInHierarchy || plate_panel.activeInHierarchy || round_panel.activeInHierarchy || cat_panel.activeInHierarchy || beer_panel.activeInHierarchy) {	
			star_panel.SetActive (false);
			cartoon_panel.SetActive (false);
			plate_panel.SetActive (false);
			round_panel.SetActive (false);
			cat_panel.SetActive (false);
			beer_panel.SetActive (false);
		}
		if (!star_panel.activeInHierarchy || !cartoon_panel.activeInHierarchy || !plate_panel.activeInHierarchy || !round_panel.activeInHierarchy || !cat_panel.activeInHierarchy || !beer_panel.activeInHierarchy) {	
			topping_panel.SetActive (true);
		}
	}

	void plate_btn ()
	{
		GameObject.Find ("Buton_Sound").GetComponent<AudioSource> ().Play ();
		// Same pattern again, leaving only the plate panel open.
		if (star_panel.activeInHierarchy || cartoon_panel.activeInHierarchy || topping_panel.activeInHierarchy || round_panel.activeInHierarchy || cat_panel.activeInHierarchy || beer_panel.activeInHierarchy) {	
			star_panel.SetActive (false);
			cartoon_panel.SetActive (false);
			topping_panel.SetActive (false);
			round_panel.SetActive (false);
			cat_panel.SetActive (false);
			beer_panel.SetActive (false);
		}
		if (!star_panel.activeInHierarchy || !cartoon_panel.activeInHierarchy || !topping_panel.activeInHierarchy || !round_panel.activeInHierarchy || !cat_panel.activeInHierarchy || !beer_panel.activeInHierarchy) {	
			plate_panel.SetActive (true);
		}
	}

	public void plate1 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		// This swaps the plate's sprite by its name in its own tk2d collection. plate2 to plate12
		// differ only in the number in the name, "plate-N".
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-1"));
	}

	public void plate2 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-2"));
	}

	public void plate3 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-3"));
	}

	public void plate4 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-4"));
	}

	public void plate5 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-5"));
	}

	public void plate6 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-6"));
	}

	public void plate7 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-7"));
	}

	public void plate8 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-8"));
	}

	public void plate9 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-9"));
	}

	public void plate10 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-10"));
	}

	public void plate11 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-11"));
	}

	public void plate12 ()
	{
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		dplate.GetComponent<tk2dSprite> ().SetSprite (dplate.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("plate-12"));
	}

	public void Creat_ToppingObj (int btn)
	{
		// This picks the resting spot for the new topping: x lies between -1.5 and 1.1, and y lies
		// between the two bounds given. That way repeated taps scatter the pieces.
		var x = Random.Range (-1.5f, 1.1f);
		var y = Random.Range (0.67f, -2.5f);
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		// The pointer's screen position is converted to world space and z is set to 0. The topping
		// therefore appears under the finger before sliding to the random spot.
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		created_obj = Instantiate (Topping_Array [btn - 1]);
		created_obj.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		// Toppings are never cleared here, so each call adds one more child to "Topping".
		created_obj.transform.parent = GameObject.Find ("Topping").transform;
		// The linear move starts after 0.2 s and ends 0.7 s after the tap.
		iTween.MoveTo (created_obj, iTween.Hash ("x", x, "y",  y, "time", .5f, "delay", .2f, "easetype", iTween.EaseType.linear));
	}

	public void Creat_CartoonObj (int btn)
	{
		// Destroy takes effect at the end of the frame, so childCount does not drop during this
		// loop and every old cartoon is removed. The new one, added below, is not included in the
		// loop.
		for (int i=0; i<GameObject.Find("Cartoon_Holder").transform.childCount; i++) {
			Destroy (GameObject.Find("Cartoon_Holder").transform.GetChild(i).gameObject);
		}

		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		created_obj = Instantiate (cartoon_Array [btn - 1]);
		created_obj.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		created_obj.transform.parent = GameObject.Find ("Cartoon_Holder").transform;
		// The cartoon slides to one fixed point on the cookie: the move runs from 0.2 s to 0.7 s,
		// and the scale-up to (1,1,1) starts at 0.5 s, overlapping the end of the move.
		iTween.MoveTo (created_obj, iTween.Hash ("x", -0.03333952f, "y", -1.066870f, "time", .5f, "delay", .2f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (created_obj, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
	}

	public void Creat_StarObj (int btn)
	{

		// All four icing methods share the "Icing" holder and clear it first, so at most one icing
		// stays whatever its shape.
		for (int i=0; i<GameObject.Find("Icing").transform.childCount; i++) {
			Destroy (GameObject.Find("Icing").transform.GetChild(i).gameObject);
		}

		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		created_obj = Instantiate (star_Array [btn - 1]);
		created_obj.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		created_obj.transform.parent = GameObject.Find ("Icing").transform;
		// The fixed target differs slightly per shape so that each icing sits on its own cookie
		// shape.
		iTween.MoveTo (created_obj, iTween.Hash ("x", 0.03333952f, "y", -1.133550f, "time", .5f, "delay", .2f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (created_obj, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
	}

	public void Creat_RoundObj (int btn)
	{
		for (int i=0; i<GameObject.Find("Icing").transform.childCount; i++) {
			Destroy (GameObject.Find("Icing").transform.GetChild(i).gameObject);
		}

		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		created_obj = Instantiate (round_Array [btn - 1]);
		created_obj.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		created_obj.transform.parent = GameObject.Find ("Icing").transform;
		// Same flow as Creat_StarObj but using round_Array and its own fixed target.
		iTween.MoveTo (created_obj, iTween.Hash ("x", 0.06667958f, "y", -1.133550f, "time", .5f, "delay", .2f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (created_obj, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
	}

	public void Creat_CatObj (int btn)
	{
		for (int i=0; i<GameObject.Find("Icing").transform.childCount; i++) {
			Destroy (GameObject.Find("Icing").transform.GetChild(i).gameObject);
		}
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		created_obj = Instantiate (cat_Array [btn - 1]);
		created_obj.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		created_obj.transform.parent = GameObject.Find ("Icing").transform;
		// Same flow as Creat_StarObj but using cat_Array and its own fixed target.
		iTween.MoveTo (created_obj, iTween.Hash ("x", 0.06667903f, "y", -1.166890f, "time", .5f, "delay", .2f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (created_obj, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
	}

	public void Creat_BeerObj (int btn)
	{
		for (int i=0; i<GameObject.Find("Icing").transform.childCount; i++) {
			Destroy (GameObject.Find("Icing").transform.GetChild(i).gameObject);
		}
		GameObject.Find ("Pick_Sound").GetComponent<AudioSource> ().Play ();
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		created_obj = Instantiate (beer_Array [btn - 1]);
		created_obj.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		created_obj.transform.parent = GameObject.Find ("Icing").transform;
		// Same flow as Creat_StarObj but using beer_Array and its own fixed target.
		iTween.MoveTo (created_obj, iTween.Hash ("x", 0.045295830f, "y", -1.036717f, "time", .5f, "delay", .2f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (created_obj, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
	}

	void next_scene ()
	{
		GameObject.Find ("Buton_Sound").GetComponent<AudioSource> ().Play ();
		// Marking the finished cookie first keeps it, with its icing, cartoon and toppings,
		// through the level change; the next scene looks it up by name.
		DontDestroyOnLoad (GameObject.Find ("Cookie_Ready"));
		// The level number is a build index. The load is not finished within this call, so the ad
		// request on the next line still runs.
		Application.LoadLevel (6);
		AdsHandler.Instance.ShowIntestitial ();
	}
}
