using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UILabel))]
public class FPSCounter : MonoBehaviour
{
    public UILabel thisLabel;
	

    /// <summary>
    /// How often the fps is updated, in seconds.
    /// </summary>
    public float frequency = .5f;

    /// <summary>
    /// The FPS value.
    /// </summary>
    public int FramesPerSec { get; protected set; }

    void Start()
    {
        // Assigned here, so any value set in the inspector is replaced.
        thisLabel = GetComponent<UILabel>();
        StartCoroutine(FPS());
    }

    IEnumerator FPS()
    {
        // Infinite loop executed on the frequency we choose.
        while (true)
        {
            // Update FPS
            int lastFrameCount = Time.frameCount;
            // Real time is used so the reading stays correct when timeScale is changed.
            float lastTime = Time.realtimeSinceStartup;
            yield return new WaitForSeconds(frequency);
            float timeSpan = Time.realtimeSinceStartup - lastTime;
            int frameCount = Time.frameCount - lastFrameCount;
            // For example, 15 frames over 0.5 seconds gives 30 FPS.
            FramesPerSec = Mathf.RoundToInt(frameCount / timeSpan);
            // Values below 20 are shown red using NGUI colour tags.
            if (FramesPerSec < 20)
            {
                thisLabel.text = "FPS: [FF0000]" + FramesPerSec;
            }
            else
            {
                thisLabel.text = "FPS: [00FF00]" + FramesPerSec;
            }
        }
    }
}
