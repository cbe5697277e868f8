// Stand-in for the ad network, which is not served here. It shows nothing, prints that a rewarded video
// was shown, and reports it watched to the end.
using System;

public static class AdNetwork
{
	public static bool ShowRewardedVideo()
	{
		Console.WriteLine("ad network: rewarded video shown");
		return true;
	}
}
