/*
 * Plays a named clip after stopping all others, doing nothing if the component is null or lacks
 * that clip.
 */
using UnityEngine;

namespace TorriRo.Utility
{
    public class Animation
    {
        public static void Play(UnityEngine.Animation ani, string animationName)
        {
            if (ani != null && ani.GetClip( animationName ) != null)
            {
                ani.Play( animationName, PlayMode.StopAll );
            }
        }
    }
}
