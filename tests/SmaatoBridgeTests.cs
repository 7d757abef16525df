/*
 * Uses reflection to log every static event of the bridge as a lowercase line, then runs each ad
 * type through a fixed sequence of calls and compares the whole log. Handlers are attached per
 * test instance and detached in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;
using static VelraTro.SmaatoBridge;

public class SmaatoBridgeTests : IDisposable
{
	[DllImport("__Internal")]
	private static extern void _smaatoTapAd(string aAdType);

	private readonly List<string> log = new List<string>();
	private readonly List<Action> detach = new List<Action>();

	// Logs each of the nine events, such as "banner click 130".
	public SmaatoBridgeTests()
	{
		foreach (EventInfo e in typeof(VelraTro.SmaatoBridge).GetEvents())
		{
			// For example, bannerAdClickEvent becomes "banner Click" and then "banner click".
			string name = e.Name.Replace("Ad", " ").Replace("Event", "").ToLower();
			Delegate handler = e.EventHandlerType == typeof(Action<string>)
				? (Action<string>)(aID => log.Add(name + " " + aID))
				: (Action<string, string, string>)((aID, aCode, aMessage) => log.Add(name + " " + aID + " " + aCode));
			e.AddEventHandler(null, handler);
			// The events are static, so handlers left attached would write into the logs of later
			// tests.
			detach.Add(() => e.RemoveEventHandler(null, handler));
		}
	}

	public void Dispose()
	{
		detach.ForEach(aDetach => aDetach());
	}

	public static TheoryData<string, Action<int>, Action, Action> Ads => new()
	{
		{ "banner", aPubID => CreateBannerAd(aPubID, 130, 320, 50, true), ShowBannerAd, RemoveBannerAd },
		{ "medium", aPubID => CreateMediumAd(aPubID, 130, 300, 250, false), ShowMediumAd, RemoveMediumAd },
		{ "interstitial", aPubID => CreateInterstitialAd(aPubID, 130, true), ShowInterstitialAd, RemoveInterstitialAd },
	};

	[Theory]
	[MemberData(nameof(Ads))]
	public void AdIsCreatedShownTappedAndRemoved(string aAdType, Action<int> aCreate, Action aShow, Action aRemove)
	{
		aCreate(0);
		aCreate(1100);
		aShow();
		_smaatoTapAd(aAdType);
		aRemove();
		aShow();
		// Publisher 0 is expected to give code 400, 1100 to succeed, and Show after removal to
		// report ID 0 with code 404.
		Assert.Equal(new[] { aAdType + " error 130 400", aAdType + " available 130", aAdType + " click 130", aAdType + " error 0 404" }, log);
	}
}
