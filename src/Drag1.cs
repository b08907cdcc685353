/*
 * Runs the same press, drag and release sequence as the ingredient dragger, but for the shaping
 * tools of the scene whose Scene3 component sits on the object named SceneNo3. A press plays the
 * button sound and calls Scalebuttoneffectdestroy. A drag calls a *_drag method and dragdestroy
 * once the object is inside its rectangle. A release restores the start position and calls
 * Scalebuttoneffect. No sorting order or sprite is changed here.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour
{
    #region VARIABLES
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Never assigned in this class, so pointer positions are projected at depth 0. The offset
    /// taken at press time keeps the object's own z while dragging.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;


    /// <summary>
    /// This static belongs to Drag1, separate from the one in Drag. It is still shared by every
    /// Drag1 instance, and as a Vector2 it drops z when written back.
    /// </summary>
    public static Vector2 setPosOnUP;
    private GameObject sceneObject;

    #endregion VARIABLES



    #region UNITY_CALLBACKS

    private void Awake()
    {

        // Note the lower-case "No", unlike scene 2. A missing object leaves sceneObject null, and
        // the later scene calls throw.
        sceneObject = GameObject.Find("SceneNo3");

    }

    /// <summary>
    /// Sets offset and setPosOnUP for the drag and release handlers that follow.
    /// </summary>
    private void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;

        // Every name in this handler gets the same sound and press effect. Names are matched
        // exactly, so a renamed or cloned object gets only the move and the event.
        if (transform.name == "Roller")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene3>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Star")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene3>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Round")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene3>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Cat")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene3>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Beer")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene3>().Scalebuttoneffectdestroy(gameObject);

        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    private void OnMouseDrag()
    {
        // Example: with offset (0.1, 0) and the pointer at world (0.0, 0.5), the object moves to
        // (0.1, 0.5). That is inside the Roller rectangle and also inside the one shared by the
        // other four names.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curpos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curpos;
        if(transform.name == "Roller")
        {

            // Roller uses the open rectangle -3.15 < x < 3.07 and -2.18 < y < 1.36. Edge values do
            // not count.
            if (transform.position.x > -3.15f)
            {

                if (transform.position.x < 3.07f)
                {

                    if (transform.position.y < 1.36f)
                    {

                        if (transform.position.y > -2.18f)
                        {

                            // The check runs on every drag frame, and this code itself does not
                            // stop the pair from being called again while the object remains
                            // inside.
                            sceneObject.GetComponent<Scene3>().roller_drag();
                            sceneObject.GetComponent<Scene3>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (transform.name == "Star")
        {

            // Star, Round, Cat and Beer share one rectangle, -2.87 < x < 2.76 and -3.46 < y <
            // 2.21.
            if (transform.position.x > -2.87f)
            {

                if (transform.position.x < 2.76f)
                {

                    if (transform.position.y < 2.21f)
                    {

                        if (transform.position.y > -3.46f)
                        {

                            sceneObject.GetComponent<Scene3>().star_drag();
                            sceneObject.GetComponent<Scene3>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (transform.name == "Round")
        {

            if (transform.position.x > -2.87f)
            {

                if (transform.position.x < 2.76f)
                {

                    if (transform.position.y < 2.21f)
                    {

                        if (transform.position.y > -3.46f)
                        {

                            // Round, Cat and Beer all call star_drag, just as Star does, so Scene3
                            // cannot tell these four apart through this call.
                            sceneObject.GetComponent<Scene3>().star_drag();
                            sceneObject.GetComponent<Scene3>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (transform.name == "Cat")
        {

            if (transform.position.x > -2.87f)
            {

                if (transform.position.x < 2.76f)
                {

                    if (transform.position.y < 2.21f)
                    {

                        if (transform.position.y > -3.46f)
                        {

                            sceneObject.GetComponent<Scene3>().star_drag();
                            sceneObject.GetComponent<Scene3>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (transform.name == "Beer")
        {

            if (transform.position.x > -2.87f)
            {

                if (transform.position.x < 2.76f)
                {

                    if (transform.position.y < 2.21f)
                    {

                        if (transform.position.y > -3.46f)
                        {

                            sceneObject.GetComponent<Scene3>().star_drag();
                            sceneObject.GetComponent<Scene3>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }


    /// <summary>
    /// Release never depends on whether a drop happened. The object always returns to the start
    /// saved on press.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;
        // Setting a Vector2 to the position sets z to 0.
        gameObject.transform.position = setPosOnUP;

        if (transform.name == "Roller")
        {
            
            sceneObject.GetComponent<Scene3>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Star")
        {
            
            sceneObject.GetComponent<Scene3>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Round")
        {
            
            sceneObject.GetComponent<Scene3>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Cat")
        {
            
            sceneObject.GetComponent<Scene3>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Beer")
        {
            
            sceneObject.GetComponent<Scene3>().Scalebuttoneffect(gameObject);
        }

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }


    }
    #endregion UNITY_CALLBACKS

}
