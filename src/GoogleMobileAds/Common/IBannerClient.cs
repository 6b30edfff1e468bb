using System;
using System.Linq;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Google Mobile Ads banner client interface.  This class is the bridge between Unity C# code and
	/// the platform specific code that performs the logic and platform invokes.
	/// </summary>
	internal interface IBannerClient
	{
		// Events

		/// <summary>
		/// Invoked when an ad is received.
		/// </summary>
		event EventHandler<EventArgs> OnAdLoaded;

		/// <summary>
		/// Invoked when an ad request failed.
		/// </summary>
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		/// <summary>
		/// Invoked when the user is about to return to the application after tapping on an ad.
		/// </summary>
		event EventHandler<EventArgs> OnAdOpening;

		/// <summary>
		/// Invoked when the banner is closed.
		/// </summary>
		event EventHandler<EventArgs> OnAdClosed;

		/// <summary>
		/// Invoked when the ad click caused the user to leave the application.
		/// </summary>
		event EventHandler<EventArgs> OnAdLeavingApplication;

		// Methods
		// Call an asynchronous method on the underlying Google Mobile Ads iOS/Android SDK.

		/// <summary>
		/// Creates a BannerView base on AdSize or the custom banner size.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		/// <summary>
		/// Loads an ad. The banner view will show the ad automatically once the ad is ready.
		/// </summary>
		void LoadAd(AdRequest request);

		// Call a method on the underlying Google Mobile Ads iOS/Android SDK.

		/// <summary>
		/// Shows the banner.
		/// </summary>
		void ShowBannerView();

		/// <summary>
		/// Hides the banner.
		/// </summary>
		void HideBannerView();

		/// <summary>
		/// Destroys the banner and releases all held resources.  This can be called when the banner
		/// is removed from the screen and will no longer be used.
		/// </summary>
		void DestroyBannerView();
	}
}
