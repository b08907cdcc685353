using UnityEngine;

public class PlayButtonTween : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        // The button grows to 1.06 over 0.5 s and back, repeating, and its z scale becomes 0.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1.06f, 1.06f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

    }

}
