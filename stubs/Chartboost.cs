// Stand-in for the Chartboost ad service (ChartboostSDK), not the service: no network; it says
// which ad it would show.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation { name = "HomeScreen" };

		string name;

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		// Shows an interstitial cached for that location, once.
		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
			{
				Host.Say("Chartboost: interstitial shown at " + location);
			}
		}
	}
}
