/*
 * Internal ad loader contract: LoadAd takes a request, and the result arrives through a failure
 * event or a custom-template-loaded event.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IAdLoaderClient
	{

		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<CustomNativeEventArgs> onCustomNativeTemplateAdLoaded;

		void LoadAd(AdRequest request);
	}
}
