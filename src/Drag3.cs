/*
 * Lets an object follow the pointer with no scene calls. Objects tagged Topping are kept inside a
 * fixed rectangle rather than triggering a drop. The object stays where it is released, and the
 * press, move and release events are the only outward signal.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag3 : MonoBehaviour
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
    /// <summary>
    /// The offset keeps the grab point under the pointer. The static start position is written
    /// here, but nothing in this class reads it back.
    /// </summary>
    private void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;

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

        // Only objects tagged Topping are clamped. Any other tag moves freely wherever the pointer
        // goes.
        if(gameObject.transform.tag == "Topping")
        {
            // Each axis is clamped separately, to 2.26 and -2.04 on x and 0.78 and -2.96 on y.
            // Example: a pointer target of (2.5, 1.0) ends at (2.26, 0.78). Writing a Vector2 also
            // sets z to 0.
            if (gameObject.transform.position.x > 2.26f)
            {
                gameObject.transform.position = new Vector2(2.26f, gameObject.transform.position.y);
            }
            if (gameObject.transform.position.x < -2.04f)
            {
                gameObject.transform.position = new Vector2(-2.04f, gameObject.transform.position.y);
            }
            if (gameObject.transform.position.y > 0.78f)
            {

                gameObject.transform.position = new Vector2(gameObject.transform.position.x, 0.78f);
            }
            if (gameObject.transform.position.y < -2.96f)
            {

                gameObject.transform.position = new Vector2(gameObject.transform.position.x, -2.96f);
            }

        }

        if (ActionMoveEvent != null)
        {
            
            ActionMoveEvent();
        }
    }


    /// <summary>
    /// Unlike the other draggers, release does not restore a saved position, so the object is left
    /// where it was let go.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }


    }
    #endregion UNITY_CALLBACKS
}
