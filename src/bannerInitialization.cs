/*
 * On Start, adds an automatic bottom banner through StartApp's wrapper, then initializes the SDK
 * and loads an ad.
 */
using UnityEngine;

public class bannerInitialization : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
       StartApp.StartAppWrapper.init ();
        StartApp.StartAppWrapper.loadAd ();
    }
}
