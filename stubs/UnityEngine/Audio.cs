// Stand-in for part of the Unity engine: audio sources and clips, kept as property bags; nothing is played aloud (written from the game's calls).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public bool isReadyToPlay { get { return true; } }
		internal float m_length = 1f;	// seconds a clip plays; placeholder clips last a second
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		bool m_playing;
		float m_startedAt;

		// a clip that is not looped stops once it has played through (in real time: a pause does not stop sound)
		public bool isPlaying { get { return m_playing && clip != null && (loop || Time.realtimeSinceStartup - m_startedAt < clip.m_length); } }
		public void Play() { m_playing = clip != null; m_startedAt = Time.realtimeSinceStartup; }
		public void Stop() { m_playing = false; }
	}
}
