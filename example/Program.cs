/*
 * Parses a publisher ID and an ad-space ID from the command line, logs every banner, medium and
 * interstitial event to the console, and shows each ad once it is reported available. It then
 * creates all three ads, simulates a banner tap through a native entry point and removes the ads.
 */
using System.Runtime.InteropServices;
using static System.Console;
using static VelraTro.SmaatoBridge;

// Missing or non-numeric arguments throw here, before any handler is attached.
int pubID = int.Parse(args[0]), adSpaceID = int.Parse(args[1]);
bannerAdAvailableEvent += aID => { WriteLine("banner available " + aID); ShowBannerAd(); };
bannerAdClickEvent += aID => WriteLine("banner click " + aID);
bannerAdErrorEvent += (aID, aCode, aMessage) => WriteLine($"banner error {aID} {aCode} {aMessage}");
mediumAdAvailableEvent += aID => { WriteLine("medium available " + aID); ShowMediumAd(); };
mediumAdClickEvent += aID => WriteLine("medium click " + aID);
mediumAdErrorEvent += (aID, aCode, aMessage) => WriteLine($"medium error {aID} {aCode} {aMessage}");
interstitialAdAvailableEvent += aID => { WriteLine("interstitial available " + aID); ShowInterstitialAd(); };
interstitialAdClickEvent += aID => WriteLine("interstitial click " + aID);
interstitialAdErrorEvent += (aID, aCode, aMessage) => WriteLine($"interstitial error {aID} {aCode} {aMessage}");

CreateBannerAd(pubID, adSpaceID, 320, 50, true);
CreateMediumAd(pubID, adSpaceID, 300, 250, true);
CreateInterstitialAd(pubID, adSpaceID, true);
_smaatoTapAd("banner");
RemoveBannerAd();
RemoveMediumAd();
RemoveInterstitialAd();

[DllImport("__Internal")]
static extern void _smaatoTapAd(string aAdType);
