/*
 * Plays game sound through a small pool of reusable audio sources plus one looping ambient source,
 * all kept across scene loads. Start creates the ambient source and the pool array. Update then
 * adds one pool source per frame until seven exist, and fades ambient volume in or out through
 * ambientRamp according to the music setting. PlaySoundEffect picks a free pool slot round-robin,
 * keeping quiet effects to the first three slots, and refuses to play while the first glass-fill
 * clip of a game is still sounding. BeginNewGame fills the pool at once and arms that one-off
 * glass-fill clip.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public enum AudioID
	{
		Match3 = 0,
		Match4,
		Match5,
		MenuSlide,
		ButtonHover,
		ButtonPress,
		MarbleDrop,
		GlassHit,
		MarbleRoll,
		CountDown,
		BackgroundSlide,
		MarblePyramidDrop,
		MarbleHighlight,
		DazzleText,
		Win1,
		Win2,
		Lose,
	};
	
	/// <summary>
	/// Size of the pool; c_PriorityAudio caps the slots non-loud sounds may use, leaving slots 3 to
	/// 6 to the loud sounds listed in PlaySoundEffect.
	/// </summary>
	private const int c_MaxAudio = 7;
	private const int c_PriorityAudio = 3; // Quieter sounds only use the sources below this index
	public AudioClip match3;
	public AudioClip match4;
	public AudioClip match5;
	public AudioClip menuSlide;
	public AudioClip buttonHover;
	public AudioClip buttonPress;
	public AudioClip marbleDrop;
	public AudioClip glassFill1;
	public AudioClip glassFill2;
	public AudioClip glassFill3;
	public AudioClip glassHit;
	public AudioClip marbleRollLong;
	public AudioClip marbleRollShort;
	public AudioClip countDown;
	public AudioClip backgroundSlide;
	public AudioClip marblePyramidDrop;
	public AudioClip highlightMarble;
	public AudioClip dazzleText;
	public AudioClip zenGardenAmbient;
	public AudioClip beachAmbient;
	public AudioClip zenNightAmbient;
	public AudioClip jungleAmbient;
	public AudioClip mainMenuAmbient;
	public AudioClip auxillaryAmbient;
	public AudioClip winGame;
	public AudioClip loseGame;
	public AudioClip winGame2;
	
	private AudioSource singleSource = null;
	private AudioSource countDownSource = null;
	private AudioSource[] audioSources = null;
	/// <summary>
	/// Index of the slot last handed out; the search in PlaySoundEffect starts one past it.
	/// </summary>
	private int nextAudio = 0;
	private int creationCount = 0;
	private float timeSinceMarbleRoll = 0.0f;
	/// <summary>
	/// Set by BeginNewGame and cleared by the first GlassHit, which then plays a random glass-fill
	/// clip instead of glassHit.
	/// </summary>
	private bool newGame = false;
	
	private AudioSource ambientSource = null;
	private static AudioManager s_mgr = null;
	/// <summary>
	/// Fade level from 0 to 1 that scales music volume in Update; it climbs by frame time while
	/// music plays and falls while it stops, so a full fade takes about one second.
	/// </summary>
	public float ambientRamp = 0.0f;
	
	public static AudioManager Instance
	{
		get
		{
			return s_mgr;
		}
	}
	
	public void BeginNewGame()
	{
		newGame = true;
		countDownSource = null;
		singleSource = null; // clear out a few states
		// Creates the remaining pool sources now rather than waiting for Update to add one per
		// frame.
		while(creationCount < c_MaxAudio)
		{
			PreallocObjects();
		}
	}
	
	AudioClip GetAmbientSoundClip()
	{
		// The main menu and other non-level scenes get fixed clips; only game levels choose by
		// background theme, and any other theme falls back to the menu clip.
		if(Utils.IsMainMenu())
		{
			return mainMenuAmbient;
		}
		
		if(!Utils.IsGameLevel())
		{
			return auxillaryAmbient;
		}
		
		GameState.ThemeBackground t = GameState.Instance.GetBackgroundTheme();
		
		switch(t)
		{
		case GameState.ThemeBackground.Beach:
			return beachAmbient;
		case GameState.ThemeBackground.ZenDay:
			return zenGardenAmbient;
		case GameState.ThemeBackground.ZenNight:
			return zenNightAmbient;
		case GameState.ThemeBackground.Jungle:
			return jungleAmbient;
		default:
			return mainMenuAmbient;
		}
	}
	
	public void PlayAmbientMusic()
	{
		if(!ambientSource)
		{
			return;
		}
		
		AudioClip c = GetAmbientSoundClip();
		
		// When the wanted clip differs, the playing track is first faded to zero through
		// StopAmbientMusic over later frames; only once the ramp is zero and the clip cleared is
		// the new clip swapped in and the fade-in restarted.
		if(c != ambientSource.clip)
		{
			if(ambientRamp > 0)
			{
				StopAmbientMusic();
				return;
			}

			ambientSource.clip = c;
			ambientSource.loop = true;
			ambientSource.Play();
		}
		
		// The ramp rises by frame time, e.g. at 60 frames a second it reaches 1 after about 60
		// calls, then is clamped to exactly 1.
		if(ambientRamp < 1.0f)
		{
			ambientRamp += Time.deltaTime;
			return;
		}
		
		ambientRamp = 1.0f;
	}
	
	public void StopAmbientMusic()
	{
		if(!ambientSource)
		{
			return;
		}
		
		// Music is stopped and its clip cleared only after the ramp falls to zero, which lets
		// PlayAmbientMusic see a null clip and start the next one.
		if(ambientRamp > 0.0f)
		{
			ambientRamp -= Time.deltaTime;
			return;
		}
		
		ambientRamp = 0.0f;
		ambientSource.Stop();
		ambientSource.clip = null;
	}
	
	public void StopCountDown()
	{
		if(countDownSource)
		{
			countDownSource.Stop();
		}
		
		countDownSource = null;
	}
	
	public void PlaySoundEffect(AudioID id, float volumeMultiplier)
	{
		// Returns at once when effects are off or the multiplier is below 0.01, so no slot is
		// claimed.
		if(!GameState.Instance.IsSoundFXEnabled())
		{
			return;
		}
		
		int quietLoop = 0;
		
		// Don't bother adding a loud audio item for very quiet sounds
		if(volumeMultiplier < 0.01)
		{
			return;
		}
		
		bool loudSound = false;
		
		// Only these ids may claim slots at or above c_PriorityAudio.
		switch(id)
		{
		case AudioID.Match3:
		case AudioID.Match4:
		case AudioID.Match5:
		case AudioID.GlassHit:
		case AudioID.Win1:
		case AudioID.Win2:
		case AudioID.Lose:
			loudSound = true;
			break;
		}
		
		// Advance the next source until we find an available source
		do
		{
			// Steps through at most c_MaxAudio slots, creating a missing source on the way and
			// wrapping to 0 at 7 for loud sounds or at 3 for quiet ones; e.g. a quiet sound with
			// nextAudio 2 goes to 3, wraps to 0, and if slots 0 to 2 are all busy the loop ends
			// after seven steps on a busy slot.
			nextAudio++;
			quietLoop++;
			
			if(nextAudio >= creationCount)
			{	PreallocObjects();	}
			
			// Quieter sounds wrap around within the first sources, louder sounds use all of them
			if(nextAudio >= c_MaxAudio || (!loudSound && (nextAudio >= c_PriorityAudio)))
			{	nextAudio = 0;	}
		}
		while(audioSources[nextAudio].isPlaying && quietLoop < c_MaxAudio); // do not loop infinitely.
		
		// do not continue, search came up empty
		if(audioSources[nextAudio].isPlaying)
		{	return;	}
			
		// Do not play over the glass fill sound
		if(singleSource && singleSource.isPlaying)
		{	return;	}
			
		// Reached only when the glass-fill slot is idle or unset, so the guard is dropped and
		// later sounds are no longer blocked.
		singleSource = null;
				
		switch(id)
		{
		case AudioID.Match3:
			audioSources[nextAudio].clip = match3;
			break;
		case AudioID.Match4:
			audioSources[nextAudio].clip = match4;
			break;
		case AudioID.Match5:
			audioSources[nextAudio].clip = match5;
			break;
		case AudioID.MenuSlide:
			audioSources[nextAudio].clip = menuSlide;
			break;
		case AudioID.MarbleDrop:
			audioSources[nextAudio].clip = marbleDrop;
			break;
		case AudioID.ButtonHover:
			audioSources[nextAudio].clip = buttonHover;
			break;
		case AudioID.ButtonPress:
			audioSources[nextAudio].clip = buttonPress;
			break;
		case AudioID.BackgroundSlide:
			audioSources[nextAudio].clip = backgroundSlide;
			break;
		case AudioID.MarblePyramidDrop:
			audioSources[nextAudio].clip = marblePyramidDrop;
			break;
		case AudioID.MarbleHighlight:
			audioSources[nextAudio].clip = highlightMarble;
			break;
		case AudioID.DazzleText:
			audioSources[nextAudio].clip = dazzleText;
			break;
		case AudioID.Win1:
			audioSources[nextAudio].clip = winGame;
			break;
		case AudioID.Win2:
			audioSources[nextAudio].clip = winGame2;
			break;
		case AudioID.Lose:
			audioSources[nextAudio].clip = loseGame;
			break;
		case AudioID.CountDown:
			// Only one countdown may run; StopCountDown or BeginNewGame clears countDownSource so
			// another can start.
			if(countDownSource)
			{	return;	}
		
			audioSources[nextAudio].clip = countDown;
			countDownSource = audioSources[nextAudio];
			break;
		case AudioID.GlassHit:
			// play the first sound issue once for a fill
			if(newGame)
			{
				newGame = false;
			
				// Integer Random.Range excludes the upper bound, so it yields 0, 1 or 2;
				// singleSource then holds this slot so other effects are dropped until it
				// finishes.
				switch(Random.Range(0, 3))
				{
				case 0:
					audioSources[nextAudio].clip = glassFill1;		
					break;
				case 1:
					audioSources[nextAudio].clip = glassFill2;		
					break;
				case 2:
					audioSources[nextAudio].clip = glassFill3;		
					break;
				}
				singleSource = audioSources[nextAudio];
			}
			else
			{
				audioSources[nextAudio].clip = glassHit;
			}
			
			break;
		case AudioID.MarbleRoll:
			audioSources[nextAudio].clip = marbleRollShort;
			break;
		}
		
		// Null here only when the matching public clip field was left unassigned, and the slot
		// then stays silent.
		if(audioSources[nextAudio].clip == null)
		{
			Debug.LogError("An audio clip didn't exist for " + id);
			return;
		}
		
		if(audioSources[nextAudio].clip.isReadyToPlay == false)
		{
			Debug.LogError("The audio clip " + id + " wasn't ready to play");
			return;
		}

		// Final volume is the effects setting times the multiplier, e.g. 0.8 × 0.5 = 0.4.
		audioSources[nextAudio].volume = GameState.Instance.GetFXVolume() * volumeMultiplier;
		audioSources[nextAudio].Play();
	}
	
	/// <summary>
	/// Adds one pooled source per call, named by its index and kept across scene loads, until
	/// c_MaxAudio exist; in the editor it is parented under this object.
	/// </summary>
	void PreallocObjects()
	{
		if(creationCount >= c_MaxAudio)
		{
			return;
		}
		
		GameObject gameObj = new GameObject();
		gameObj.name = "Audio object " + creationCount;
		DontDestroyOnLoad(gameObj);
		
		audioSources[creationCount] = gameObj.AddComponent(typeof(AudioSource)) as AudioSource;
		
		if(Application.isEditor)
		{
			gameObj.transform.parent = transform;
		}
		
		creationCount++;
	}
	
	void Start ()
	{
		// Registers Instance and builds the ambient source, the pool array and the first slot;
		// PlaySoundEffect and Update index audioSources, so Start must run before them.
		s_mgr = this;
		DontDestroyOnLoad(this);
		
		audioSources = new AudioSource[c_MaxAudio];
		
		GameObject gameObj = new GameObject();
		gameObj.name = "AmbientAudio";
		DontDestroyOnLoad(gameObj);
		
		ambientSource = gameObj.AddComponent(typeof(AudioSource)) as AudioSource;
		
		if(Application.isEditor)
		{
			gameObj.transform.parent = transform;
		}
		
		PreallocObjects();
	}
	
	void Update ()
	{
		PreallocObjects();
		// Volume follows the ramp every frame, so the fades in PlayAmbientMusic and
		// StopAmbientMusic are heard gradually.
		ambientSource.volume = GameState.Instance.GetMusicVolume() * ambientRamp;
		
		bool ambientPlaying = GameState.Instance.IsMusicEnabled();
	
		if(ambientPlaying)
		{
			PlayAmbientMusic();
		}
		
		if(!ambientPlaying)
		{
			StopAmbientMusic();
		}
	}
}
