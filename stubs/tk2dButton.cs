// Small working replacement for 2D Toolkit's button: a click (press and release over its collider)
// while enabled sends messageName to targetObject.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    // The stand-in engine sends this only to enabled scripts, so a disabled button ignores clicks.
    void OnMouseUpAsButton()
    {
        if (targetObject != null && messageName != "") targetObject.SendMessage(messageName);
    }
}
