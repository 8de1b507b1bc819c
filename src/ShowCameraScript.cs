/*
 * Shows the camera object on click; CameraScript deactivates it again after its capture.
 */
using UnityEngine;

public class ShowCameraScript : MonoBehaviour
{
    public GameObject CameraObject;
    public void OnMouseDown()
    {

        CameraObject.SetActive(true);

    }
}
