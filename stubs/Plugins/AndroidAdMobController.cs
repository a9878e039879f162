// Stand-in for the AdMob plug-in (an ad service is not rebuilt): a plain controller that loads an
// interstitial at once and records each one it is asked to show. Nothing is shown.
using System;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : new()
	{
		static T instance;
		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new T();
				}
				return instance;
			}
		}
	}
}

public class AndroidAdMobController : SA.Common.Pattern.Singleton<AndroidAdMobController>
{
	public event Action OnInterstitialLoaded = delegate { };
	public bool IsInited { get; private set; }
	public string InterstisialUnitId { get; private set; }
	/// <summary>How many interstitials the game has asked to show.</summary>
	public int ShownInterstitials { get; private set; }

	public void Init(string bannerUnitId, string interstitialUnitId)
	{
		IsInited = true;
		InterstisialUnitId = interstitialUnitId;
	}

	public void SetInterstisialsUnitID(string interstitialUnitId)
	{
		InterstisialUnitId = interstitialUnitId;
	}

	public void LoadInterstitialAd()
	{
		OnInterstitialLoaded();
	}

	public void ShowInterstitialAd()
	{
		ShownInterstitials++;
	}
}
