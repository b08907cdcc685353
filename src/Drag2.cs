/*
 * Drags the object named Tray in the scene whose Scene4 component sits on the object named
 * SceneNo4. It follows the same press, drag and release sequence as the other scene draggers, with
 * a single drop rectangle.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag2 : MonoBehaviour
{
    #region VARIABLES
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;

    public static Vector2 setPosOnUP;
    private GameObject sceneObject;
    #endregion VARIABLES



    #region UNITY_CALLBACKS

    private void Awake()
    {

        // If no object has this exact name, sceneObject stays null and each Scene4 call below
        // throws.
        sceneObject = GameObject.Find("SceneNo4");

    }

    private void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Static and a Vector2: it is shared by all Drag2 instances and drops z when written back
        // on release.
        setPosOnUP = gameObject.transform.position;

        if (transform.name == "Tray")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene4>().Scalebuttoneffectdestroy(gameObject);

        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curpos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curpos;

        if (transform.name == "Tray")
        {

            // Tray uses the open rectangle -1.82 < x < 2.06 and -1.76 < y < 0.26. Example: a drag
            // that puts the tray at (0.0, -0.5) passes all four checks.
            if (transform.position.x > -1.82f)
            {

                if (transform.position.x < 2.06f)
                {

                    if (transform.position.y < 0.26f)
                    {

                        if (transform.position.y > -1.76f)
                        {

                            // This logs on each drag frame the tray spends inside, not only on
                            // entry.
                            Debug.Log("Inside rect");
                            sceneObject.GetComponent<Scene4>().tray_drag();
                            sceneObject.GetComponent<Scene4>().dragdestroy(gameObject);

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


    private void OnMouseUp()
    {
        Cursor.visible = true;
        // Restores the press position even after a drop inside the rectangle.
        gameObject.transform.position = setPosOnUP;

        if (transform.name == "Tray")
        {

            sceneObject.GetComponent<Scene4>().Scalebuttoneffect(gameObject);
        }
      

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }


    }
    #endregion UNITY_CALLBACKS

}
