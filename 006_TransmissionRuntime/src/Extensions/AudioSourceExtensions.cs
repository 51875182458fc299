/*
 * Adds a fresh AudioSource to the component's game object with the given clip, which may be null,
 * and with looping and play-on-awake turned off.
 */
using UnityEngine;

namespace Transmission.Runtime.Extensions
{
	public static class AudioSourceExtensions
	{
		public static AudioSource AddAudio(this Component component, AudioClip clip)
		{
			AudioSource new_source = component.gameObject.AddComponent<AudioSource>();
	        new_source.loop = false;
	        new_source.playOnAwake = false;
	        new_source.clip = clip;
	        return new_source;
		}
	}
}
