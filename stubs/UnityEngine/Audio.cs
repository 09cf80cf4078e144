// Stand-in for part of the Unity engine: audio sources and clips, kept as property bags; nothing is played aloud (written from the game's calls).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public bool isReadyToPlay { get { return true; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		bool m_playing;

		public bool isPlaying { get { return m_playing; } }
		public void Play() { m_playing = clip != null; }
		public void Stop() { m_playing = false; }
	}
}
