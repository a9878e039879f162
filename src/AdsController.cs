/*
 * Sets up an Android AdMob interstitial for the scene. Awake subscribes to the load event and
 * either initializes the controller or changes its interstitial unit ID. Start requests an ad, and
 * ShowAds shows it only after the load callback has set the flag.
 */
using UnityEngine;
using SA.Common.Pattern;

public class AdsController : MonoBehaviour
{
	/// <summary>
	/// Static, so once set by any instance it stays true for every instance.
	/// </summary>
	static public bool isLoadFull = false;
	private string idBanner;
	private string idFull = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

	void Awake(){
		AndroidAdMobController.Instance.OnInterstitialLoaded += OnFullLoaded;

		if (AndroidAdMobController.Instance.IsInited) {
			if (!AndroidAdMobController.Instance.InterstisialUnitId.Equals(idFull)) {
				AndroidAdMobController.Instance.SetInterstisialsUnitID(idFull);
			}
		} else {
            AndroidAdMobController.Instance.Init(idBanner,idFull);
		}
	}


	void OnFullLoaded(){
		isLoadFull = true;
	}

	void OnDestroy(){
		// Unsubscribes so the singleton's event stops calling a destroyed component.
		AndroidAdMobController.Instance.OnInterstitialLoaded -= OnFullLoaded;
	}

	// Use this for initialization
	void Start ()
	{
		AndroidAdMobController.Instance.LoadInterstitialAd();
	}

	public void ShowAds ()
	{
		if (isLoadFull)
		{
			AndroidAdMobController.Instance.ShowInterstitialAd();
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
