using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Persistent ad controller on the boot object, reached through Instance. Keeps one banner per
/// position.
/// </summary>
public class AllAdsScript : MonoBehaviour
{
	public static AllAdsScript Instance;

	Dictionary<AdPosition, BannerView> Banners = new Dictionary<AdPosition, BannerView>();

	void Awake()
	{
		Instance = this;
	}

	public bool IsInternetConnection()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	/// <summary>
	/// Shows, hides or destroys the banner at Position, and shows a rewarded video. Hiding or
	/// destroying a banner that was never shown does nothing. No caller sets the last two flags, and
	/// they do nothing.
	/// </summary>
	public void ShowAllAdsFunc(AdPosition Position, bool ShowBanner, bool HideBanner, bool DestroyBanner, bool ShowVideo, bool Unused5, bool Unused6)
	{
		BannerView Banner;
		if(ShowBanner)
		{
			if(!Banners.TryGetValue(Position, out Banner))
			{
				Banner = Banners[Position] = new BannerView(Position);
			}
			Banner.Show();
		}
		if(HideBanner && Banners.TryGetValue(Position, out Banner))
		{
			Banner.Hide();
		}
		if(DestroyBanner && Banners.Remove(Position, out Banner))
		{
			Banner.Destroy();
		}
		if(ShowVideo)
		{
			new RewardedAd().Show();
		}
	}
}
