/*
 * Lets a BoxCollider object be dragged with the mouse and raises down, move and up events for
 * subscribers, with extra steps for objects named ColorBotle and Stick. Unity calls OnMouseDown
 * once, then OnMouseDrag each frame while the button is held, then OnMouseUp. The offset stored on
 * press keeps the grab point under the pointer. Reaching the centre square removes this component,
 * which ends the drag.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

    /// <summary>
    /// Only its z is read, as the depth given to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        // Object position minus pointer position: a press 0.2 right of centre keeps the object 0.2
        // left of the pointer during the drag.
        offset = gameObject.transform.position -
            Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = false;

        if (ActionDownEvent != null)
            ActionDownEvent();

        if (gameObject.name == "ColorBotle")
        {
            HintHandle.StopHint();
        }

        if (gameObject.name == "Stick")
        {
            HintHandle.StopHint();
            // Tilts the stick while held; OnMouseUp sets the angle back to zero.
            gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 125));
        }
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();

        if (gameObject.name == "ColorBotle")
        {
            // Passes only when x and y both lie strictly between -1.5 and 1.5.
            if (gameObject.transform.position.x > -1.5f)
            {
                if (gameObject.transform.position.x < 1.5f)
                {
                    if (gameObject.transform.position.y > -1.5f)
                    {
                        if (gameObject.transform.position.y < 1.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            FindObjectOfType<Scene4>().ColorBotleFill();
                        }
                    }
                }
            }
        }

        if (gameObject.name == "Stick")
        {
            if (gameObject.transform.position.x > -1.5f)
            {
                if (gameObject.transform.position.x < 1.5f)
                {
                    if (gameObject.transform.position.y > -1.5f)
                    {
                        if (gameObject.transform.position.y < 1.5f)
                        {
                            // Each step needs hasChanged set again after it is cleared here. A
                            // step adds 0.003 to the x scale and copies the result to x and y, so
                            // a scale of 0.5 reaches 0.9 after 134 steps.
                            if (gameObject.transform.hasChanged)
                            {
                                gameObject.transform.hasChanged = false;
                                if (GameObject.Find("Cotton1").transform.localScale.x < 0.9f)
                                {
                                    GameObject.Find("Cotton1").transform.localScale = new Vector2(GameObject.Find("Cotton1").transform.localScale.x + 0.003f, GameObject.Find("Cotton1").transform.localScale.x + 0.003f);
                                }
                                else
                                {
                                    Destroy(gameObject.GetComponent<Drag>());
                                    FindObjectOfType<Scene4>().MechineOut();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;

        if (ActionUpEvent != null)
            ActionUpEvent();

        if (gameObject.name == "Stick")
        {
            // On release the stick goes back to its resting local position and angle.
            gameObject.transform.localPosition = new Vector3(2.5f, 1.5f, 0);
            gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        }
    }
}
