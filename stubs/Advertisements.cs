// Stand-in of the Unity Ads service, which is not rebuilt: it contacts nothing and shows nothing,
// and keeps whether it was initialised and how many ads were shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool inicializado;
		public static int mostrados;
		public static bool isSupported => true;
		public static void Initialize(string gameId, bool testMode) => inicializado = true;
		public static bool IsReady() => inicializado;
		public static void Show() => mostrados++;
	}
}
