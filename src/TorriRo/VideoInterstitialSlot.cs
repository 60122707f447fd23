namespace TorriRo
{
	/// <summary>
	/// A video ad slot of one ad network, reached through the native layer under its Name.
	/// </summary>
	public abstract class VideoInterstitialSlot
	{
		public string Name { get; private set; }
		public string[] Keys { get; private set; }

		public void Initialize(string name, params string[] keys)
		{
			Name = name;
			Keys = keys;
			NativeInitialize();
		}

		public void Show()
		{
			NativeShow();
		}

		public void Cache()
		{
			NativeCache();
		}

		public bool IsReady()
		{
			return NativeIsReady();
		}

		protected abstract void NativeInitialize();
		protected abstract void NativeShow();
		protected abstract void NativeCache();
		protected abstract bool NativeIsReady();
	}
}
