using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideEffect : MonoBehaviour
{
    public float angle;
    public float time;
    public float speed;
    public string axis;
    /// <summary>
    /// This flag is shared by all instances. It stays true until a slide starts and is set back by
    /// rotateDone.
    /// </summary>
    public static bool isSlideEffectDone = true;
    public SlideEffect()
    {
    }
    public SlideEffect(float angle, float time, float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(slideEffect(angle, time, speed, axis));
    }


    /// <summary>
    /// The coroutine clears the flag, waits 0.5 s, and starts the rotation on the named axis. It
    /// then waits until rotateDone has set the flag back and removes this component, so that
    /// rotateDone still has a receiver when a given speed makes the rotation outlast the given time.
    /// </summary>
    IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {

        SlideEffect.isSlideEffectDone = false;

        yield return new WaitForSeconds(0.5f);

        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));

        while (!SlideEffect.isSlideEffectDone)
            yield return null;

        Destroy(gameObject.GetComponent<SlideEffect>());

    }

    /// <summary>
    /// Because this is static, it resets the flag shared by every SlideEffect.
    /// </summary>
    public static void rotateDone()
    {
        SlideEffect.isSlideEffectDone = true;
    }

    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
