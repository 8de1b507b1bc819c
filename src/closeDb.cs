/*
 * Static isDb turns true when this object is enabled; a click hides db and clears the flag.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class closeDb : MonoBehaviour
{
    public GameObject db;
    public static bool isDb;
    void OnEnable()
    {
        isDb = true;
    }
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            isDb = false;
            db.SetActive(false);
        }
    }
}
