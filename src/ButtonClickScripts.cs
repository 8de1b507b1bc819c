/*
 * Writes a fixed message to the Unity log when clickbutton is called, for example from a UI button
 * event.
 */
using UnityEngine;

public class ButtonClickScripts : MonoBehaviour
{
    public void clickbutton()
    {
        Debug.Log("Click Button");
    }
}
