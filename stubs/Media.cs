// Stand-in for Unity's animation, audio, sprites, UI buttons and drag events: nothing is drawn or
// heard; what was asked to play is remembered.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Component
	{
		string playing;

		public void Play (string animation)
		{
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class Animator : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Component
	{
		public static List<AudioClip> playedAtPoint = new List<AudioClip> ();

		/// <summary>
		/// Once Play is called this stays true, unlike Unity, where isPlaying turns false when the
		/// clip ends or is stopped.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Debug.Log ("Played clip " + clip.name + " at " + position);
			playedAtPoint.Add (clip);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public Image image { get { return GetComponent<Image> (); } }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IBeginDragHandler
	{
		void OnBeginDrag (PointerEventData eventData);
	}

	public interface IEndDragHandler
	{
		void OnEndDrag (PointerEventData eventData);
	}
}
