using System;

namespace VelraTro
{
	/// <summary>
	/// This class connects the Unity code with the Objective-C version.
	/// </summary>
	public class SmaatoBridge
	{
		/// <summary>
		/// Error events carry three strings; the shown code never raises them, so their meaning
		/// comes only from whatever native callback fills them in. Subscribers must unsubscribe
		/// themselves, since static events keep every handler alive for the life of the app.
		/// </summary>
		public static event Action<string, string, string> bannerAdErrorEvent;
		/// <summary>
		/// In this build nothing raises the available or click events, so a caller waiting on
		/// availability before calling a show method will wait forever.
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
		/// Declared for serializing calls into the native side, but no method here takes this lock,
		/// so the stubs give no ordering or exclusion between threads.
		/// </summary>
		private static object threadLock = new object();
		
		#endregion
		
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
		}
		
		/// <summary>
		/// Invokes a banner removal process which will remove the created banner from the screen.
		/// </summary>
		public static void RemoveBannerAd()
		{
		}
		
		/// <summary>
		/// Invokes a banner removal process which will remove the created banner from the screen.
		/// </summary>
		public static void RemoveMediumAd()
		{
		}
		
		/// <summary>
		/// Invokes a banner removal process which will remove the created banner from the screen.
		/// </summary>
		public static void RemoveInterstitialAd()
		{
		}
		
		/// <summary>
		/// Invokes a banner attachment process which will add the banner to the view.
		/// </summary>
		public static void ShowBannerAd()
		{
		}
		
		/// <summary>
		/// Invokes a Medium(300x250) Rectangle attachment process which will add the banner to the view.
		/// </summary>
		public static void ShowMediumAd()
		{
		}
		
		/// <summary>
		/// Presents an interstitial banner
		/// </summary>
		public static void ShowInterstitialAd()
		{
		}
	}
}
