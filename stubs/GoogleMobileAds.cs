// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): an ad service, not rebuilt.
// Each ad only logs what it would show.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(AdPosition position)
		{
			this.position = position;
		}

		public void Show() => Debug.Log("ad: banner shown at " + position);

		public void Hide() => Debug.Log("ad: banner hidden at " + position);

		public void Destroy() => Debug.Log("ad: banner destroyed at " + position);
	}

	public class RewardedAd
	{
		public void Show() => Debug.Log("ad: rewarded video shown");
	}
}
