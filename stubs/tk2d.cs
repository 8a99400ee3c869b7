// Stand-in for 2D Toolkit (tk2dButton, tk2dRuntime.TileMap): a button that, clicked while it is
// enabled, sends its message to its target object.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseDown()
    {
        if (targetObject != null) targetObject.SendMessage(messageName);
    }
}

namespace tk2dRuntime.TileMap
{
    // The scripts only name this namespace in a using directive.
    public static class TileMapNamespace { }
}
