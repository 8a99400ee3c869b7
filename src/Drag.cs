/*
 * Lets a collider-bearing object be dragged with the mouse and puts it back where it started when
 * released. On press it records the world-space offset between the object and the cursor and saves
 * the object's position in the shared GameManager.oldPos field. For the "BurgurDone" tags it shows
 * the first child's sprite, and for "Chipass" it swaps the sprite to friesscript.change[2]. While
 * dragging, the object follows the cursor plus that offset. On release it returns to oldPos and
 * undoes the press-time sprite changes.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity's OnMouseDown/Drag/Up callbacks only fire on objects with a collider, so this guarantees
/// one is present.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Raised in press, drag (once per frame while held) and release order; the null-conditional
    /// Invoke makes having no subscribers harmless.
    /// </summary>
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

    /// <summary>
    /// Only the z component is read, as the depth for both ScreenToWorldPoint calls, so the press
    /// offset and the drag position are computed on the same plane.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Keeps the grabbed point under the cursor: object at x=2 and cursor mapping to x=1.5 gives
    /// offset 0.5, so a cursor later at x=3 puts the object at x=3.5.
    /// </summary>
    private Vector3 offset;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;      
        ActionDownEvent?.Invoke();

        // oldPos is one shared slot, so pressing a second Drag object overwrites the first one's
        // saved position.
        GameManager.Instance.oldPos = gameObject.transform.position;
        // Each "BurgurDone" tag shows the sprite on child 0, so such objects need at least one
        // child carrying a SpriteRenderer.
        if (gameObject.tag == "BurgurDone")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone1")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone2")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone3")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "Chipass")
        {
            // Needs a friesscript in the scene whose change array holds at least three sprites.
            gameObject.transform.GetComponent<SpriteRenderer>().sprite = FindObjectOfType<friesscript>().change[2];
        }
        if (gameObject.tag == "BurgurDone4")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone5")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone6")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone7")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone8")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone9")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone10")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.tag == "BurgurDone11")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    void OnMouseDrag()
    {
        // Uses the same depth as OnMouseDown so the offset stays valid.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
       
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset ;
        transform.position = curPosition;
        ActionMoveEvent?.Invoke();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
    
        // Fired before the snap back, so handlers still see the dropped position.
        ActionUpEvent?.Invoke();
        // Releasing never leaves the object where it was dropped; it always returns to the
        // position saved on press.
        gameObject.transform.position = GameManager.Instance.oldPos;
        // Hides the child sprite again, mirroring the press branches.
        if (gameObject.tag == "BurgurDone")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone1")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone2")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone3")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone4")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone5")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone6")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone7")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone8")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone9")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone10")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "BurgurDone11")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.tag == "Chipass")
        {
            // Restores "Chipass" to change[1], not to the sprite it had before the press.
            gameObject.transform.GetComponent<SpriteRenderer>().sprite = FindObjectOfType<friesscript>().change[1];
        }
    }
}
