using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Only x and y pulse, to 1.1 over 0.5 s with an elastic ease and back, endlessly; z is
        // untouched.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

    }

}
