// Stand-ins for 2D Toolkit's button, which sends its actions to targetObject on press and release,
// and its camera, whose zoom is a plain value.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string ActionDown = "", ActionUp = "";

    void OnMouseDown() => Send(ActionDown);
    void OnMouseUp() => Send(ActionUp);

    void Send(string action)
    {
        if (targetObject != null && !string.IsNullOrEmpty(action)) targetObject.SendMessage(action);
    }
}

public class tk2dCamera : MonoBehaviour { public float ZoomFactor = 1; }
