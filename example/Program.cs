/*
 * Drives the scripts in order as a scene would: push setup with a device token, each video slot
 * through initialise, cache and show, one animation clip played, then an FPS counter run at 30
 * frames a second.
 */
using System;
using UnityEngine;
using TorriRo;

/// <summary>
/// Plays the scene's and the device's part: creates the scripts' objects, makes their calls and runs the frames.
/// </summary>
class Program
{
	static void Main()
	{
		AVPushNotificationManager push = AVPushNotificationManager.Instance;
		Console.WriteLine("Push: " + push.GetType().Name + " on " + push.gameObject.name);
		push.OnStart();
		push.OnPushNotificationIDRecieved("device-token");
		// These frames run any Start queued by AddComponent and advance any coroutine started so
		// far.
		Engine.Run(2f);

		VideoInterstitialSlot[] slots = { new AdColonyVideoSlot(), new LeadboltVideoSlot() };
		foreach (VideoInterstitialSlot slot in slots)
		{
			slot.Initialize(slot.GetType().Name + "1", "app-id", "zone-id");
			bool before = slot.IsReady();
			slot.Cache();
			Console.WriteLine(slot.Name + " ready: " + before + " before Cache, " + slot.IsReady() + " after");
			slot.Show();
		}

		UnityEngine.Animation animation = new GameObject().AddComponent<UnityEngine.Animation>();
		animation.AddClip(new AnimationClip(), "Idle");
		animation.AddClip(new AnimationClip(), "Run");
		TorriRo.Utility.Animation.Play(animation, "Run");
		Console.WriteLine("Animation playing Run: " + animation.IsPlaying("Run") + ", Idle: " + animation.IsPlaying("Idle"));

		// Set before the Run below, whose frames then each sleep out the rest of 1/30 s, about 33
		// ms.
		Application.targetFrameRate = 30;
		FPSCounter counter = new GameObject().AddComponent<FPSCounter>();
		Engine.Run(1.2f);
		Console.WriteLine("FPSCounter at 30 frames a second: " + counter.thisLabel.text);
	}
}
