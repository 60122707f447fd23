/*
 * Forwards a video interstitial slot's native steps to the Android interface, which identifies the
 * slot by its Name in every call.
 */
using UnityEngine;


using Facebook;

namespace TorriRo
{
	public class LeadboltVideoSlot : VideoInterstitialSlot
	{
		public LeadboltVideoSlot()
		{
		}
		protected override void NativeInitialize()
		{
			// Registers the slot with its Name, Keys and a fixed type string; the show, cache and
			// ready calls pass only Name, so they rely on this registration.
			AVAndroidInterface.VideoInterstitials.CreateVideoSlot(this.Name, this.Keys, "LeadboltVideoSlot");
		}
		
		
		
		protected override void NativeShow()
		{
			AVAndroidInterface.VideoInterstitials.Show(this.Name);
		}
		
		
		protected override void NativeCache()
		{
			AVAndroidInterface.VideoInterstitials.Cache(this.Name);
		}
		
		
		
		protected override bool NativeIsReady()
		{
			return AVAndroidInterface.VideoInterstitials.IsReady(this.Name);
		}
	}
}
