// Stand-in for the Unity Ads service (UnityEngine.Advertisements), not the service: no network;
// it says which ad it would show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		// Shows only after Initialize.
		public static void Show()
		{
			if (initialized)
			{
				Host.Say("Unity Ads: video ad shown");
			}
		}
	}
}
