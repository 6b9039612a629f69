// A plain stand-in for the Unity engine: the built-in components. What a player would see or hear is printed.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	/// <summary>A clip is only its name.</summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			if (!isPlaying)
				Engine.Print(gameObject.name + " plays " + clip + (loop ? " (looping)" : ""));
			isPlaying = true;
		}

		public void Stop()
		{
			if (isPlaying)
				Engine.Print(gameObject.name + " stops " + clip);
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) => Engine.Print(gameObject.name + " plays " + clip);

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Print("plays " + clip + " at " + position);
	}

	/// <summary>Gravity is only the flag: nothing falls.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box of the given size around its object's position, for Physics.Raycast.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class ParticleSystem : Component
	{
		public float emissionRate = 10;
	}

	public class Animation : Behaviour
	{
		public void Play(string animation) => Engine.Print(gameObject.name + " plays animation " + animation);
	}

	public class GUIText : Behaviour
	{
		private string shown;

		public string text
		{
			get => shown;
			set
			{
				if (value != shown)
					Engine.Print(gameObject.name + " reads \"" + value + "\"");
				shown = value;
			}
		}
	}
}
