using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextScene : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            // LoadScene finishes at the end of the frame, so the ad call still runs.
            SceneManager.LoadScene(2);
            Utility.GameLoopEndAds();
        }
    }
}
