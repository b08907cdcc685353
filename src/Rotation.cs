using UnityEngine;

public class Rotation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The object starts tilted 5 degrees, and pingPong makes the rotation swing back and forth
        // endlessly.
        gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
        iTween.RotateTo(gameObject, iTween.Hash("z", -1000f, "speed", 85f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong
            ));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
