/*
 * Takes a PNG screenshot when this object is clicked, hiding its own sprite and showing the flash
 * object while the frame is captured. OnMouseDown starts two coroutines. One raises the stored
 * FileCount and, after the frame renders, writes screenshot_N.png to persistentDataPath. The other
 * restores the sprite and hides the flash after 0.4 s, then deactivates this object after another
 * 0.4 s. GalleryScript reads FileCount back to find these files.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.IO;
public class CameraScript : MonoBehaviour
{
    public GameObject Camerabtn;
    public GameObject GalleryObject;
    public static int count = 0;
    public GameObject LightObject;
    public GameObject cameraLightObj;
    public void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<SpriteRenderer>().enabled = false;
        cameraLightObj.SetActive(true);
        // The collider stays off until SaveImageWait turns it back on, so a second click can't
        // start an overlapping capture.
        GetComponent<Collider2D>().enabled = false;
        count++;
        StartCoroutine("captureScreenshot");
        StartCoroutine("SaveImageWait");
    }
    public IEnumerator SaveImageWait()
    {
        yield return new WaitForSeconds(0.4f);
        GetComponent<SpriteRenderer>().enabled = true;
        cameraLightObj.SetActive(false);
        yield return new WaitForSeconds(0.4f);
        GetComponent<Collider2D>().enabled = true;
        gameObject.SetActive(false);
    }
    IEnumerator captureScreenshot()
    {
        
        // The counter is raised and saved before the frame wait, so the file number is taken at
        // click time; with no saved key the first capture is 0 + 1 = 1.
        int countfile = PlayerPrefs.GetInt("FileCount");
        countfile++;
        PlayerPrefs.SetInt("FileCount", countfile);


        string Screen_Shot_File_Name = "screenshot_" + countfile + ".png";
        // Waiting for the end of the frame lets ReadPixels copy the fully rendered frame, with the
        // sprite already hidden and the flash showing.
        yield return new WaitForEndOfFrame();
        string path = Application.persistentDataPath + "/" + Screen_Shot_File_Name;
        Debug.Log("path" + path);
        Texture2D screenImage = new Texture2D(Screen.width, Screen.height);
        //Get Image from screen
        screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenImage.Apply();
        //Convert to png
        byte[] imageBytes = screenImage.EncodeToPNG();

        System.IO.File.WriteAllBytes(path, imageBytes);
        Destroy(screenImage);
    }
}
