/*
 * Runs a scripted mixing sequence in which each ingredient is armed, snapped to a fixed spot over
 * the bowl, tipped, poured and then sent away to x = -10 before the next one is armed. Control
 * passes through iTween oncomplete callbacks, which name the next method by string and target this
 * object. Coroutines supply the fixed waits between steps, and renaming any callback method breaks
 * the chain with no compile error. The public *_drag methods are not called inside this class;
 * each one resumes the sequence at its step. GameManager.Instance.cookie_selection picks the
 * route: 1 goes through chocolate, 2 through butter and salt, and both join at egg_scale, then the
 * mixer, then Next_Button.
 */
using UnityEngine;
using System.Collections;

public class Scene2 : MonoBehaviour {
	/// <summary>
	/// egg_wait activates this object and then destroys it.
	/// </summary>
	public GameObject egg1;
	/// <summary>
	/// egg_wait activates this object, and nothing in this class turns it off again.
	/// </summary>
	public GameObject bowl_egg;
	/// <summary>
	/// This is used only when cookie_selection is 1: mixer_animation activates it and
	/// animation_start plays its animator for 3.5 seconds.
	/// </summary>
	public GameObject choc_anim;
	/// <summary>
	/// This is the cookie_selection 2 counterpart of choc_anim and follows the same activation and
	/// timing.
	/// </summary>
	public GameObject butter_anim;

	/// <summary>
	/// Arms an object as the next step. Every step calls this together with drag, so the two
	/// components are added as a pair.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject){
		Givenobject.AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Undoes Scalebuttoneffect: removes the component, stops all tweens on the object and tweens
	/// its x and y scale back to 1. Nothing in this class calls it.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject){
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject, iTween.Hash("x", 1.0f, "y", 1.0f));
	}

	/// <summary>
	/// AddComponent adds a new Drag on each call, so arming the same object twice gives it two.
	/// </summary>
	public void drag(GameObject Givenobject){
		Givenobject.AddComponent<Drag>();
	}

	/// <summary>
	/// Removes only the first Drag that GetComponent returns. Nothing in this class calls it.
	/// </summary>
	public void dragdestroy(GameObject Givenobject){
		Destroy(Givenobject.GetComponent<Drag>());
	}

	/// <summary>
	/// Slides the three pantry items in with times of 0.5, 1 and 1.5 seconds, then arms only Flour,
	/// which starts the chain.
	/// </summary>
	void Start () {
		iTween.MoveTo(GameObject.Find("Flour"), iTween.Hash("x", 1.734706f, "y", 2.289288f, "time", 0.5f));
		iTween.MoveTo(GameObject.Find("Water_Bottle"), iTween.Hash("x", 2.170000f, "y", -0.28f, "time", 1.0f));
		iTween.MoveTo(GameObject.Find("Sugar"), iTween.Hash("x", 2.11412f, "y", -2.284613f, "time", 1.5f));
		Scalebuttoneffect(GameObject.Find("Flour"));
		drag(GameObject.Find("Flour"));
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Snaps Flour to a fixed local spot, waits 0.5 s and tilts it to 78.68 degrees on z. When the
	/// tilt ends, iTween calls flour_particle on this object.
	/// </summary>
	public void flour_drag(){
		GameObject.Find("Flour").transform.localPosition = new Vector3(-0.0143221f, 1.112084f, 0.00000f);
		iTween.RotateTo(GameObject.Find("Flour"), iTween.Hash("delay", 0.5f, "z", 78.68f, "oncomplete", "flour_particle", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// The bowl layer grows from 0.5 s to 5.5 s, well past the 2 s the particles run, so the bowl
	/// keeps filling after Flour has gone.
	/// </summary>
	void flour_particle(){
		GameObject.Find("Flour_Particle").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("Flour_in_Bowl"), iTween.Hash("delay", 0.5f, "x", 1.0f, "y", 1.0f, "time", 5f));
		StartCoroutine(flour_particle_stop());
	}

	/// <summary>
	/// Flour leaves at 2.5 s, and only after that is Water_Bottle armed, so the next item is never
	/// armed while flour is still pouring.
	/// </summary>
	IEnumerator flour_particle_stop(){
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("Flour_Particle").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Flour"), iTween.Hash("x", -10f));
		Scalebuttoneffect(GameObject.Find("Water_Bottle"));
		drag(GameObject.Find("Water_Bottle"));
	}

	/// <summary>
	/// Uses the same spot and angle as flour_drag and ends in water_particle.
	/// </summary>
	public void water_drag(){
		GameObject.Find("Water_Bottle").transform.localPosition = new Vector3(-0.0143221f, 1.112084f, 0.00000f);
		iTween.RotateTo(GameObject.Find("Water_Bottle"), iTween.Hash("delay", 0.5f, "z", 78.68f, "oncomplete", "water_particle", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Swaps the bottle sprite by name within its own tk2d collection before pouring. Unlike the
	/// flour step, this one also plays a sound.
	/// </summary>
	public void water_particle(){
		GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water-bottle-3"));
		GameObject.Find("Water_Particle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Water_Sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Water_in_Bowl"), iTween.Hash("delay", 0.5f, "x", 1.0f, "y", 1.0f, "time", 5f));
		StartCoroutine(water_particle_stop());
	}

	/// <summary>
	/// Sound and particles stop together at 2 s. The bottle then waits a further 1 s, not 0.5,
	/// before it leaves and Sugar is armed.
	/// </summary>
	IEnumerator water_particle_stop(){
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("Water_Particle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Water_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1.0f);
		iTween.MoveTo(GameObject.Find("Water_Bottle"), iTween.Hash("x", -10f));
		Scalebuttoneffect(GameObject.Find("Sugar"));
		drag(GameObject.Find("Sugar"));
	}

	/// <summary>
	/// Tilts less than the other items, to 75 degrees, with an explicit 1 s tilt time.
	/// </summary>
	public void sugar_drag(){
		GameObject.Find("Sugar").transform.localPosition = new Vector3(-0.0143221f, 1.112084f, 0.00000f);
		iTween.RotateTo(GameObject.Find("Sugar"), iTween.Hash("delay", 0.5f, "z", 75.00000f, "time", 1.0f, "oncomplete", "sugar_particle", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Sugar_in_pot shrinks to 0 over the same 5 s that Sugar_in_Bowl grows to 1, so the sugar
	/// seems to pass from the pot into the bowl.
	/// </summary>
	void sugar_particle(){
		GameObject.Find("Sugar_Particle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Sugar_Sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Sugar_in_Bowl"), iTween.Hash("delay", 0.5f, "x", 1.0f, "y", 1.0f, "time", 5f));
		iTween.ScaleTo(GameObject.Find("Sugar_in_pot"), iTween.Hash("delay", 0.5f, "x", 0f, "y", 0f, "time", 5f));
		StartCoroutine(sugar_particle_stop());
	}

	IEnumerator sugar_particle_stop(){
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("Sugar_Particle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Sugar_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Sugar"), iTween.Hash("x", -10f));
		// The shared part of the sequence ends here; flavour_in picks the branch.
		flavour_in();
	}

	/// <summary>
	/// If cookie_selection is anything other than 1 or 2, no tween or callback starts and the
	/// sequence stops here.
	/// </summary>
	void flavour_in(){
		if(GameManager.Instance.cookie_selection == 1){
			// The plate is armed only once its move ends, through chocolate_fun.
			iTween.MoveTo(GameObject.Find("Chocolate_plate"),iTween.Hash("x", 1.9f, "y", 1.19f, "oncomplete", "chocolate_fun","oncompletetarget", gameObject));
		}

		if(GameManager.Instance.cookie_selection == 2){
			// Butter_plate moves in with no callback. Salt follows after 1 s, and its arrival
			// calls butter_fun, which arms the butter plate while Salt waits its turn.
			iTween.MoveTo(GameObject.Find("Butter_plate"), iTween.Hash("x", 1.669785f, "y", -2.355343f));
			iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("delay", 1.0f, "x", 2.06f, "y", 1.03, "oncomplete", "butter_fun","oncompletetarget", gameObject));
		}
	}

	void chocolate_fun(){
		Scalebuttoneffect(GameObject.Find("Chocolate_plate"));
		drag(GameObject.Find("Chocolate_plate"));
	}

	/// <summary>
	/// Tips the plate to 75 degrees in 0.5 s, then calls chocolate_particle.
	/// </summary>
	public void chocolate_drag(){
		GameObject.Find("Chocolate_plate").transform.localPosition = new Vector3(-0.0143221f, 1.112084f, 0.00000f);
		iTween.RotateTo(GameObject.Find("Chocolate_plate"), iTween.Hash("delay", 0.5f, "z", 75.00000f, "time", 0.5f, "oncomplete", "chocolate_particle", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// The shaking loop starts at once, while both pour layers wait 1 s before their 5 s scale. For
	/// example, the particles stop at 3 s and the plate leaves at 3.5 s, but the bowl keeps growing
	/// until 6 s.
	/// </summary>
	void chocolate_particle(){
		GameObject.Find("Chocolate_Particle").GetComponent<ParticleSystem>().Play();
		chocolate_animation1();
		iTween.ScaleTo(GameObject.Find("Chcolate_in_plate"), iTween.Hash("delay", 1.0f, "x", 0.0f, "y", 0.0f, "time", 5f));
		iTween.ScaleTo(GameObject.Find("Chocolate_in_Bowl"), iTween.Hash("delay", 1.0f, "x", 1.0f, "y", 1.0f, "time", 5f));
		StartCoroutine(chocolate_particle_stop());
	}

	IEnumerator chocolate_particle_stop(){
		yield return new WaitForSeconds(3.0f);
		GameObject.Find("Chocolate_Particle").GetComponent<ParticleSystem>().Stop();
		// Stopping both tweens of the shaking loop lets the exit move below take hold.
		iTween.Stop(GameObject.Find("Chocolate_plate"));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Chocolate_plate"), iTween.Hash("x", -10f));
		// The butter route also joins here, so both routes arm the egg through egg_scale.
		egg_scale();
	}

	/// <summary>
	/// chocolate_animation1 and chocolate_animation2 call each other through oncomplete. This
	/// shakes the plate back and forth in a loop until chocolate_particle_stop stops it.
	/// </summary>
	void chocolate_animation1(){
		// Two MoveTo tweens run on the plate, and only the second one carries the oncomplete.
		iTween.MoveTo(GameObject.Find("Chocolate_plate"), iTween.Hash("y", 1.69f));
		iTween.MoveTo(GameObject.Find("Chocolate_plate"), iTween.Hash("x", -1.12, "y", 1.112084f, "oncomplete", "chocolate_animation2", "oncompletetarget", gameObject));
	}

	void chocolate_animation2(){
		iTween.MoveTo(GameObject.Find("Chocolate_plate"), iTween.Hash("y", 0.87f));
		iTween.MoveTo(GameObject.Find("Chocolate_plate"), iTween.Hash("x", 0.37f, "y", 1.112084f, "oncomplete", "chocolate_animation1", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Arms the butter plate only once Salt has arrived; butter_wait arms Salt later.
	/// </summary>
	void butter_fun(){
		Scalebuttoneffect(GameObject.Find("Butter_plate"));
		drag(GameObject.Find("Butter_plate"));
	}

	/// <summary>
	/// Uses its own spot and tilts to 45 degrees with no delay, then calls butter_move.
	/// </summary>
	public void butter_drag(){
		GameObject.Find("Butter_plate").transform.localPosition = new Vector3(-0.02407932f, 0.3477731f, 0.00000f);
		iTween.RotateTo(GameObject.Find("Butter_plate"), iTween.Hash("z", 45f, "oncomplete", "butter_move", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Setting transform.parent keeps each piece's world position, so the three pieces stop
	/// following the plate without jumping.
	/// </summary>
	void butter_move(){
		GameObject.Find("Butter_1").transform.parent = GameObject.Find("SceneNO2").transform;
		GameObject.Find("Butter_2").transform.parent = GameObject.Find("SceneNO2").transform;
		GameObject.Find("Butter_3").transform.parent = GameObject.Find("SceneNO2").transform;
		StartCoroutine(butter_wait());
	}

	/// <summary>
	/// The pieces scatter to fixed spots after 0.2 s. The plate leaves 0.5 s later, and then Salt
	/// is armed.
	/// </summary>
	IEnumerator butter_wait(){
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("Butter_1"), iTween.Hash("x", -1.64f, "y", -1.12f));
		iTween.MoveTo(GameObject.Find("Butter_2"), iTween.Hash("x", -1.76f, "y", -0.01f));
		iTween.MoveTo(GameObject.Find("Butter_3"), iTween.Hash("x", -0.40f, "y", -1.23f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Butter_plate"), iTween.Hash("x", -10f));
		Scalebuttoneffect(GameObject.Find("Salt"));
		drag(GameObject.Find("Salt"));
	}

	public void salt_drag(){
		GameObject.Find("Salt").transform.localPosition = new Vector3(-0.44f, 1.03f, 0.00000f);
		// Tilts Salt to 148.89 degrees, past vertical, and then calls salt_particle.
		iTween.RotateTo(GameObject.Find("Salt"), iTween.Hash("z", 148.89f, "oncomplete", "salt_particle", "oncompletetarget", gameObject));
	}

	void salt_particle(){
		GameObject.Find("Salt_Particle").GetComponent<ParticleSystem>().Play();
		salt_animation();
		StartCoroutine(salt_particle_stop());
	}

	/// <summary>
	/// Disabling the Salt's iTween component halts the loop, because no further oncomplete fires.
	/// Salt then leaves at 3.5 s and the egg is armed.
	/// </summary>
	IEnumerator salt_particle_stop(){
		yield return new WaitForSeconds(3.0f);
		GameObject.Find("Salt_Particle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Salt").GetComponent<iTween>().enabled = false;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x", -10f));
		egg_scale();
	}

	/// <summary>
	/// A four-leg loop tracing a rectangle through (-0.44, 0.74), (-0.44, 1.48), (-1.42, 1.48) and
	/// (-1.42, 0.52), each leg with elastic easing; salt_animation3 leads back here.
	/// </summary>
	void salt_animation(){
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x", -0.44f, "y", 0.74f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "salt_animation1", "oncompletetarget", gameObject));
	}
	
	void salt_animation1(){
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x", -0.44f, "y", 1.48f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "salt_animation2", "oncompletetarget", gameObject));
	}
	
	void salt_animation2(){
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x", -1.42f, "y", 1.48f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "salt_animation3", "oncompletetarget", gameObject));
	}

	void salt_animation3(){
		iTween.MoveTo(GameObject.Find("Salt"), iTween.Hash("x", -1.42f, "y", 0.52f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "salt_animation", "oncompletetarget", gameObject));
	}


	/// <summary>
	/// This is the join point for both flavour routes; it brings the egg in and arms it.
	/// </summary>
	void egg_scale(){
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x", 2.022541f, "y", 1.168579f));
		Scalebuttoneffect(GameObject.Find("Egg"));
		drag(GameObject.Find("Egg"));
	}

	/// <summary>
	/// Snaps the egg to its start spot and moves it right. egg_break and egg_break1 then drop it to
	/// y = -0.66 and return it to the start, which makes a tapping motion before egg_change.
	/// </summary>
	public void egg_drag(){
		GameObject.Find("Egg").transform.localPosition = new Vector3(-0.9315838f, 0.1810460f, 0.00000f);
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x", 0.7506253f, "y", -0.06529176f, "oncomplete", "egg_break", "oncompletetarget", gameObject));
	}

	void egg_break(){
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x", 0.7506253f, "y", -0.66f, "oncomplete", "egg_break1", "oncompletetarget", gameObject));
	}

	void egg_break1(){
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x", -0.9315838f, "y", 0.1810460f, "oncomplete", "egg_change", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Shows the egg-1 sprite once the tap has returned to its start.
	/// </summary>
	void egg_change(){
		GameObject.Find("Egg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Egg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("egg-1"));
		StartCoroutine(egg_wait());
	}

	/// <summary>
	/// Shows egg1 and bowl_egg. After another 0.5 s it sends the egg away and brings in and arms
	/// the mixer.
	/// </summary>
	IEnumerator egg_wait(){
		egg1.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Egg1"), iTween.Hash("y", -0.29f));

		bowl_egg.SetActive(true);
		Destroy(egg1);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x", -10f));
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", 1.7358959f, "y", -1.82537651f));
		Scalebuttoneffect(GameObject.Find("Mixer"));
		drag(GameObject.Find("Mixer"));
	}

	public void mixer_drag (){
		GameObject.Find("Mixer").transform.localPosition = new Vector3(-0.538797f, 1.115081f, 0.00000f);
		// Moves the mixer into the bowl, and its arrival calls mixer_animation.
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", -1.371001, "y", 0.2273955f, "oncomplete", "mixer_animation", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Shows the animation for the chosen flavour, hides the separate bowl layers, starts the
	/// circling loop and its timed stop, and plays the mixer sound.
	/// </summary>
	void mixer_animation(){
		if(GameManager.Instance.cookie_selection == 1){
			choc_anim.SetActive(true);
		}
		if(GameManager.Instance.cookie_selection == 2){
			butter_anim.SetActive(true);
		}
		GameObject.Find("Flour_in_Bowl").SetActive(false);
		GameObject.Find("Water_in_Bowl").SetActive(false);
		GameObject.Find("Sugar_in_Bowl").SetActive(false);
		GameObject.Find("Chocolate_in_Bowl").SetActive(false);
		mixer_animation2();
		StartCoroutine(animation_start());
		GameObject.Find("Mixer_Sound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// The chosen animation plays for 3.5 s starting 0.5 s in. It then stops the sound, halts the
	/// circling loop by disabling Mixer's iTween component, shows the mixer-1 sprite and sends the
	/// mixer away after 1 s. If cookie_selection is neither 1 nor 2, both blocks are skipped and
	/// Next_Button appears at once.
	/// </summary>
	IEnumerator animation_start(){
		yield return new WaitForSeconds(0.5f);
		if(GameManager.Instance.cookie_selection == 1){
			choc_anim.GetComponent<tk2dSpriteAnimator>().Play();
			yield return new WaitForSeconds(3.5f);
			choc_anim.GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("Mixer_Sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("Mixer").GetComponent<iTween>().enabled = false;
			GameObject.Find("Mixer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mixer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mixer-1"));
			yield return new WaitForSeconds(1.0f);
			iTween.MoveTo(GameObject.Find("Mixer"), iTween.Hash("x", -10f));
		}
		if(GameManager.Instance.cookie_selection == 2){
			butter_anim.GetComponent<tk2dSpriteAnimator>().Play();
			yield return new WaitForSeconds(3.5f);
			butter_anim.GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("Mixer_Sound").GetComponent<AudioSource>().Stop();
			GameObject.Find("Mixer").GetComponent<iTween>().enabled = false;
			GameObject.Find("Mixer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Mixer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mixer-1"));
			yield return new WaitForSeconds(1.0f);
			iTween.MoveTo(GameObject.Find("Mixer"), iTween.Hash("x", -10f));
		}
		// Scales the button up to 1, waits 0.2 s, then enables its PlayButtonTween and sets its
		// collider size.
		iTween.ScaleTo(GameObject.Find("Next_Button"), iTween.Hash("x", 1f, "y", 1f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Next_Button").GetComponent<PlayButtonTween>().enabled = true;
		GameObject.Find("Next_Button").GetComponent <BoxCollider>().size = new Vector3(-1.54f, -1.67f, 0f);
	}

	/// <summary>
	/// A five-waypoint loop at speed 8.5, so iTween works out each leg's time from its distance.
	/// mixer_animation6 leads back here, and the loop runs until animation_start disables the
	/// tween.
	/// </summary>
	void mixer_animation2(){
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", -1.0936f, "y", -0.6325495f, "speed", 8.5f, "oncomplete", "mixer_animation3", "oncompletetarget", gameObject));
	}
	
	void mixer_animation3(){
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", -0.3168756f, "y", -1.048652f, "speed", 8.5f, "oncomplete", "mixer_animation4", "oncompletetarget", gameObject));
	}
	
	void mixer_animation4(){
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", 0.7372507f, "y", -0.07774645f, "speed", 8.5f, "oncomplete", "mixer_animation5", "oncompletetarget", gameObject));
	}
	
	void mixer_animation5(){
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", 0.4321094f, "y", 0.8376785f, "speed", 8.5f, "oncomplete", "mixer_animation6", "oncompletetarget", gameObject));
	}

	void mixer_animation6(){
		iTween.MoveTo(GameObject.Find("Mixer"),iTween.Hash ("x", -1.010379f, "y", 1.08734f, "speed", 8.5f, "oncomplete", "mixer_animation2", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Plays the button sound and loads build index 3. Nothing in this class calls it.
	/// </summary>
	void next_scene(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(3);
	}
}
