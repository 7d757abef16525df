using System;
using System.Runtime.InteropServices;

namespace VelraTro
{
	/// <summary>
	/// This class connects the Unity code with the Objective-C version.
	/// </summary>
	public class SmaatoBridge
	{
		/// <summary>
		/// Error events carry three strings: the ad space id, the error code and the message that
		/// the native side reports. Subscribers must unsubscribe
		/// themselves, since static events keep every handler alive for the life of the app.
		/// </summary>
		public static event Action<string, string, string> bannerAdErrorEvent;
		/// <summary>
		/// The available and click events carry the ad space id; a show method may be called
		/// from an available handler.
		/// </summary>
		public static event Action<string> bannerAdAvailableEvent;
		public static event Action<string> bannerAdClickEvent;
		
		/// <summary>
		/// Medium-rectangle events mirror the banner set, kept separate so each ad kind can be
		/// tracked on its own.
		/// </summary>
		public static event Action<string, string, string> mediumAdErrorEvent;
		public static event Action<string> mediumAdAvailableEvent;
		public static event Action<string> mediumAdClickEvent;
		
		/// <summary>
		/// Interstitial events follow the same three-event pattern; a handler attached here never
		/// sees banner or medium traffic.
		/// </summary>
		public static event Action<string, string, string> interstitialAdErrorEvent;
		public static event Action<string> interstitialAdAvailableEvent;
		public static event Action<string> interstitialAdClickEvent;
		
		#region Fields
		
		/// <summary>
		/// Serializes the calls into the native side: every public method takes it.
		/// </summary>
		private static object threadLock = new object();
		
		/// <summary>
		/// Kept so that the callback the native side holds is never collected.
		/// </summary>
		private static AdEventCallback adEventCallback;
		
		#endregion
		
		/// <summary>
		/// How the native side reports an event of an ad type.
		/// </summary>
		private delegate void AdEventCallback(string aAdType, string aEvent, string aArg1, string aArg2, string aArg3);
		
		[DllImport("__Internal")]
		private static extern void _smaatoSetAdEventCallback(AdEventCallback aCallback);
		
		[DllImport("__Internal")]
		private static extern void _smaatoCreateAd(string aAdType, int aPubID, int aAdSpaceID, int aWidth, int aHeight, bool aIsDebug);
		
		[DllImport("__Internal")]
		private static extern void _smaatoShowAd(string aAdType);
		
		[DllImport("__Internal")]
		private static extern void _smaatoRemoveAd(string aAdType);
		
		/// <summary>
		/// Calls the native side under the lock, handing it the callback once first.
		/// </summary>
		private static void CallNative(Action aCall)
		{
			lock (threadLock)
			{
				if (adEventCallback == null)
				{
					adEventCallback = OnAdEvent;
					_smaatoSetAdEventCallback(adEventCallback);
				}
				aCall();
			}
		}
		
		/// <summary>
		/// Raises the event of that ad type and event.
		/// </summary>
		private static void OnAdEvent(string aAdType, string aEvent, string aArg1, string aArg2, string aArg3)
		{
			switch (aAdType + " " + aEvent)
			{
				case "banner available": bannerAdAvailableEvent?.Invoke(aArg1); break;
				case "banner click": bannerAdClickEvent?.Invoke(aArg1); break;
				case "banner error": bannerAdErrorEvent?.Invoke(aArg1, aArg2, aArg3); break;
				case "medium available": mediumAdAvailableEvent?.Invoke(aArg1); break;
				case "medium click": mediumAdClickEvent?.Invoke(aArg1); break;
				case "medium error": mediumAdErrorEvent?.Invoke(aArg1, aArg2, aArg3); break;
				case "interstitial available": interstitialAdAvailableEvent?.Invoke(aArg1); break;
				case "interstitial click": interstitialAdClickEvent?.Invoke(aArg1); break;
				case "interstitial error": interstitialAdErrorEvent?.Invoke(aArg1, aArg2, aArg3); break;
			}
		}
		
		/// <summary>
		/// Instantiates a banner. Make sure to setup your banner
		/// configuration beforehand by visiting http://www.smaato.com
		/// </summary>
		/// <param name="aPubID"> Your Smaato publisher ID for banner purchase. </param>
		/// <param name="aAdSpaceID"> Your Smaato placement ID for banner purchase. </param>
		/// <param name="aWidth"> Your banner width. </param>
		/// <param name="aHeight"> Your banner height. </param>
		/// <param name="aIsDebug"> Is debug flag. </param>
		public static void CreateBannerAd(int aPubID, int aAdSpaceID, int aWidth, int aHeight, bool aIsDebug)
		{
			CallNative(() => _smaatoCreateAd("banner", aPubID, aAdSpaceID, aWidth, aHeight, aIsDebug));
		}
		
		/// <summary>
		/// Instantiates a Medium Rectangle (300x250). Make sure to setup your banner
		/// configuration beforehand by visiting http://www.smaato.com
		/// </summary>
		/// <param name="aPubID"> Your Smaato publisher ID for banner purchase. </param>
		/// <param name="aAdSpaceID"> Your Smaato placement ID for banner purchase. </param>
		/// <param name="aWidth"> Your banner width. </param>
		/// <param name="aHeight"> Your banner height. </param>
		/// <param name="aIsDebug"> Is debug flag. </param>
		public static void CreateMediumAd(int aPubID, int aAdSpaceID, int aWidth, int aHeight, bool aIsDebug)
		{
			CallNative(() => _smaatoCreateAd("medium", aPubID, aAdSpaceID, aWidth, aHeight, aIsDebug));
		}
		
		/// <summary>
		/// Instantiate an interstitial banner provided by Smaato. Make
		/// sure to setup your interstitial configuration beforehand in
		/// http://www.smaato.com
		/// </summary>
		/// <param name="aPubID"> Your Smaato publisher ID for the interstitial. </param>
		/// <param name="aAdSpaceID"> Your Smaato placement ID for the interstitial. </param>
		/// <param name="aIsDebug"> Is debug flag. </param>
		public static void CreateInterstitialAd(int aPubID, int aAdSpaceID, bool aIsDebug)
		{
			CallNative(() => _smaatoCreateAd("interstitial", aPubID, aAdSpaceID, 0, 0, aIsDebug));
		}
		
		/// <summary>
		/// Invokes a banner removal process which will remove the created banner from the screen.
		/// </summary>
		public static void RemoveBannerAd()
		{
			CallNative(() => _smaatoRemoveAd("banner"));
		}
		
		/// <summary>
		/// Invokes a banner removal process which will remove the created banner from the screen.
		/// </summary>
		public static void RemoveMediumAd()
		{
			CallNative(() => _smaatoRemoveAd("medium"));
		}
		
		/// <summary>
		/// Invokes a banner removal process which will remove the created banner from the screen.
		/// </summary>
		public static void RemoveInterstitialAd()
		{
			CallNative(() => _smaatoRemoveAd("interstitial"));
		}
		
		/// <summary>
		/// Invokes a banner attachment process which will add the banner to the view.
		/// </summary>
		public static void ShowBannerAd()
		{
			CallNative(() => _smaatoShowAd("banner"));
		}
		
		/// <summary>
		/// Invokes a Medium(300x250) Rectangle attachment process which will add the banner to the view.
		/// </summary>
		public static void ShowMediumAd()
		{
			CallNative(() => _smaatoShowAd("medium"));
		}
		
		/// <summary>
		/// Presents an interstitial banner
		/// </summary>
		public static void ShowInterstitialAd()
		{
			CallNative(() => _smaatoShowAd("interstitial"));
		}
	}
}
