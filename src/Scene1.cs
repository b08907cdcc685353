/*
 * Runs the cookie choice screen, where both cookie buttons bounce into place. Picking one records
 * it in the shared GameManager, pushes both buttons aside and grows the chosen cookie's display in
 * the centre. It then plays particles, shows an interstitial ad and reveals the Next button, which
 * loads build index 2. Helper methods add or remove the scale and drag effect components on any
 * given object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scene1 : MonoBehaviour {
    /// <summary>
    /// next is the Next button; chocolate and butter are the cookie displays that are enlarged
    /// after a choice.
    /// </summary>
    public GameObject next;
    public GameObject chocolate;
    public GameObject butter;

    public void Scalebuttoneffect(GameObject Givenobject)
    {
        Givenobject.AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// Removes the effect component, stops the object's running tweens and tweens its scale back to
    /// 1, so the object is not left mid-pulse.
    /// </summary>
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }

    public void drag(GameObject Givenobject)
    {
        Givenobject.AddComponent<Drag>();
    }
    public void dragdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<Drag>());
    }
    void Start()
    {
        // 0 means no cookie is picked yet; the choice handlers set 1 for chocolate and 2 for
        // butter.
        GameManager.Instance.cookie_selection = 0;
        next.GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Chocolate_Cookie"), iTween.Hash("x", -1.41f, "y", -1.601828, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("Butter_Cookie"), iTween.Hash("x", 1.42f, "y", -1.601828f, "easetype", iTween.EaseType.easeOutBounce));
        // The displays shrink to zero over one second and grow back only when their cookie is
        // chosen.
        iTween.ScaleTo(chocolate, iTween.Hash("time", 1f, "x", 0f, "y", 0f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(butter, iTween.Hash("time", 1f, "x", 0f, "y", 0f, "easetype", iTween.EaseType.easeOutElastic));
    }

    void Update()
    {
       
    }
    void choclate_cookie()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
     
        cookie_gone();
        iTween.ScaleTo(chocolate, iTween.Hash("time", 1f, "x", 1f, "y", 1f, "easetype", iTween.EaseType.easeOutElastic));
        chocolate.transform.localPosition = new Vector3(0f, -1.636738f, 0f);
        StartCoroutine(next_Button_appear());
        GameManager.Instance.cookie_selection = 1;
        // Both buttons are disabled so a second choice cannot overwrite cookie_selection or
        // restart the effects.
        GameObject.Find("Chocolate_Cookie").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Butter_Cookie").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine(particle_start());
        AdsHandler.Instance.ShowIntestitial();
    
    }
    void butter_cookie()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        cookie_gone();
        iTween.ScaleTo(butter, iTween.Hash("time", 1f, "x", 1f, "y", 1f, "easetype", iTween.EaseType.easeOutElastic));
        butter.transform.localPosition = new Vector3(0f, -1.636738f, 0f);
        StartCoroutine(next_Button_appear());
        GameManager.Instance.cookie_selection = 2;
        GameObject.Find("Butter_Cookie").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Chocolate_Cookie").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine(particle_start());
        AdsHandler.Instance.ShowIntestitial(); 
    
    }
    IEnumerator particle_start()
    {
        GameObject.Find("SelectionParticle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(5);
        GameObject.Find("SelectionParticle").GetComponent<ParticleSystem>().Stop();

    }
    IEnumerator next_Button_appear()
    {
        // Makes the Next button visible and clickable at once; its PlayButtonTween is switched on
        // half a second later.
        next.transform.localScale = new Vector3(1f, 1f, 0f);
        next.GetComponent<tk2dButton>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        next.GetComponent<PlayButtonTween>().enabled = true;
       
    }
    void next_button()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        Application.LoadLevel(2);

    }
    void cookie_gone()
    {
        // Moves the two cookie buttons about ten units out to either side, using iTween's default
        // timing.
        iTween.MoveTo(GameObject.Find("Chocolate_Cookie"), iTween.Hash("x", -10.46, "y", -1.601828f));
        iTween.MoveTo(GameObject.Find("Butter_Cookie"), iTween.Hash("x", 10.47f, "y", -1.601828f));
    }
}
