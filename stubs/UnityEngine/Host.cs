// Stand-in for the Unity engine: pointer input, level loading, sound, particles and UI text.
using System;

namespace UnityEngine
{
	public static class Input
	{
		// The start sets these: the pointer in screen pixels, and a press or a release of the left button
		// in this frame, which the frame loop clears at the frame's end.
		public static Vector3 mousePosition;
		public static bool pressed, released;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && pressed;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && released;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		// The level loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}
	}

	// There is no sound device: playing and stopping write a line naming the object.
	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Console.WriteLine(gameObject.name + " plays");
		}

		public void Stop()
		{
			Console.WriteLine(gameObject.name + " stops");
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
