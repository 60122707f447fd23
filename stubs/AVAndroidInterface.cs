// Stand-in for the Android native layer: the device's push service and the ad networks.
using System;
using System.Collections.Generic;

public static class AVAndroidInterface
{
	public static class PushNotifications
	{
		/// <summary>
		/// On a device the push service later calls OnPushNotificationIDRecieved with the token.
		/// </summary>
		public static void Initialize() { }
	}

	public static class VideoInterstitials
	{
		static Dictionary<string, string> s_SlotTypes = new Dictionary<string, string>();
		static HashSet<string> s_Loaded = new HashSet<string>();

		public static void CreateVideoSlot(string name, string[] keys, string slotType) { s_SlotTypes[name] = slotType; }

		public static void Cache(string name)
		{
			if (s_SlotTypes.ContainsKey(name)) s_Loaded.Add(name);
		}

		public static bool IsReady(string name) { return s_Loaded.Contains(name); }

		public static void Show(string name)
		{
			if (s_Loaded.Remove(name)) Console.WriteLine(s_SlotTypes[name] + " " + name + ": ad shown");
		}
	}
}
