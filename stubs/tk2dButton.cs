// Small working replacement for 2D Toolkit's button: a click (press and release over its collider)
// while enabled sends messageName to targetObject.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseUpAsButton()
    {
        if (enabled && targetObject != null && messageName != "") targetObject.SendMessage(messageName);
    }
}
