/*
 * Loads audio clips in stages from an ordered table and plays music, effects and voiceover through
 * AudioSource components added to this object. LoadLibrary issues asynchronous loads into the
 * shared requests list while ImportLibrary polls that list and moves finished clips into
 * audioClips by clip name. A "STAGE" row waits for pending loads, advances stage, then holds until
 * ContinueLoadPostMenu sets readyToLoadPostMenu. PlayMusic only records the wanted GliphExtraHelp;
 * Update starts MusicLooper after a short delay. Played volume is a static base volume times a
 * slider setting fed by settings events.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class MHMixer : Singleton<MHMixer> {
	private Coroutine loopManager;

	private Dictionary<string, AudioClip> audioClips = new Dictionary<string, AudioClip>();

	private AudioSource musicLoop;
	private AudioSource voInstance;

	private GliphExtraHelp musicBase;
	private GliphExtraHelp previousMusicBase;
	private float musicStartDelay;

	/// <summary>
	/// Seconds for FadeIn and FadeOut, and how early before a track's end MusicLooper starts fading
	/// it.
	/// </summary>
	public static float fadeLenght = 1.5f;
	public static float musicVolume = 0.25f;
	public static float effectVolume = 0.7f;
	public static float VOVolume = 0.7f;

	/// <summary>
	/// Multipliers on the base volumes; at 0.01 or below the matching Allow method turns that
	/// channel off.
	/// </summary>
	public static float musicSliderSetting = 1;
	public static float effectSliderSetting = 1;
	public static float VOSliderSetting = 1;

	private List<ResourceRequest> requests = new List<ResourceRequest>();
	/// <summary>
	/// Incremented at each "STAGE" row and once more when every load has finished; GetLoadingStage
	/// exposes it.
	/// </summary>
	private int stage = 0;
	private bool readyToLoadPostMenu = false;
	Coroutine importing;

	enum Folders {
		CardBattle = 0,
		MapMode,
		Menu,
		Misc,
		Settlement,
		SFX,
		MAX,
	}

	public static void Initialize() {
        MHMixer.GetInstance().StartLoading();
	}

	/// <summary>
	/// The importer's handle is kept so LoadLibrary can stop it once loading ends; saved slider
	/// values are read after the listeners are registered.
	/// </summary>
	void StartLoading() {
        Singleton<MHMixer>.Instance.StartCoroutine(LoadLibrary());
		importing = Singleton<MHMixer>.Instance.StartCoroutine(ImportLibrary());

        HoneyFramework.MHEventSystem.RegisterListener(SettingsScreen.SettingsFloat.MusicSlider, ChangeMusicVolume);
        HoneyFramework.MHEventSystem.RegisterListener(SettingsScreen.SettingsFloat.SfxSlider, ChangeEffectVolume);
        HoneyFramework.MHEventSystem.RegisterListener(SettingsScreen.SettingsFloat.VoiceSlider, ChangeVOVolume);

		musicSliderSetting = SettingsScreen.GetFloat(SettingsScreen.SettingsFloat.MusicSlider.ToString());
		effectSliderSetting = SettingsScreen.GetFloat(SettingsScreen.SettingsFloat.SfxSlider.ToString());
		VOSliderSetting = SettingsScreen.GetFloat(SettingsScreen.SettingsFloat.VoiceSlider.ToString());
    }
    
	
	private void ChangeMusicVolume(object obj, EventArgs e) {
		HoneyFramework.HoneyEvent<float> he = e as HoneyFramework.HoneyEvent<float>;
		musicSliderSetting = he.t0;
        // Only the running music source changes volume at once; effects and voiceover use the new
        // setting when next played.
        if(musicLoop != null) musicLoop.volume = musicVolume * musicSliderSetting;
    }

	private void ChangeEffectVolume(object obj, EventArgs e) {
        HoneyFramework.HoneyEvent<float> he = e as HoneyFramework.HoneyEvent<float>;
		effectSliderSetting = he.t0;
	}

	private void ChangeVOVolume(object obj, EventArgs e) {
        HoneyFramework.HoneyEvent<float> he = e as HoneyFramework.HoneyEvent<float>;
        VOSliderSetting = he.t0;
    }


	public static int GetLoadingStage() {
		return Singleton<MHMixer>.Instance.stage;
	}

	public static void ContinueLoadPostMenu() {
		MHMixer instance = Singleton<MHMixer>.Instance;
		// Only the first call has an effect; if loading has not begun yet it starts now, and
		// LoadLibrary then passes "STAGE" rows without holding.
		if (!instance.readyToLoadPostMenu) {
			instance.readyToLoadPostMenu = true;
			if (instance.stage == 0) instance.StartLoading();
		}
	}

	IEnumerator LoadLibrary() {
		int maxSimultaneusRequests = 6;

		for (int i=0; i<GoogleFu.AudioOrder.Instance.Rows.Count; ++i) {
			// Caps outstanding loads at six; ImportLibrary frees slots as requests finish.
			while (requests.Count >= maxSimultaneusRequests) {
				yield return null;
			}
			GoogleFu.AudioOrderRow row = GoogleFu.AudioOrder.Instance.Rows[i];
			if (row._name.Length > 0) {
				if (row._name == "STAGE") {
					// Waits until all earlier clips are in audioClips, so each stage number means
					// its clips are usable.
					while (requests.Count > 0) {
						yield return null;
					}
					++stage;
					while (!readyToLoadPostMenu) yield return null;
				} else {
					// Clips are requested from "Music/" but stored under the loaded clip's own
					// name.
					requests.Add(Resources.LoadAsync<AudioClip>("Music/" + row._name));
				}
			}
		}

		while (requests.Count > 0) {
			yield return null;
		}

		// Runs after the last drain; a table with one "STAGE" row ends at stage 2.
		StopCoroutine(importing);
		importing = null;

		++stage;
	}

	IEnumerator ImportLibrary() {
		while (true) {
			// Decrementing i after RemoveAt keeps the next element from being skipped.
			for (int i=0; i<requests.Count; ++i) {
				ResourceRequest req = requests[i];

				if (req.isDone) {
					AudioClip ac = req.asset as AudioClip;
					// A load that yields no clip is removed without adding an entry.
					if (ac != null) audioClips[ac.name] = ac;
					requests.RemoveAt(i);
					--i;
				}
			}

			yield return null;
		}
	}


    public static MHMixer GetInstance() {
        return Singleton<MHMixer>.Instance;
    }

    public void PlayMusic(GliphExtraHelp gch) {
		// A call with a new set restarts the 0.1 s delay, so rapid changes collapse into the last
		// one.
		if (gch == null || gch.musicLoop.Count == 0 || musicBase == gch) return;
		musicBase = gch;
		musicStartDelay = 0.1f;
	}

	public void Update() {
		if (musicBase == null) return;

		musicStartDelay -= Time.deltaTime;
		if (musicStartDelay < 0) {
			// If the previous set has the same size and each of its names is in the new set, it
			// counts as the same music and nothing restarts; the delay stays negative, so this
			// check repeats each frame.
			if (AllowMusic() && previousMusicBase != null && previousMusicBase.musicLoop.Count == musicBase.musicLoop.Count) {
				bool allowed = false;
				foreach (string name in previousMusicBase.musicLoop) {
					if (!musicBase.musicLoop.Contains(name)) {
						allowed = true;
						break;
					}
				}
				if (!allowed) return;
			}

			previousMusicBase = musicBase;
			GoToMusic();
			// Parks the timer until the next PlayMusic.
			musicStartDelay = 100000;
		}
	}

	void GoToMusic() {
		// The old looper is stopped and its current source faded out and destroyed by FadeOut.
		if (loopManager != null) StopCoroutine(loopManager);
		if (musicLoop != null) StartCoroutine(FadeOut(musicLoop));
		musicLoop = null;
		loopManager = StartCoroutine(MusicLooper(previousMusicBase.musicLoop));
	}

    public IEnumerator MusicLooper(List<string> musicLoops) {
		while (true) {
			if (AllowMusic()) {
				// The upper bound is exclusive, giving any index from 0 to Count-1; a clip not yet
				// loaded is retried next frame.
				int index = UnityEngine.Random.Range(0, musicLoops.Count);
				Debug.Log("Play music " + index + " out of " + musicLoops.Count);
				if (audioClips.ContainsKey(musicLoops[index])) {
					musicLoop = gameObject.AddComponent<AudioSource>();
					musicLoop.clip = audioClips[musicLoops[index]];
					musicLoop.Play();
					StartCoroutine(FadeIn(musicLoop));
					// A 60 s clip starts fading at 58.5 s with the default fade, then the loop
					// picks another track.
					float time = musicLoop.clip.length - fadeLenght;
					while (musicLoop != null && time > 0) {
						time -= Time.deltaTime;
						yield return null;
					}
					StartCoroutine(FadeOut(musicLoop));
					musicLoop = null;
				}
			}
			yield return null;
		}
	}

    public void PlayEffect(string name) {
        if (name == null || name.Length == 0) return;
		
		if (AllowEffects() && audioClips.ContainsKey(name)) {
			AudioSource effect = gameObject.AddComponent<AudioSource>();
			effect.clip = audioClips[name];
			effect.volume = effectVolume * effectSliderSetting;
			effect.Play();
            StartCoroutine(PlayEffect(effect));   
        }
    }

	public void PlayVO(string name) {
		Debug.Log("Play voiceover " + name);
		if (name == null || name.Length == 0 || !AllowVO()) return;
		if (voInstance != null) {
			// Keeps only one voiceover alive: the old clip is unloaded and its source destroyed.
			if (voInstance.clip != null) Resources.UnloadAsset(voInstance.clip);
			Destroy(voInstance);
			voInstance = null;
		}
		// The path includes the language from settings.
		AudioClip voiceOver = Resources.Load("Music/VO/" + SettingsScreen.GetLanguage() + "/" + name) as AudioClip;
		if (voiceOver != null) {			
            voInstance = gameObject.AddComponent<AudioSource>();
            voInstance.clip = voiceOver;
			voInstance.volume = Mathf.Clamp01(VOVolume * VOSliderSetting);
			Debug.Log("Start voiceover coroutine " + name);
			StartCoroutine(PlayVOEffect(voInstance));
		} else {
			Debug.Log("Voiceover " + name + " not found");
		}
    }


	public void StopVO() {
		if (voInstance != null) {
			if (voInstance.clip != null) Resources.UnloadAsset(voInstance.clip);
			Debug.Log("Voiceover stopped " + voInstance.name);
			Destroy(voInstance);
		}
    }

	/// <summary>
	/// Ramps linearly from 0 to musicSliderSetting times musicVolume over fadeLenght.
	/// </summary>
	public IEnumerator FadeIn(AudioSource ac) {
		ac.volume = 0;
		ac.priority = 10;
		float time = 0;
		while (time < fadeLenght && ac != null) {
			time = Mathf.Min(fadeLenght, time + Time.deltaTime);
			ac.volume = musicSliderSetting * musicVolume * time / fadeLenght;
			yield return null;
		}
	}

	public IEnumerator FadeOut(AudioSource ac) {
		// Starts from the current volume: at volume 0.25 with musicVolume 0.25 the fade lasts the
		// full 1.5 s.
		float time = ac.volume * fadeLenght / musicVolume;
		while (time > 0 && ac != null) {
			time = Mathf.Max(0, time - Time.deltaTime);
			ac.volume = musicSliderSetting * musicVolume * time / fadeLenght;
			yield return null;
		}
		if (ac != null) Destroy(ac);
	}

	public IEnumerator PlayVOEffect(AudioSource ac) {
		Debug.Log("Coroutine 'is ac not null' " + ac);
		if (ac == null) yield break;
		Debug.Log("Coroutine item name" + ac.name);
		// Playback is held while overlay panels or the card minigame are open, and abandoned if
		// the source is destroyed meanwhile by StopVO or a newer PlayVO.
		while (GUIManager.OverlayPanelsOpen() || GUIManager.IsOpen(GUIManager.Panels.CardMinigame)) {
			if (ac == null) {
				Debug.Log("Coroutine broken, ac is null");
				yield break;
			}
			yield return null;
		}
		if (ac != null && ac.clip != null) {
			Debug.Log("Voiceover play call " + ac.clip.name + " length " + ac.clip.length);
			ac.Play();
			float length = ac.clip.length;
			while (length > 0 && ac != null) {
				length -= Time.deltaTime;
				yield return null;
			}
		}
		if (ac != null) Destroy(ac);
	}

    /// <summary>
    /// Destroys the source once its clip length has elapsed.
    /// </summary>
    public IEnumerator PlayEffect(AudioSource ac) {
        if (ac.clip != null) {
            float length = ac.clip.length;
            while (length > 0 && ac != null) {
                length -= Time.deltaTime;
                yield return null;
            }
        }
        if (ac != null) Destroy(ac);
    }

	public bool AllowMusic() {
		return musicSliderSetting > 0.01f;
	}

	public bool AllowEffects() {
		return effectSliderSetting > 0.01f;
	}

	public bool AllowVO() {
		return VOSliderSetting > 0.01f;
	}
}
