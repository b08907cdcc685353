using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The arrow swings 0.2 units right and back without end, with z forced to 0.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0f), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong, "speed", 1f));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
