/*
 * Lets the player drag the ingredient and tool objects of the scene run by the Scene2 component on
 * the object named SceneNO2. A press records the grab offset and the start position, plays the
 * shared button sound for most names, and calls Scalebuttoneffectdestroy on Scene2. On each drag
 * frame the object follows the pointer. Once its position falls inside a rectangle chosen by its
 * name, the matching *_drag method and dragdestroy are called on Scene2. Release returns the
 * object to the saved start and calls Scalebuttoneffect. Each handler raises its own event last.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// attribute makes sure a BoxCollider2D is present whenever this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
    #region VARIABLES
    /// <summary>
    /// Each event is raised after the scene calls in its handler, so subscribers see the position
    /// and sprite those calls left behind.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Nothing in this class assigns screenPoint, so its z is 0 and every pointer position is
    /// projected at depth 0 from the camera.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// This is the gap between the object and the pointer's world point at press time. Adding it
    /// back while dragging keeps the grab point under the pointer and restores the object's own z.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Static, so all Drag instances share one saved start. Because it is a Vector2, assigning it
    /// back to a position on release sets z to 0.
    /// </summary>
    public static Vector2 setPosOnUP;
    /// <summary>
    /// The Scene2 lookup is repeated through GetComponent on every call below. Nothing here caches
    /// it.
    /// </summary>
    private GameObject sceneObject;
    #endregion VARIABLES

    #region UNITY_CALLBACKS

    private void Awake()
    {

        // The object is matched by exact name, including the capital NO. If it is absent,
        // sceneObject stays null and every scene call below throws.
        sceneObject = GameObject.Find("SceneNO2");

    }


    /// <summary>
    /// Runs once per press, before any drag frame, and sets offset and setPosOnUP, which both later
    /// handlers depend on.
    /// </summary>
    private void OnMouseDown()
    {
        // Example: the object is at (0.5, 0.2) and the pointer maps to (0.3, 0.0), so offset is
        // (0.2, 0.2).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The start is saved before the name checks, so every dragged object returns here on
        // release, even one with no matching name.
        setPosOnUP = gameObject.transform.position;

        // Names are compared exactly, so an instantiated copy, which Unity names with a "(Clone)"
        // suffix, matches none of these branches and gets only the move and the events.
        if (transform.name == "Flour")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);
            // Raises the sprite above its neighbours while it is carried. Only Flour, Water_Bottle
            // and Sugar get this, and only they are set back to 3 on release.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;

        }
        if (transform.name == "Water_Bottle")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
            // Shows the alternate bottle sprite while it is held. OnMouseUp restores
            // "water-bottle-1".
            gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water-bottle-2"));
        }
        if (transform.name == "Sugar")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;

        }
        if (transform.name == "Chocolate_plate")
        {
            // The plates, Salt and Egg keep their sorting order and sprite, so they can pass under
            // higher-ordered sprites while dragged.
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);
        }
        if (transform.name == "Butter_plate")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Salt")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Egg")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);

        }
        if (transform.name == "Mixer")
        {
            GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);
            // Mixer and Spoon act as a pair. Pressing either one applies the press effect to both
            // objects, found by name.
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(GameObject.Find("Spoon"));
            gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mixer-1"));

        }
        if (transform.name == "Spoon")
        {
            // Spoon is the only name here that plays no button sound.
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(gameObject);
            sceneObject.GetComponent<Scene2>().Scalebuttoneffectdestroy(GameObject.Find("Mixer"));
        }
        // The null check skips raising when there are no subscribers.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    /// <summary>
    /// Runs every frame while the button is held after a press on this collider.
    /// </summary>
    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Continuing the example: the pointer moves to (-0.5, 0.4), so the object goes to (-0.3,
        // 0.6), which lies inside the Flour rectangle below.
        Vector3 curpos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curpos;
        if (transform.name == "Flour")
        {

            // The four nested checks form an open rectangle: -1.03 < x < 0.66 and -1.07 < y <
            // 1.29. A position exactly on an edge does not count. Flour, Water_Bottle, Sugar and
            // Chocolate_plate share this rectangle.
            if (transform.position.x > -1.03f)
            {

                if (transform.position.x < 0.66f)
                {

                    if (transform.position.y < 1.29f)
                    {

                        if (transform.position.y > -1.07f)
                        {

                            // The test repeats on each drag frame, and this code does not stop the
                            // two calls from being made again on later frames while the object
                            // stays inside.
                            sceneObject.GetComponent<Scene2>().flour_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }

                    }

                }

            }
        }
        if (transform.name == "Water_Bottle")
        {

            if (transform.position.x > -1.03f)
            {

                if (transform.position.x < 0.66f)
                {

                    if (transform.position.y < 1.29f)
                    {

                        if (transform.position.y > -1.07f)
                        {

                            sceneObject.GetComponent<Scene2>().water_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }

                    }

                }

            }

        }
        if (transform.name == "Sugar")
        {

            if (transform.position.x > -1.03f)
            {

                if (transform.position.x < 0.66f)
                {

                    if (transform.position.y < 1.29f)
                    {

                        if (transform.position.y > -1.07f)
                        {

                            sceneObject.GetComponent<Scene2>().sugar_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }

                    }

                }

            }
        }
        if (transform.name == "Chocolate_plate")
        {

            if (transform.position.x > -1.03f)
            {

                if (transform.position.x < 0.66f)
                {

                    if (transform.position.y < 1.29f)
                    {

                        if (transform.position.y > -1.07f)
                        {

                            sceneObject.GetComponent<Scene2>().chocolate_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }

                    }

                }

            }

        }
        if (transform.name == "Butter_plate")
        {

            // Butter_plate, Salt, Egg and Mixer each have their own rectangle, so moving a target
            // area means editing that name's four bounds together.
            if (transform.position.x > -1.31f)
            {

                if (transform.position.x < 1.33f)
                {

                    if (transform.position.y < 1.51f)
                    {

                        if (transform.position.y > -0.14f)
                        {

                            sceneObject.GetComponent<Scene2>().butter_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }

                    }

                }

            }
        }
        if (transform.name == "Salt")
        {

            if (transform.position.x > -0.7f)
            {

                if (transform.position.x < 0.18f)
                {

                    if (transform.position.y < 1.88f)
                    {

                        if (transform.position.y > 0.19f)
                        {

                            sceneObject.GetComponent<Scene2>().salt_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (transform.name == "Egg")
        {

            if (transform.position.x > -1.39f)
            {

                if (transform.position.x < -0.35f)
                {

                    if (transform.position.y < 1.08f)
                    {

                        if (transform.position.y > -0.26f)
                        {

                            sceneObject.GetComponent<Scene2>().egg_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

                        }
                    }
                }
            }
        }
        if (transform.name == "Mixer")
        {

            if (transform.position.x > -1.99f)
            {

                if (transform.position.x < -0.05f)
                {

                    if (transform.position.y < 0.71f)
                    {

                        if (transform.position.y > -1.56f)
                        {

                            // The mixer sprite changes to "mixer-2" before mixer_drag runs, so
                            // Scene2 sees the object already showing that sprite.
                            gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mixer-2"));
                            sceneObject.GetComponent<Scene2>().mixer_drag();
                            sceneObject.GetComponent<Scene2>().dragdestroy(gameObject);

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
    /// Runs when the button is released after a press on this collider, whether or not a drop
    /// rectangle was reached.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;
        // Snaps back to the start saved on press. Because setPosOnUP is a Vector2, z becomes 0
        // here.
        gameObject.transform.position = setPosOnUP;

        if (transform.name == "Flour")
        {
            // This is the release counterpart of Scalebuttoneffectdestroy from the press. For each
            // name, the object it is called on matches the press branch.
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
        }
        if (transform.name == "Water_Bottle")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
            gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("water-bottle-1"));
        }
        if (transform.name == "Sugar")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
        }
        if (transform.name == "Chocolate_plate")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Butter_plate")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Salt")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Egg")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
        }
        if (transform.name == "Mixer")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(GameObject.Find("Spoon"));
            // Resets the mixer to its base sprite, undoing both "mixer-1" from the press and
            // "mixer-2" from a drop.
            gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mixer"));

        }
        if (transform.name == "Spoon")
        {
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(gameObject);
            sceneObject.GetComponent<Scene2>().Scalebuttoneffect(GameObject.Find("Mixer"));
        }

        // Raised after the snap back, so subscribers see the restored position.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

    #endregion UNITY_CALLBACKS

}
