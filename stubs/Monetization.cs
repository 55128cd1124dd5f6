// Stand-in for Unity Ads (Monetization), not the SDK: the placement is ready unless a test says
// otherwise, and showing prints a line naming the network. No ad service is reached.
namespace UnityEngine.Monetization
{
	public class PlacementContent
	{
	}

	public class ShowAdPlacementContent : PlacementContent
	{
		public void Show()
		{
			Debug.Log("Unity Ads video shown");
		}
	}

	public static class Monetization
	{
		internal static bool ready = true;

		public static bool IsReady(string placementId)
		{
			return ready;
		}

		public static PlacementContent GetPlacementContent(string placementId)
		{
			return new ShowAdPlacementContent();
		}
	}
}
