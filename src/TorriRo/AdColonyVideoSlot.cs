/*
 * Forwards each native step of a video interstitial slot to AVAndroidInterface.VideoInterstitials,
 * identifying the slot by its Name.
 */
using TorriRoWindows;
using TorriRo;

namespace TorriRo
{
	public class AdColonyVideoSlot:VideoInterstitialSlot
	{
		public AdColonyVideoSlot()
		{
		}

		protected override void NativeInitialize()
		{
					// Registers Name and Keys under the "AdColonyVideoSlot" type; the show, cache
					// and ready calls then pass only Name.
					AVAndroidInterface.VideoInterstitials.CreateVideoSlot(Name, Keys, "AdColonyVideoSlot");
		}
		
		protected override void NativeShow()
		{
					AVAndroidInterface.VideoInterstitials.Show(Name);
		}
		
		protected override void NativeCache()
		{
					AVAndroidInterface.VideoInterstitials.Cache(Name);
		}
		
		protected override bool NativeIsReady()
		{
					return AVAndroidInterface.VideoInterstitials.IsReady(Name);
		}
	}
}
