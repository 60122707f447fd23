/*
 * Checks four scripts through Engine.Run: the FPS label's colour tag at a slow and an unpaced
 * rate, that push registration sends nothing until the token is non-empty, that a video slot is
 * ready only between Cache and Show, and that Utility.Animation.Play leaves one clip playing and
 * ignores an unknown clip or a null animation.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using TorriRo;
using UnityEngine;
using Xunit;

/// <summary>
/// One class, so the static engine stand-in is never run by two tests at once.
/// </summary>
public class ScriptTests
{
	[Theory]
	[InlineData(10, "FPS: [FF0000]")]
	[InlineData(-1, "FPS: [00FF00]")]
	public void FPSCounterShowsRateInItsColour(int frameRate, string tag)
	{
		Application.targetFrameRate = frameRate;
		FPSCounter counter = new GameObject().AddComponent<FPSCounter>();
		counter.frequency = .25f;
		Engine.Run(.6f);
		// Reset before the asserts, so a failing test still leaves later tests unpaced.
		Application.targetFrameRate = -1;
		Assert.StartsWith(tag, counter.thisLabel.text);
		// At 10 frames a second the reading must be under 20; unpaced it must be 20 or more.
		Assert.Equal(frameRate > 0, counter.FramesPerSec < 20);
	}

	[Fact]
	public void PushRegistrationSendsTokenOnlyOnceItIsKnown()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		// New HttpClients now go through the listener, and a proxied GET carries the full URL, as
		// the expected request line shows.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		AVPushNotificationManager.Instance.OnStart();
		AVPushNotificationManager.Instance.OnPushNotificationIDRecieved("");
		Engine.Run(.3f);
		// An empty token must have opened no connection during 0.3 s of frames.
		Assert.False(listener.Pending());
		AVPushNotificationManager.Instance.OnPushNotificationIDRecieved("abc");
		Task<TcpClient> accepted = listener.AcceptTcpClientAsync();
		Assert.True(accepted.Wait(5000));
		using (TcpClient client = accepted.Result)
		{
			string line = new StreamReader(client.GetStream()).ReadLine();
			Assert.Equal("GET http://api.example/api?_function=push/add&token=abc HTTP/1.1", line);
		}
		listener.Stop();
	}

	[Fact]
	public void VideoSlotsAreReadyFromCacheUntilShown()
	{
		VideoInterstitialSlot[] slots = { new AdColonyVideoSlot(), new LeadboltVideoSlot() };
		foreach (VideoInterstitialSlot slot in slots)
		{
			slot.Initialize(slot.GetType().Name, "key");
			Assert.False(slot.IsReady());
			slot.Cache();
			Assert.True(slot.IsReady());
			slot.Show();
			Assert.False(slot.IsReady());
		}
	}

	[Fact]
	public void AnimationPlaysOneExistingClipAlone()
	{
		UnityEngine.Animation animation = new GameObject().AddComponent<UnityEngine.Animation>();
		animation.AddClip(new AnimationClip(), "a");
		animation.AddClip(new AnimationClip(), "b");
		TorriRo.Utility.Animation.Play(animation, "a");
		TorriRo.Utility.Animation.Play(animation, "b");
		Assert.False(animation.IsPlaying("a"));
		TorriRo.Utility.Animation.Play(animation, "c");
		TorriRo.Utility.Animation.Play(null, "a");
		Assert.True(animation.IsPlaying("b"));
		Assert.False(animation.IsPlaying("c"));
	}
}
