using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideEffect : MonoBehaviour
{
    private float angle;
    private float time;
    private float speed;
    private string axis;
    /// <summary>
    /// This flag is shared by all instances. It stays true until a slide starts and is set back by
    /// rotateDone.
    /// </summary>
    public static bool isSlideEffectDone = true;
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

    }


    /// <summary>
    /// The coroutine clears the flag, waits 0.5 s, and starts the rotation on the named axis. It
    /// then waits the given time and removes this component.
    /// </summary>
    IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {

        SlideEffect.isSlideEffectDone = false;

        yield return new WaitForSeconds(0.5f);

        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));

        yield return new WaitForSeconds(time);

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
