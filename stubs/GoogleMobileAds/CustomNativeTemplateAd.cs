// Stand-in for the Google Mobile Ads native ad type that the ad event arguments carry; no ad
// service is reached.
namespace GoogleMobileAds.Api
{
	public class CustomNativeTemplateAd { }
}
