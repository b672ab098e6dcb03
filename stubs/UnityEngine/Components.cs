// Engine stand-in (not the engine): assets, sound, animation state, screen-space GUI, cameras and
// particle systems, each doing the part that the scripts rely on and printing what a player would
// hear.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// An empty named clip.
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	// An empty named texture.
	public class Texture2D : Object
	{
		public Texture2D(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		// The clips are empty, so no sound is still playing once it has started.
		public bool isPlaying { get { return false; } }

		public void PlayOneShot(AudioClip clip, float volume)
		{
			Console.WriteLine(name + " plays " + clip.name + (mute ? " (muted)" : ""));
		}

		public void Stop()
		{
			Console.WriteLine(name + " stops its sounds");
		}
	}

	// Holds the parameters that the scripts set; the host reads them to play the clips' events.
	public class Animator : Behaviour
	{
		public Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }

		public bool GetBool(string name)
		{
			object value;
			return parameters.TryGetValue(name, out value) && (bool)value;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	// Drawn centred on transform.position, given as a fraction of the screen, with transform.localScale
	// as its size in fractions of the screen.
	public class GUITexture : Behaviour
	{
		public Texture2D texture;

		public bool HitTest(Vector3 screenPosition, Camera camera)
		{
			var p = transform.position;
			var s = transform.localScale;
			return Mathf.Abs(screenPosition.x / Screen.width - p.x) <= Mathf.Abs(s.x) / 2
				&& Mathf.Abs(screenPosition.y / Screen.height - p.y) <= Mathf.Abs(s.y) / 2;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		// The camera of the object tagged MainCamera.
		public static Camera main
		{
			get
			{
				var o = GameObject.FindGameObjectWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}

	// Alive while it plays and its duration has not run out; it starts playing when its object wakes.
	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public bool playOnAwake = true;
		public bool isPlaying;
		public float duration = 1f;
		float startTime;

		public void Play(bool withChildren)
		{
			foreach (var p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
			{
				p.isPlaying = true;
				p.startTime = Time.time;
			}
		}

		public bool IsAlive(bool withChildren)
		{
			return (withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
				.Any(p => p.isPlaying && Time.time - p.startTime < p.duration);
		}
	}
}
