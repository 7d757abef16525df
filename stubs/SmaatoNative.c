/* Stand-in for the Objective-C Smaato plugin that a Unity iOS build links in as "__Internal":
   it keeps one ad of each type, prints what it does and reports through the callback. */
#include <stdio.h>
#include <string.h>

typedef void (*AdEventCallback)(const char *, const char *, const char *, const char *, const char *);

static AdEventCallback callback;
static int adSpaceIDs[3]; /* banner, medium, interstitial: the ad space id of the ad, 0 for none */

static int *AdOf(const char *aAdType)
{
	return &adSpaceIDs[strcmp(aAdType, "banner") == 0 ? 0 : strcmp(aAdType, "medium") == 0 ? 1 : 2];
}

static void Report(const char *aAdType, const char *aEvent, int aAdSpaceID, const char *aCode, const char *aMessage)
{
	char id[16];
	snprintf(id, sizeof id, "%d", aAdSpaceID);
	callback(aAdType, aEvent, id, aCode, aMessage);
}

void _smaatoSetAdEventCallback(AdEventCallback aCallback)
{
	callback = aCallback;
}

void _smaatoCreateAd(const char *aAdType, int aPubID, int aAdSpaceID, int aWidth, int aHeight, int aIsDebug)
{
	if (aPubID <= 0 || aAdSpaceID <= 0)
	{
		Report(aAdType, "error", aAdSpaceID, "400", "ids must be above 0");
		return;
	}
	*AdOf(aAdType) = aAdSpaceID;
	printf("native: %s created, %dx%d, publisher %d, ad space %d, debug %d\n", aAdType, aWidth, aHeight, aPubID, aAdSpaceID, aIsDebug);
	fflush(stdout);
	Report(aAdType, "available", aAdSpaceID, NULL, NULL);
}

void _smaatoShowAd(const char *aAdType)
{
	if (*AdOf(aAdType) == 0)
	{
		Report(aAdType, "error", 0, "404", "no ad to show");
		return;
	}
	printf("native: %s shown\n", aAdType);
	fflush(stdout);
}

void _smaatoRemoveAd(const char *aAdType)
{
	*AdOf(aAdType) = 0;
	printf("native: %s removed\n", aAdType);
	fflush(stdout);
}

/* The user's tap on the shown ad; only the example and the tests call it. */
void _smaatoTapAd(const char *aAdType)
{
	if (*AdOf(aAdType) != 0)
	{
		Report(aAdType, "click", *AdOf(aAdType), NULL, NULL);
	}
}
