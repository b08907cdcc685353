/*
 * Runs a step-by-step cookie scene in which a dragged Roller stretches the dough in two passes,
 * the player picks a cutter from a popup and stamps four cookies, and a next button then loads
 * another scene and shows an ad. All progress is kept in GameManager.Instance: cookie_selection
 * picks the chocolate (1) or butter (2) objects and prefabs, shape_selection picks the cutter (1
 * to 4), and star_s counts the stamped slots. Objects become interactive when ScaleBtnEffect and
 * Drag1 components are added at run time. Steps are chained by coroutines and by iTween oncomplete
 * callbacks, which call methods on this object by name. The flow runs roller_drag, then
 * roller_drag again once mixer_rotate has re-enabled dragging, then one of the shape methods after
 * the popup opens, then star_drag once for each slot.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour 
{
	#region local_variable
	/// <summary>
	/// Dough object that Start shows when cookie_selection is 1. The first roller pass stretches
	/// its y scale and the second its x scale, and it is hidden when the second pass ends.
	/// </summary>
	public GameObject choc_mix;
	/// <summary>
	/// Butter counterpart of choc_mix, shown when cookie_selection is 2 and driven by the same two
	/// passes.
	/// </summary>
	public GameObject butter_mix;
	/// <summary>
	/// Finished chocolate dough, shown in place of choc_mix after the second roller pass.
	/// </summary>
	public GameObject choc;
	/// <summary>
	/// Finished butter dough, shown in place of butter_mix after the second roller pass.
	/// </summary>
	public GameObject butter;
	/// <summary>
	/// Holds only the most recent copy made in wait1. Each stamp overwrites it, and the earlier
	/// copies stay in the scene under Chocolate_Shapes.
	/// </summary>
	GameObject cookie_shape;

	/// <summary>
	/// Eight prefabs follow, one for each cutter and dough pair. wait1 chooses among them by
	/// shape_selection (1 star, 2 round, 3 cat, 4 beer) and cookie_selection (1 chocolate, 2
	/// butter). star_prefab serves the chocolate star.
	/// </summary>
	public GameObject star_prefab;
	public GameObject star_butter_prefab;
	public GameObject round_chocolate_prefab;
	public GameObject round_butter_prefab;
	public GameObject cat_chocolate_prefab;
	public GameObject cat_butter_prefab;
	public GameObject beer_chocolate_prefab;
	public GameObject beer_butter_prefab;
	#endregion

	#region local_function
	/// <summary>
	/// Attaches ScaleBtnEffect to the given object. Start, mixer_rotate and selected_shape call
	/// this together with drag to make the Roller or a cutter the active control.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject) 
	{
		Givenobject.AddComponent<ScaleBtnEffect>();
	}
	
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		// Destroy takes effect only at the end of the frame. iTween.Stop therefore halts every
		// tween on the object right away, and the ScaleTo then eases the object back to a 1 by 1
		// scale.
		Destroy (Givenobject.GetComponent<ScaleBtnEffect> ());
		iTween.Stop (Givenobject);
		iTween.ScaleTo(Givenobject,iTween.Hash("x",1f,"y",1f));
	}

	/// <summary>
	/// Attaches Drag1 to the given object. It is called again after each stamp in wait1, so a
	/// cutter that has returned can be used for the next slot.
	/// </summary>
	public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<Drag1>();
	}
	public void dragdestroy(GameObject Givenobject)
	{
		// The component is removed at the end of the current frame, not immediately.
		Destroy (Givenobject.GetComponent<Drag1>());
	}
	#endregion

	#region
	// Use this for initialization
	void Start () 
	{
		// Resets the shared state each time the scene starts. No cutter is chosen yet, and the
		// slot counter begins at 1 because wait1 acts only on star_s values 1 to 4.
		GameManager.Instance.shape_selection = 0;
		GameManager.Instance.star_s = 1;
		// At most one dough object is activated. For any cookie_selection other than 1 or 2,
		// neither appears and every later branch keyed on that value does nothing.
		if(GameManager.Instance.cookie_selection == 1)
			choc_mix.SetActive(true);
		if(GameManager.Instance.cookie_selection == 2)
			butter_mix.SetActive(true);

		// The Roller gets both components for the first pass. mixer_rotate adds the same pair
		// again before the second pass.
		Scalebuttoneffect (GameObject.Find ("Roller"));
		drag (GameObject.Find ("Roller"));

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	int roller_drags;
	/// <summary>
	/// The field roller_drags counts how many times the roller has been dragged. Drag 0 rolls the
	/// dough along y and drag 1 rolls it along x; later drags only raise the count. The Roller's
	/// parent space decides where the positions set here land.
	/// </summary>
	public void roller_drag()
	{
		// The Roller is snapped to its starting height before the loop begins: local y 0.04 for
		// the first pass and 0.58 for the second. The loop's MoveTo targets pass no islocal
		// option, so they are iTween world-space y values.
		if(roller_drags == 0)
		{
			GameObject.Find("Roller").transform.localPosition = new Vector3(0,0.04f,0);
			roller_animation();
			// roller_wait runs alongside the up-and-down loop. It is also what ends the loop, by
			// disabling the Roller's iTween component once the dough has been stretched.
			StartCoroutine(roller_wait());
		}
		else if(roller_drags == 1)
		{
			GameObject.Find("Roller").transform.localPosition = new Vector3(0,0.58f,0);
			roller_animation();
			StartCoroutine(roller_wait_again());
		}
		roller_drags = roller_drags + 1;
	}
	
	void roller_animation()
	{
		// roller_animation and roller_animation1 call each other through iTween's oncomplete
		// message, which is sent by method name to this GameObject. The Roller therefore moves
		// between y -1.68 and 0.29 until the loop is stopped, and renaming either method breaks
		// the chain.
		iTween.MoveTo (GameObject.Find ("Roller"), iTween.Hash ("y", -1.68f, "oncomplete", "roller_animation1", "oncompletetarget", this.gameObject));
	}
	
	void roller_animation1()
	{
		// This is the upward leg of the loop. Its oncomplete names roller_animation, which starts
		// the downward leg again.
		iTween.MoveTo (GameObject.Find ("Roller"), iTween.Hash ("y", 0.29f, "oncomplete", "roller_animation", "oncompletetarget", this.gameObject));
	}
	
	
	IEnumerator roller_wait()
	{
		// First pass. After 0.2 s, chocolate dough is sent to y scale 1.1, then one step per
		// second to 1.2, 1.4, 1.5, 1.7, 1.8, 1.9 and 2, so the last step is issued about 7.2 s
		// after the drag. Butter climbs in 0.1 steps from 1.1 to 1.8 on the same timing.
		yield return new WaitForSeconds(0.2f);		
		if(GameManager.Instance.cookie_selection == 1)
		{
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.1f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.2f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.4f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.5f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.7f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.8f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 1.9f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("y", 2f));
		}		
		// This is a separate if, not else if. The two blocks are exclusive only because
		// cookie_selection holds a single value.
		if(GameManager.Instance.cookie_selection == 2)
		{			
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.1f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.2f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.3f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.4f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.5f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.6f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.7f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("y", 1.8f));
		}
		// Disabling the iTween component found on the Roller stops the loop leg it is running.
		// That leg's oncomplete then never fires, so roller_animation is not called again.
		GameObject.Find("Roller").GetComponent<iTween>().enabled = false;
		yield return new WaitForSeconds(0.5f);
		// After a half-second pause the Roller moves to x 0, y 3.44. mixer_rotate runs only when
		// this move completes, so dragging is re-enabled only at that point.
		iTween.MoveTo (GameObject.Find ("Roller"), iTween.Hash ("x",0f,"y",3.44f,"oncomplete", "mixer_rotate", "oncompletetarget", this.gameObject));
	}
	
	void mixer_rotate()
	{
		if(GameManager.Instance.cookie_selection == 1)
		{
			// Turns the active dough to z -90 degrees before the second pass, which scales the x
			// axis.
			iTween.RotateTo (choc_mix, iTween.Hash ("z",-90f));
		}		
		if(GameManager.Instance.cookie_selection == 2)
		{
			iTween.RotateTo (butter_mix, iTween.Hash ("z",-90f));
		}
		
		GameManager.Instance.a = 1;
		
		// The Roller becomes interactive again. roller_drags is now 1, so the next roller_drag
		// call takes the second-pass branch.
		Scalebuttoneffect (GameObject.Find ("Roller"));
		drag (GameObject.Find ("Roller"));
	}
	
	IEnumerator roller_wait_again()
	{
		// Second pass, on the same timing as roller_wait but on the x scale. For either dough it
		// climbs from 1.1 to 1.8 in steps of 0.1, one per second, starting 0.2 s after the drag.
		yield return new WaitForSeconds (0.2f);
		if(GameManager.Instance.cookie_selection == 1)
		{
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.1f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.2f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.3f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.4f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.5f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.6f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.7f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (choc_mix, iTween.Hash ("x", 1.8f));
			yield return new WaitForSeconds(0.5f);
			// After a final 0.5 s the stretched mix object is hidden and the finished dough object
			// takes its place.
			choc_mix.SetActive(false);
			choc.SetActive(true);
		}		
		if(GameManager.Instance.cookie_selection == 2)
		{
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.1f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.2f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.3f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.4f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.5f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.6f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.7f));
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo (butter_mix, iTween.Hash ("x", 1.8f));
			yield return new WaitForSeconds(0.5f);
			// Same swap for butter: butter_mix is hidden and butter is shown.
			butter_mix.SetActive(false);
			butter.SetActive(true);
		}

		// Ends the second pass's up-and-down loop the same way roller_wait ends the first.
		GameObject.Find("Roller").GetComponent<iTween>().enabled = false;
		yield return new WaitForSeconds(0.5f);
		// The Roller leaves to x -10 without an oncomplete, so nothing else is chained from this
		// move. The PopUp scales up to 1 by 1 so the cutter choices appear.
		iTween.MoveTo (GameObject.Find ("Roller"), iTween.Hash ("x",-10f));
		iTween.ScaleTo(GameObject.Find("PopUp"),iTween.Hash("x",1f,"y",1f));
		// The four cutter objects get their BoxCollider centers and sizes only here, once the
		// dough is finished and the popup is opening. Some size components are negative and are
		// passed as written.
		GameObject.Find ("Star_Cut").GetComponent<BoxCollider> ().center = new Vector3 (0.03f, -0.08f, 0f);
		GameObject.Find ("Star_Cut").GetComponent<BoxCollider> ().size = new Vector3 (- 1.57f, 1.74f, 0f);

		GameObject.Find ("Round_Cut").GetComponent<BoxCollider> ().center = new Vector3 (- 0.03f, - 0.02f , 0f);
		GameObject.Find ("Round_Cut").GetComponent<BoxCollider> ().size = new Vector3 (- 1.62f, 1.61f, 0f);

		GameObject.Find ("Cat_Cut").GetComponent<BoxCollider> ().center = new Vector3 (- 0.02f, 0.02f, 0f);
		GameObject.Find ("Cat_Cut").GetComponent<BoxCollider> ().size = new Vector3 (- 1.81f, - 1.70f, 0f);

		GameObject.Find ("Beer_Cut").GetComponent<BoxCollider> ().center = new Vector3 (0f, - 0.1f, 0f);
		GameObject.Find ("Beer_Cut").GetComponent<BoxCollider> ().size = new Vector3 (- 1.66f, 1.8f, 0f);
	}

	void popup_gone()
	{
		// Hides the popup by scaling it to 0, then hands over to selected_shape. That method reads
		// shape_selection, which is why each shape method stores its choice before calling this.
		iTween.ScaleTo (GameObject.Find ("PopUp"), iTween.Hash ("x", 0f, "y", 0f));
		selected_shape ();
	}
	
	/// <summary>
	/// star_shape, round_shape, cat_shape and beer_shape store 1, 2, 3 and 4 respectively.
	/// selected_shape and wait1 decode the same numbers.
	/// </summary>
	void star_shape()
	{
		GameManager.Instance.shape_selection = 1;
		popup_gone ();
	}
	
	void round_shape()
	{
		GameManager.Instance.shape_selection = 2;
		popup_gone ();
	}	
	void cat_shape()
	{
		GameManager.Instance.shape_selection = 3;
		popup_gone ();
	}
	
	void beer_shape()
	{
		GameManager.Instance.shape_selection = 4;
		popup_gone ();
	}

	void selected_shape()
	{
		// Moves the chosen cutter to its resting point and makes it interactive. wait1 reuses the
		// same x and y pairs to return the cutter after each stamp. A shape_selection of 0 or
		// above 4 moves nothing.
		if(GameManager.Instance.shape_selection == 1)
		{
			iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
			Scalebuttoneffect (GameObject.Find ("Star"));
			drag (GameObject.Find ("Star"));
		}
		if(GameManager.Instance.shape_selection == 2)
		{
			iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
			Scalebuttoneffect (GameObject.Find ("Round"));
			drag (GameObject.Find ("Round"));
		}		
		if(GameManager.Instance.shape_selection == 3)
		{
			iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
			Scalebuttoneffect (GameObject.Find ("Cat"));
			drag (GameObject.Find ("Cat"));
		}
		
		if(GameManager.Instance.shape_selection == 4)
		{
			iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
			Scalebuttoneffect (GameObject.Find ("Beer"));
			drag (GameObject.Find ("Beer"));
		}
	}
	
	public void star_drag()
	{
		// Each call plays the Winning_Particle system and starts one run of wait1. The slot and
		// prefab are chosen there.
		GameObject.Find ("Winning_Particle").GetComponent<ParticleSystem> ().Play ();
		StartCoroutine (wait1 ());
	}
	
	/// <summary>
	/// Stamps one cookie. shape_selection picks the cutter object and prefab pair, cookie_selection
	/// picks chocolate or butter, and star_s picks one of four slots. Each slot snaps the cutter to
	/// a local position and instantiates the prefab at a fixed world position with no rotation.
	/// </summary>
	IEnumerator wait1()
	{
		//-Star
		if(GameManager.Instance.shape_selection == 1)
		{
			if(GameManager.Instance.cookie_selection == 1)
			{
				if(GameManager.Instance.star_s == 1)
				{
					// Example, star on chocolate with star_s 1. The cutter snaps to local
					// (1.003389, 0.53) and a star_prefab copy appears at world (0.9702042,
					// 0.5077926). One second later the cutter eases back to (0.1019039, 3.616904)
					// and gets Drag1 again, and star_s becomes 2.
					GameObject.Find("Star").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(star_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					// Setting transform.parent keeps the copy's world position, so it stays where
					// it was instantiated.
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					// This wait comes before star_s is raised. A star_drag call made during this
					// second reads the same slot number.
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
					drag (GameObject.Find ("Star"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					// Slot 2 uses local (-1.12, 0.407619) for the cutter and world (-1.15,
					// 0.4022266) for the copy. Slots 3 and 4 sit at y -1.68 and -1.69.
					GameObject.Find("Star").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(star_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
					drag (GameObject.Find ("Star"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Star").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(star_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
					drag (GameObject.Find ("Star"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{				
					GameObject.Find("Star").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(star_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					// Slot 4 is the last one. The cutter is sent off to x -10 instead of
					// returning, no Drag1 is added, and the next button is revealed.
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				// This increment runs after whichever slot branch ran. When star_s is already
				// above 4, no slot matches and only the counter grows.
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
			else if(GameManager.Instance.cookie_selection == 2)
			{
				if(GameManager.Instance.star_s == 1)
				{
					GameObject.Find("Star").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					// Butter uses its own prefab but the same slot positions and the same
					// Chocolate_Shapes parent as chocolate.
					cookie_shape=Instantiate(star_butter_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
					drag (GameObject.Find ("Star"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Star").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(star_butter_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
					drag (GameObject.Find ("Star"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Star").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(star_butter_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", 0.1019039f, "y", 3.616904f));
					drag (GameObject.Find ("Star"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Star").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(star_butter_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Star"), iTween.Hash ("x", -10f));
					// Butter's last slot ends the same way as chocolate's: cutter off to x -10,
					// then next_button_appear.
					StartCoroutine(next_button_appear());
				}
				
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
		}	
		//Round
		else if(GameManager.Instance.shape_selection == 2)
		{
			if(GameManager.Instance.cookie_selection == 1)
			{			
				if(GameManager.Instance.star_s == 1)
				{
					// Round repeats the star steps slot for slot, with the Round object, the round
					// prefabs and the resting point (-0.0369665, 3.540892).
					GameObject.Find("Round").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(round_chocolate_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
					drag (GameObject.Find ("Round"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(round_chocolate_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
					drag (GameObject.Find ("Round"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(round_chocolate_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
					drag (GameObject.Find ("Round"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(round_chocolate_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
			else if(GameManager.Instance.cookie_selection == 2)
			{
				if(GameManager.Instance.star_s == 1)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(round_butter_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
					drag (GameObject.Find ("Round"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(round_butter_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
					drag (GameObject.Find ("Round"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(round_butter_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -0.0369665f, "y", 3.540892f));
					drag (GameObject.Find ("Round"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Round").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(round_butter_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Round"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
		}
		//-Cat
		else if(GameManager.Instance.shape_selection == 3)
		{
			if(GameManager.Instance.cookie_selection == 1)
			{			
				if(GameManager.Instance.star_s == 1)
				{
					// Cat follows the same pattern with the Cat object, the cat prefabs and the
					// resting point (-0.03696728, 3.64907).
					GameObject.Find("Cat").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(cat_chocolate_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
					drag (GameObject.Find ("Cat"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(cat_chocolate_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
					drag (GameObject.Find ("Cat"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(cat_chocolate_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
					drag (GameObject.Find ("Cat"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(cat_chocolate_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
			else if(GameManager.Instance.cookie_selection == 2)
			{
				if(GameManager.Instance.star_s == 1)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(cat_butter_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
					drag (GameObject.Find ("Cat"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(cat_butter_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
					drag (GameObject.Find ("Cat"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(cat_butter_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -0.03696728f, "y", 3.64907f));
					drag (GameObject.Find ("Cat"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Cat").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(cat_butter_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Cat"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
		}
		//-Beer
		else if(GameManager.Instance.shape_selection == 4)
		{
			if(GameManager.Instance.cookie_selection == 1)
			{			
				if(GameManager.Instance.star_s == 1)
				{
					// Beer follows the same pattern with the Beer object, the beer prefabs and the
					// resting point (0.03515148, 3.57695).
					GameObject.Find("Beer").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(beer_chocolate_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
					drag (GameObject.Find ("Beer"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(beer_chocolate_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
					drag (GameObject.Find ("Beer"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(beer_chocolate_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
					drag (GameObject.Find ("Beer"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(beer_chocolate_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					// As with the other shapes, the fourth beer stamp sends the cutter away and
					// hands over to the next button.
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
			else if(GameManager.Instance.cookie_selection == 2)
			{
				if(GameManager.Instance.star_s == 1)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(1.003389f,0.53f,0f);
					cookie_shape=Instantiate(beer_butter_prefab,new Vector3(0.9702042f,0.5077926f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
					drag (GameObject.Find ("Beer"));
				}
				
				else if(GameManager.Instance.star_s == 2)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(-1.12f,0.407619f,0f);
					cookie_shape=Instantiate(beer_butter_prefab,new Vector3(-1.15f,0.4022266f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
					drag (GameObject.Find ("Beer"));
				}
				
				else if(GameManager.Instance.star_s == 3)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(-1.12f,-1.68f,0f);
					cookie_shape=Instantiate(beer_butter_prefab,new Vector3(-1.15f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", 0.03515148f, "y", 3.57695f));
					drag (GameObject.Find ("Beer"));
				}
				
				else if(GameManager.Instance.star_s == 4)
				{
					GameObject.Find("Beer").transform.localPosition = new Vector3(1.01f,-1.68f,0f);
					cookie_shape=Instantiate(beer_butter_prefab,new Vector3(0.98f,-1.69f,0f),Quaternion.identity);
					cookie_shape.transform.parent=GameObject.Find("Chocolate_Shapes").transform;
					yield return new WaitForSeconds(1f);
					iTween.MoveTo (GameObject.Find ("Beer"), iTween.Hash ("x", -10f));
					StartCoroutine(next_button_appear());
				}
				GameManager.Instance.star_s = GameManager.Instance.star_s + 1;
			}
		}
	}
	
	IEnumerator next_button_appear()
	{
		// Scales the Next_Button up and sets its collider size straight away. PlayButtonTween is
		// enabled only after a further half second.
		iTween.ScaleTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 1f, "y", 1f));
		GameObject.Find ("Next_Button").GetComponent<BoxCollider> ().size = new Vector3 (- 1.52f, 1.45f, 0f);
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Next_Button").GetComponent<PlayButtonTween> ().enabled = true;
	}
	
	void next_scene()
	{
		// Plays the click sound, then requests scene index 4. Application.LoadLevel does not
		// switch scenes in the middle of this call, so the ad code below still runs.
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (4);
		// The PlayerPrefs key Value alternates the ad call. A stored 1 shows the Unity ad and
		// stores 2. Any other value, including the default 0 when the key is absent, calls
		// ShowChartbost and stores 1. Starting from no key, the calls go ShowChartbost, Unity,
		// ShowChartbost, Unity, and so on.
		if(PlayerPrefs.GetInt("Value",0) == 1)
		{
			AdsHandler.Instance.ShowUnityAd();
			PlayerPrefs.SetInt("Value",2);
		}
		else
		{
			AdsHandler.Instance.ShowChartbost ();
			PlayerPrefs.SetInt("Value",1);
		}
	}
	#endregion	
}
