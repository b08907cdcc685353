/*
 * Runs one baking step of a cookie game as a chain of clicks, drags and tween callbacks. Start
 * lays out four cookie sprites of the chosen flavor and shape on the Tray and makes the oven door
 * pulse. The int oven records which stage the next door click belongs to: the door opens so the
 * tray can be dragged in, then closes to enable the power button. The power button starts a
 * ten-second bar tween whose completion reopens the door, while a coroutine swaps in baked sprites
 * partway through. The last door click slides the tray out and reveals a Next button that loads
 * another scene. Objects are looked up with GameObject.Find at every use, so the scene's object
 * names are part of the contract.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DG.Tweening;


public class Scene4 : MonoBehaviour
{

	/// <summary>
	/// The eight prefabs are picked by cookie_selection (1 for the chocolate-named ones, 2 for the
	/// butter-named ones) and by shape_selection 1 to 4 (star, round, cat, beer); Start
	/// instantiates only one of them in any run.
	/// </summary>
	public GameObject star_chocolate_prefab;
	public GameObject star_butter_prefab;
	public GameObject round_chocolate_prefab;
	public GameObject round_butter_prefab;
	public GameObject cat_chocolate_prefab;
	public GameObject cat_butter_prefab;
	public GameObject beer_chocolate_prefab;
	public GameObject beer_butter_prefab;
	/// <summary>
	/// Scratch reference to the latest Instantiate result; after Start it holds the fourth cookie,
	/// and nothing else in the class reads it.
	/// </summary>
	GameObject prefab_holder;
	/// <summary>
	/// hand1 is the drag cue, shown when the door first opens and hidden in tray_drag; hand is the
	/// power-button cue, shown on the second door click and hidden in onoffbutton.
	/// </summary>
	public GameObject hand1;
	public GameObject hand;
	/// <summary>
	/// Stage counter starting at 0: tray_drag adds one (0 to 1 once the tray is in), and oven_open
	/// sets it to 3. oven_door acts only on 0, 1 and 3, so a click at any other value just plays
	/// the sound and disables the door.
	/// </summary>
	int oven;

  

	public void Scalebuttoneffect(GameObject Givenobject)
	{
		// Adds a new ScaleBtnEffect on every call; in the shown flow each add to Oven_Door is
		// followed by Scalebuttoneffectdestroy on the next door click, so the door never gets two
		// at once.
		Givenobject.AddComponent<ScaleBtnEffect>();
	}

	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		// iTween.Stop ends every tween on the object, and the ScaleTo then brings x and y scale
		// back to 1 so the object doesn't keep whatever size the pulse left it at; swapping the
		// two calls would let Stop cancel the reset too.
		iTween.Stop (Givenobject);
		iTween.ScaleTo (Givenobject, iTween.Hash ("x", 1.0f, "y", 1.0f));
	}

	public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<Drag2> ();	
	}
	
	public void dragdestroy(GameObject Givenobject)
	{
		Destroy (Givenobject.GetComponent<Drag2>());	
	}



	// Use this for initialization
	void Start () 
	{	
		// The power button stays unclickable until the door has been closed over the tray in stage
		// 1 of oven_door.
		GameObject.Find ("Button").GetComponent<tk2dButton>().enabled = false;

		// The cookie_selection and shape_selection pair picks one of the eight prefabs, and each
		// branch spawns four copies at fixed world positions. Out-of-range shape values spawn
		// nothing, and a cookie_selection outside 1 to 2 also skips the door pulse.
		if (GameManager.Instance.cookie_selection == 1) {
			if (GameManager.Instance.shape_selection == 1){
				// Scale is set before parenting. While the clone has no parent, its localScale is
				// its world scale, and assigning transform.parent keeps world position and scale.
				// Each cookie therefore stays at half size whatever the Tray's scale is, and from
				// then on it moves with the Tray.
				prefab_holder = Instantiate (star_chocolate_prefab, new Vector3(0.273637f, 2.773643f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;

				prefab_holder = Instantiate (star_chocolate_prefab, new Vector3(-1.034553f, 2.750456f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (star_chocolate_prefab, new Vector3(-0.3968523f, 2.242274f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (star_chocolate_prefab, new Vector3(1.049969f, 2.33f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}
			else if (GameManager.Instance.shape_selection == 2){
				prefab_holder = Instantiate (round_chocolate_prefab, new Vector3(0.3290894f, 2.854548f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (round_chocolate_prefab, new Vector3(-0.9236485f, 2.833179f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (round_chocolate_prefab, new Vector3(-0.3136739f, 2.295452f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (round_chocolate_prefab, new Vector3(1.049969f, 2.355452f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}
			else if (GameManager.Instance.shape_selection == 3){
				prefab_holder = Instantiate (cat_chocolate_prefab, new Vector3(0.5058808f, 2.826777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (cat_chocolate_prefab, new Vector3(-0.8854881f, 2.796777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (cat_chocolate_prefab, new Vector3(-0.2755133f, 2.266777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (cat_chocolate_prefab, new Vector3(1.08813f, 2.326777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}
			else if (GameManager.Instance.shape_selection == 4){
				prefab_holder = Instantiate (beer_chocolate_prefab, new Vector3(0.3290894f, 2.801369f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;

				prefab_holder = Instantiate (beer_chocolate_prefab, new Vector3(-1.062279f, 2.805917f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (beer_chocolate_prefab, new Vector3(-0.3136739f, 2.27f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (beer_chocolate_prefab, new Vector3(1.049969f, 2.33f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}


			// Starts the pulse that the first oven_door click removes.
			Scalebuttoneffect (GameObject.Find ("Oven_Door"));
		}

		else if (GameManager.Instance.cookie_selection == 2)
		{
			if (GameManager.Instance.shape_selection == 1){
				prefab_holder = Instantiate (star_butter_prefab, new Vector3(0.273637f, 2.773643f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				
				prefab_holder = Instantiate (star_butter_prefab, new Vector3(-1.034553f, 2.750456f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (star_butter_prefab, new Vector3(-0.3968523f, 2.242274f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (star_butter_prefab, new Vector3(1.049969f, 2.33f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}
			else if (GameManager.Instance.shape_selection == 2){
				prefab_holder = Instantiate (round_butter_prefab, new Vector3(0.3290894f, 2.854548f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (round_butter_prefab, new Vector3(-0.9236485f, 2.833179f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (round_butter_prefab, new Vector3(-0.3136739f, 2.295452f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (round_butter_prefab, new Vector3(1.049969f, 2.355452f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}
			else if (GameManager.Instance.shape_selection == 3){
				prefab_holder = Instantiate (cat_butter_prefab, new Vector3(0.5058808f, 2.826777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (cat_butter_prefab, new Vector3(-0.8854881f, 2.796777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (cat_butter_prefab, new Vector3(-0.2755133f, 2.266777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (cat_butter_prefab, new Vector3(1.08813f, 2.326777f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}
			else if (GameManager.Instance.shape_selection == 4){
				prefab_holder = Instantiate (beer_butter_prefab, new Vector3(0.3290894f, 2.801369f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f, 0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				
				prefab_holder = Instantiate (beer_butter_prefab, new Vector3(-1.062279f, 2.805917f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (beer_butter_prefab, new Vector3(-0.3136739f, 2.27f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;
				prefab_holder = Instantiate (beer_butter_prefab, new Vector3(1.049969f, 2.33f, 0.0f), Quaternion.identity);
				prefab_holder.transform.localScale = new Vector3(0.5f, 0.5f,0.0f);
				prefab_holder.transform.parent = GameObject.Find("Tray").transform;}

		Scalebuttoneffect (GameObject.Find ("Oven_Door"));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}




	void hand_indication()
	{
		// With looptype loop, iTween jumps the hand back to its start and replays the move every
		// cycle, so the cue repeats until tray_drag disables hand1's iTween and deactivates it.
		iTween.MoveTo (GameObject.Find ("HandIndication1"), iTween.Hash ("x", 0.258347f, "y", -0.43f, "looptype", iTween.LoopType.loop));	
	}

	void oven_door()
	{
		// At every stage, a door click plays the sound, stops the pulse and disables the door
		// button; the branch below decides what the player may do next.
		GameObject.Find ("Oven_Door_Sound").GetComponent<AudioSource> ().Play ();
		Scalebuttoneffectdestroy (GameObject.Find ("Oven_Door"));
		GameObject.Find ("Oven_Door").GetComponent <tk2dButton>().enabled = false;

		// Stage 0 opens the door, shows the drag hint and makes the Tray pulse and draggable. The
		// door's sorting order drops to 2 here and goes back to 6 in tray_drag.
		if (oven == 0) {
			GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("oven-door-open"));
			hand1.SetActive(true);
			Scalebuttoneffect (GameObject.Find ("Tray"));
			drag (GameObject.Find ("Tray"));
			GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().SortingOrder = 2;
			hand_indication();
		}
		else if (oven == 1) {
			// Stage 1 comes after the tray is inside: it closes the door and passes control to the
			// power button by showing hand's arrow and enabling Button.
			GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("oven-door-close"));
			hand.SetActive(true);
			hand.GetComponent<DownArrowEffect> ().enabled = true;
			GameObject.Find ("Button").GetComponent<tk2dButton>().enabled = true;
		}
		
		else if (oven == 3) {
			GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("oven-door-open"));
			// Stage 3 comes after baking: the door opens and the Tray tweens to world x 0.05, y
			// 2.55. iTween calls next_button_appear on this object by name when the move ends, so
			// renaming that method breaks the chain.
			iTween.MoveTo (GameObject.Find ("Tray"), iTween.Hash ("x", 0.05, "y", 2.55f, "oncomplete", "next_button_appear", "oncompletetarget", this.gameObject));
		}
	}
	
	/// <summary>
	/// Finishes stage 0: hides the drag cue, snaps the Tray into the oven at local (0.05, -0.72),
	/// re-arms the door and moves oven from 0 to 1 so the next door click closes it.
	/// </summary>
	public void tray_drag()
	{
		hand1.GetComponent<iTween> ().enabled = false;
		hand1.SetActive (false);
		GameObject.Find ("Tray").transform.localPosition =  new Vector3 (0.05f, -0.72f, 0.0f);
		Scalebuttoneffect (GameObject.Find ("Oven_Door"));
		GameObject.Find ("Oven_Door").GetComponent <tk2dButton>().enabled = true;
		GameObject.Find ("Oven_Door").GetComponent<tk2dSprite>().SortingOrder = 6;

		
		oven = oven + 1;
		// The door's collider becomes a thin strip low on the door (centre y -1.72, 4.65 by 0.69)
		// for the closing click; oven_open restores the larger box (centre y 0.43, 4.42 by 3.32)
		// for the final opening.
		GameObject.Find("Oven_Door").GetComponent<BoxCollider>().center = new Vector3(0.0f, -1.72f, 0.0f);
		GameObject.Find("Oven_Door").GetComponent<BoxCollider>().size = new Vector3(4.65f, 0.69f, 0.0f);
	}

	void onoffbutton()
	{
		GameObject.Find ("Oven_Button_Sound").GetComponent<AudioSource> ().Play ();
		// Disabling the button first means a second click can't start another timer or coroutine.
		GameObject.Find ("Button").GetComponent <tk2dButton>().enabled = false;
		hand.GetComponent<DownArrowEffect> ().enabled = false;
		hand.SetActive (false);
		GameObject.Find ("Button").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Button").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("button-on"));
		GameObject.Find ("Timer_Sound").GetComponent<AudioSource> ().Play ();
		// Bar_Cookie moves linearly to x 2.37 over 10 seconds. When it arrives, iTween calls
		// oven_open on this object by name, which ends baking; the coroutine started below runs on
		// its own timeline alongside.
		iTween.MoveTo (GameObject.Find ("Bar_Cookie"), iTween.Hash ("x", 2.37, "time", 10.0f, "easetype", iTween.EaseType.linear, "oncomplete", "oven_open", "oncompletetarget", this.gameObject));
		GameObject.Find ("Oven_Sound").GetComponent<AudioSource> ().Play ();
		StartCoroutine (door_change_again());
	}

	IEnumerator door_change_again()
	{
		// Runs alongside the bar tween: the door sprite changes at 3 s and the cookies turn baked
		// at 3.5 s, well before oven_open fires at 10 s.
		yield return new WaitForSeconds (3.0f);
	
		GameObject.Find ("Oven_Door").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Oven_Door").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("oven-door-close-2png"));
		yield return new WaitForSeconds (0.5f);


		// Baked sprite names follow the same selection pair as Start, and names ending in " 1"
		// belong to cookie_selection 2. The loop walks every Tray child and looks up the name in
		// that child's own sprite collection, so anything parented to the Tray must carry a
		// tk2dSprite.
		if (GameManager.Instance.cookie_selection == 1)
		{
			if(GameManager.Instance.shape_selection == 1)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("star-baked"));
				}
			}

			else if (GameManager.Instance.shape_selection == 2)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("round-baked"));
				}
			}

			else if (GameManager.Instance.shape_selection == 3)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cat-baked"));
				}
			}

			else if (GameManager.Instance.shape_selection == 4)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("beer-baked"));
				}
			}
		}


		else if (GameManager.Instance.cookie_selection == 2)
		{
			if(GameManager.Instance.shape_selection == 1)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("star-baked 1"));
				}
			}
			
			else if (GameManager.Instance.shape_selection == 2)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("round-baked 1"));
				}
			}
			
			else if (GameManager.Instance.shape_selection == 3)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cat-baked 1"));
				}
			}
			
			else if (GameManager.Instance.shape_selection == 4)
			{
				for (int i = 0; i<GameObject.Find("Tray").transform.childCount; i++)
				{
					GameObject.Find("Tray").transform.GetChild(i).GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Tray").transform.GetChild(i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("beer-baked 1"));
				}
			}
		}


	}

	void oven_open()
	{
		// Called by name when the Bar_Cookie tween ends: it stops the baking sounds, turns the
		// button sprite off and shows the closed door.
		GameObject.Find ("Timer_Sound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Oven_Sound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Button").GetComponent <tk2dSprite>().SetSprite(GameObject.Find("Button").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("button-off"));
		GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Oven_Door").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("oven-door-close"));

		// Re-arms the door with its full-size collider and sets oven to 3, so the next door click
		// runs the take-out branch of oven_door.
		Scalebuttoneffect (GameObject.Find ("Oven_Door"));
		GameObject.Find ("Oven_Door").GetComponent <tk2dButton>().enabled = true;
		GameObject.Find("Oven_Door").GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.43f, 0.0f);
		GameObject.Find("Oven_Door").GetComponent<BoxCollider>().size = new Vector3(4.42f, 3.32f, 0.0f);
		oven = 3;
	}

	void next_button_appear()
	{
		// Grows Next_Button to full x and y scale, and next_Wait makes it respond afterwards.
		iTween.ScaleTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 1.0f, "y", 1.0f));
		StartCoroutine (next_Wait());
	}

	IEnumerator next_Wait()
	{
		// Half a second after the scale tween starts, the button's PlayButtonTween is enabled and
		// its collider gets its size.
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Next_Button").GetComponent <PlayButtonTween>().enabled = true;
		GameObject.Find("Next_Button").GetComponent<BoxCollider>().size = new Vector3(-1.5f, 1.57f, 0.0f);
	}
	void next_scene()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		// LoadLevel(5) loads the scene at build index 5 and replaces this one, so reordering
		// scenes in the build settings changes where the Next button leads.
		Application.LoadLevel (5);
	}
}
