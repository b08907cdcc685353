using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The arrow bobs 0.2 units down and back without end, with z forced to 0.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, 0f), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong, "speed", 1f));

    }
}
