/*
 * On a mouse click, disables its own collider so later clicks are ignored, shows the popup, and
 * starts a coroutine that plays the popup's sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LockTesting : MonoBehaviour {

    public static bool isDialog=false;
    public GameObject Popup;

    public void Click(){
        Popup.SetActive(true);
        Debug.Log("Lock");
    }

    void OnMouseDown()
    {
        GetComponent<Collider2D>().enabled = false;
        // Shown first, so that Wait can find it.
        Popup.SetActive(true);
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        GameObject.Find("Popup").GetComponent<AudioSource>().Play();


        yield return new WaitForSeconds(1);

        Debug.Log("Sound");
    }
}
