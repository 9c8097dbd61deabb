/*
 * Requests a smart-size Google Mobile Ads banner at the top of the screen when the home scene
 * starts.
 */
using UnityEngine;

public class Home : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
		string adID = "YOUR_ADMOB_AD_UNIT_ID";
		GoogleMobileAds.Api.BannerView banner = new GoogleMobileAds.Api.BannerView(adID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		GoogleMobileAds.Api.AdRequest request =  new GoogleMobileAds.Api.AdRequest.Builder().Build();
		banner.LoadAd(request);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void Main () {
	
	}
}
