/*
 * Drives a Unity settings panel whose values live in PlayerPrefs under keys taken from the names
 * of three enums, with a static table of defaults used the first time a key is read. While the
 * panel is open, toggles, sliders and switches record pending values in three change dictionaries
 * and raise events through MHEventSystem so listeners can preview them. Apply writes the pending
 * values to PlayerPrefs. If resolution, fullscreen or monitor changed, it first applies the screen
 * mode and waits for confirmation in a timed popup. Cancel re-raises the stored values to undo
 * previews. Static getters and InitializeDisplay let other code read settings without the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using HoneyFramework;
using TheAwakening;
using System;
using System.Collections;
using System.Collections.Generic;
using static TheAwakening.Localization;

public class SettingsScreen : Panel 
{
	/// <summary>
	/// Each member's name is its PlayerPrefs key and the name of the UI control found through
	/// GetButton in Start.
	/// </summary>
	public enum SettingsBool
	{
		ToggleAO,
		ToggleAA,
		ToggleMapGrid,
		FullScreen,
		ShowCompatible,
		ToggleBiggerEventText,
		ToggleEnemyUnitAnim,
		ToggleTurnAutoEnd,
		ShowEnemyMovements,
		PlayIntro,
		ShowUnresearchedResources,
		AllowUsingNewConsumables,
		/// <summary>
		/// Loop bound in Start for walking every real member; it has no default and no control.
		/// </summary>
		MAX
	}
	public enum SettingsInt
	{
		VSync,
		MapQuality,
		ResolutionWidth,
		ResolutionHeight,
		Monitor,
		Language,
		FPSLimit,
		MAX
	}
	public enum SettingsFloat
	{
		MusicSlider,
		SfxSlider,
		VoiceSlider,
		AnimSpeedSlider,
		GroupSpeedSlider,
		MapScrollSpeedSlider,
		MAX
	}

	/// <summary>
	/// Keys whose controls are disabled in Start once the world is loaded, so they can only be
	/// changed from the main menu.
	/// </summary>
	public List<string> lockedInGame;

	/// <summary>
	/// Pending values keyed by enum name, filled by control callbacks and written to PlayerPrefs
	/// only by SaveChanges. The *Curent getters read these first, so pending choices take effect
	/// inside the panel before saving.
	/// </summary>
	public Dictionary<string, bool>		changesBool;
	public Dictionary<string, int>		changesInt;
	public Dictionary<string, float>	changesFloat;

	private MHSwitch resolutionSwitch;
	private MHSwitch monitorSwitch;

	/// <summary>
	/// One float table serves all three types: bools read as true when above 0.5, and ints are
	/// rounded, so 1024f becomes 1024. A key missing here reads as false, 0 or 0f and is not
	/// written.
	/// </summary>
	private readonly static Dictionary<string, float> defaults = new Dictionary<string, float>()
	{
		{SettingsScreen.SettingsBool.ToggleAO.ToString(),                   1f},
		{SettingsScreen.SettingsBool.ToggleAA.ToString(),                   1f},
		{SettingsScreen.SettingsBool.ToggleMapGrid.ToString(),              1f},
		{SettingsScreen.SettingsBool.ToggleBiggerEventText.ToString(),      0f},
		{SettingsScreen.SettingsBool.FullScreen.ToString(),                 0f},
		{SettingsScreen.SettingsBool.ShowCompatible.ToString(),             1f},
		{SettingsScreen.SettingsBool.PlayIntro.ToString(),                  1f },
		{SettingsScreen.SettingsBool.ToggleEnemyUnitAnim.ToString(),        1f},
		{SettingsScreen.SettingsBool.ToggleTurnAutoEnd.ToString(),          0f},
		{SettingsScreen.SettingsBool.ShowEnemyMovements.ToString(),         0f},
		{SettingsScreen.SettingsBool.ShowUnresearchedResources.ToString(),  1f},
		{SettingsScreen.SettingsBool.AllowUsingNewConsumables.ToString(),   1f},

		{SettingsScreen.SettingsInt.VSync.ToString(),                       1f},
		{SettingsScreen.SettingsInt.MapQuality.ToString(),                  1f},
		{SettingsScreen.SettingsInt.ResolutionWidth.ToString(),             1024f},
		{SettingsScreen.SettingsInt.ResolutionHeight.ToString(),            768f},
		{SettingsScreen.SettingsInt.Monitor.ToString(),                     0f},
		{SettingsScreen.SettingsInt.Language.ToString(),                    0f},
		{SettingsScreen.SettingsInt.FPSLimit.ToString(),                    60},

		{SettingsScreen.SettingsFloat.MusicSlider.ToString(),               1f},
		{SettingsScreen.SettingsFloat.SfxSlider.ToString(),                 1f},
		{SettingsScreen.SettingsFloat.VoiceSlider.ToString(),               1f},
		{SettingsScreen.SettingsFloat.AnimSpeedSlider.ToString(),           0.3f},
		{SettingsScreen.SettingsFloat.GroupSpeedSlider.ToString(),          0.3f},
		{SettingsScreen.SettingsFloat.MapScrollSpeedSlider.ToString(),		0.3f}
	};

	private readonly static Dictionary<string, int> bpz;

	public SettingsScreen()
	{
		// MapQuality and ToggleMapGrid are the keys locked while a game is running.
		lockedInGame = new List<string> { SettingsScreen.SettingsInt.MapQuality.ToString(), SettingsScreen.SettingsBool.ToggleMapGrid.ToString() };

		changesBool  = new Dictionary<string, bool>();
		changesInt   = new Dictionary<string, int>();
		changesFloat = new Dictionary<string, float>();
	}

	public override void Start()
	{
		base.Start();

		// The true argument also finds sliders on inactive children. Each slider is registered in
		// screenButtons under its GameObject name so GetButton can find it below.
		Slider[] sliders = GetComponentsInChildren<Slider>(true);
		foreach (Slider s in sliders)
		{
			// Each pass gets its own captured copy of the slider for the listener below.
			Slider sliderLoc = s;
			sliderLoc.onValueChanged.AddListener(
				delegate(float ignore)
				{
					// Slider moves are ignored while SaveManager reports busy. ButtonClick matches
					// no slider name, so this call only does something for names listed in its
					// switch.
					if (SaveManager.Busy())
					{
						return;
					}

					ButtonClick(sliderLoc);
				}
			);

			if (screenButtons == null)
			{
				screenButtons = new Dictionary<string, Selectable>();
			}

			screenButtons[s.name] = s;
		}

		// Any world status other than WORLD_NOT_READY counts as opened from inside a game. That
		// locks the keys in lockedInGame and the monitor, resolution, map quality and
		// profile-reset controls.
		bool inGameMenu = World.GetInstance().status != World.Status.WORLD_NOT_READY;

		for (int i = 0; i < (int)SettingsScreen.SettingsBool.MAX; i++)
		{
			SettingsScreen.SettingsBool settingGlob = (SettingsScreen.SettingsBool)i;

			string keyGlob = settingGlob.ToString();
			Toggle toggGLob = GetButton(keyGlob) as Toggle;
			if (toggGLob != null)
			{
				// The interactable flag is set both ways because the panel may be reopened in a
				// different context.
				if (inGameMenu && lockedInGame.Contains(keyGlob))
				{
					toggGLob.interactable = false;
				}
				else
				{
					toggGLob.interactable = true;
				}
				// The control is seeded from the saved value before the listener is added.
				toggGLob.isOn = GetBool(keyGlob);

				// keyGlob and settingGlob are declared inside the loop, so each closure captures
				// its own setting rather than the last one.
				UnityAction<bool> action = delegate(bool state)
				{
					changesBool[keyGlob] = state;

					MHEventSystem.TriggerEvent(settingGlob, this, new HoneyEvent<bool>(state));
				};

				toggGLob.onValueChanged.AddListener(action);
			}
		}

		for (int i = 0; i < (int)SettingsScreen.SettingsInt.MAX; i++)
		{
			SettingsScreen.SettingsInt settingGlob = (SettingsScreen.SettingsInt)i;

			string keyGlob = settingGlob.ToString();
			Slider sliderGLob = GetButton(keyGlob) as Slider;
			if (sliderGLob != null)
			{
				if (inGameMenu && lockedInGame.Contains(keyGlob))
				{
					sliderGLob.interactable = false;
				}
				else
				{
					sliderGLob.interactable = true;
				}
				// Int settings are shown on sliders; the saved int becomes the slider's float
				// value.
				sliderGLob.value = GetInt(keyGlob);

				UnityAction<float> action = delegate(float state)
				{
					// Slider floats are rounded before storing, so 2.6 is recorded as 3, while the
					// event still carries the raw float.
					changesInt[keyGlob] = Mathf.RoundToInt(state);

					MHEventSystem.TriggerEvent(settingGlob, this, new HoneyFramework.HoneyEvent<float>(state));
				};

				sliderGLob.onValueChanged.AddListener(action);
			}
		}

		for (int i = 0; i < (int)SettingsScreen.SettingsFloat.MAX; i++)
		{
			SettingsScreen.SettingsFloat settingGlob = (SettingsScreen.SettingsFloat)i;

			string keyGlob = settingGlob.ToString();
			Slider sliderGLob = GetButton(keyGlob) as Slider;
			if (sliderGLob != null)
			{
				if (inGameMenu && lockedInGame.Contains(keyGlob))
				{
					sliderGLob.interactable = false;
				}
				else
				{
					sliderGLob.interactable = true;
				}
				sliderGLob.value = GetFloat(keyGlob);

				UnityAction<float> action = delegate(float state)
				{
					changesFloat[keyGlob] = state;

					MHEventSystem.TriggerEvent(settingGlob, this, new HoneyFramework.HoneyEvent<float>(state));
				};

				sliderGLob.onValueChanged.AddListener(action);
			}
		}

		// Monitor options are the labels "1".."n" for each display Unity reports. The switch state
		// is the zero-based index that is stored as Monitor.
		GameObject monitorSwitchGO = GameObjectUtils.FindByName(gameObject, "UnitySelectMonitor");
		int displayMax = Display.displays.Length;
		List<string> monitorsData = new List<string>();
		for (int i = 0; i < displayMax; i++)
		{
			monitorsData.Add((i + 1).ToString());
		}

		MHSwitch.ButtonAction monitorsAction = (source, state) =>
		{
			changesInt[SettingsScreen.SettingsInt.Monitor.ToString()] = state;

			MHEventSystem.TriggerEvent(SettingsScreen.SettingsInt.Monitor, this, new HoneyFramework.HoneyEvent<int>(state));
		};
		monitorSwitch = new MHSwitch(monitorSwitchGO, monitorsData, monitorsAction);
		monitorSwitch.Interactable(!inGameMenu);

		// A saved monitor index outside the current display count, such as 2 with two displays,
		// leaves the switch at its initial value.
		int initMonitorVal = GetInt(SettingsScreen.SettingsInt.Monitor);
		if (initMonitorVal > -1 && initMonitorVal < displayMax)
		{
			monitorSwitch.Value = initMonitorVal;
		}

		GameObject resolutionSwitchGO = GameObjectUtils.FindByName(gameObject, "Resolution");
		List<string> opt = GetResolutionListAsString();

		// The state is an index into a list built again at callback time, so it must match the
		// options the switch shows. SwitchCompatibleResolutions keeps the two in step when the
		// filter changes.
		MHSwitch.ButtonAction resolutionsAction = (source, state) =>
		{
			List<Resolution> reslist = GetResolutionList();
			if (state > -1 && reslist.Count > state)
			{
				Resolution res           = reslist[state];
				changesInt[SettingsScreen.SettingsInt.ResolutionWidth.ToString()]  = res.width;
				changesInt[SettingsScreen.SettingsInt.ResolutionHeight.ToString()] = res.height;
			}
		};
		resolutionSwitch = new MHSwitch(resolutionSwitchGO, opt, resolutionsAction);
		resolutionSwitch.Interactable(!inGameMenu);

		// Matches the saved width and height against the filtered list; with no match (-1), the
		// switch keeps its initial selection.
		int initResVal = GetCurentResolutionIndex();
		if (initResVal > -1)
		{
			resolutionSwitch.Value = initResVal;
		}

		GameObject mapQualitySwitchGO = GameObjectUtils.FindByName(gameObject, SettingsScreen.SettingsInt.MapQuality.ToString());
		// Switch states 0, 1 and 2 map to these labels, and InitializeDisplay turns them into no,
		// hard or soft shadows.
		List<string> mapOpt = new List<string> { "UI_LOW", "UI_NORMAL", "UI_HIGH" };
		MHSwitch.ButtonAction mapQualityAction = (source, state) =>
		{
			changesInt[SettingsScreen.SettingsInt.MapQuality.ToString()] = state;

			MHEventSystem.TriggerEvent(SettingsScreen.SettingsInt.MapQuality, this, new HoneyFramework.HoneyEvent<int>(state));
		};
		MHSwitch optionSwitch = new MHSwitch(mapQualitySwitchGO, mapOpt, mapQualityAction);
		optionSwitch.Interactable(!inGameMenu);
		optionSwitch.Value = GetInt(SettingsScreen.SettingsInt.MapQuality);

		GameObject vsyncSwitchGO = GameObjectUtils.FindByName(gameObject, SettingsScreen.SettingsInt.VSync.ToString());
		// Reuses the list variable for the VSync labels; state 0 turns VSync off, and 1 or 2
		// become QualitySettings.vSyncCount.
		mapOpt = new List<string> { "UI_OFF", "x1", "x2" };
		MHSwitch.ButtonAction vsyncAction = (source, state) =>
		{
			changesInt[SettingsScreen.SettingsInt.VSync.ToString()] = state;

			MHEventSystem.TriggerEvent(SettingsScreen.SettingsInt.VSync, this, new HoneyFramework.HoneyEvent<int>(state));

			// VSync is applied at once, not on Apply; ReverseChanges restores it on Cancel.
			QualitySettings.vSyncCount = GetIntCurent(SettingsScreen.SettingsInt.VSync.ToString());

			// While VSync is on, the frame cap is lifted to 1000 and the FPS limit only applies
			// with VSync off.
			Application.targetFrameRate = GetIntCurent(SettingsScreen.SettingsInt.VSync.ToString()) > 0 ? 1000 : GetIntCurent(SettingsScreen.SettingsInt.FPSLimit.ToString());

			GameObject fpsLimit = GameObjectUtils.FindByName(gameObject, "LimitFPS");
			if (fpsLimit != null)
			{
				// The FPS limit input is shown only while VSync is off (state 0).
				fpsLimit.SetActive(GetIntCurent(SettingsScreen.SettingsInt.VSync.ToString()) < 1);
			}
		};
		optionSwitch = new MHSwitch(vsyncSwitchGO, mapOpt, vsyncAction);
		optionSwitch.Interactable(true);
		optionSwitch.Value = GetInt(SettingsScreen.SettingsInt.VSync);

		GameObject limitFPSgo = GameObjectUtils.FindByName(gameObject, "LimitFPS");
		if (limitFPSgo != null)
		{
			limitFPSgo.SetActive(GetInt(SettingsScreen.SettingsInt.VSync) < 1);
			InputField limitFPSifield = GameObjectUtils.FindByNameGetComponent<InputField>(limitFPSgo, "Count");
			limitFPSifield.text = GetInt(SettingsScreen.SettingsInt.FPSLimit).ToString();

			// Runs when editing ends and reads the field text, so the typed value goes through
			// clamping before it is used.
			limitFPSifield.onEndEdit.AddListener(delegate(string value) 
			{
				try
				{
					int result = Convert.ToInt32(limitFPSifield.text);

					// Keeps the limit in 1..1000: typing 5000 rewrites the field to 1000, and 0
					// becomes 1.
					int validated = Mathf.Clamp(result, 1, 1000);

					if (result != validated)
					{
						limitFPSifield.text = validated.ToString();
					}

					Application.targetFrameRate = GetIntCurent(SettingsScreen.SettingsInt.VSync.ToString()) > 0 ? 1000 : validated;

					// The pending FPS limit is recorded only after a successful parse.
					changesInt[SettingsScreen.SettingsInt.FPSLimit.ToString()] = validated;
				}
				catch 
				{
					// Text that does not parse as an int resets the field to 30, but changesInt is
					// left as it was.
					limitFPSifield.text = "30";
				}
			});
		}

		// Toggling ShowCompatible changes which resolutions GetResolutionList returns, so the
		// resolution options are rebuilt.
		MHEventSystem.RegisterListener(SettingsScreen.SettingsBool.ShowCompatible, SwitchCompatibleResolutions, this);

		Selectable resetProfileBtn = GetButton("ButtonResetProfile");
		if (resetProfileBtn != null)
		{
			resetProfileBtn.interactable = !inGameMenu;
		}
	}

	/// <summary>
	/// Apply saves and closes unless the screen mode changed; then ConfirmTimer decides, and the
	/// panel stays open. Always returns true.
	/// </summary>
	protected override bool ButtonClick(Selectable button)
	{
		switch (button.name)
		{
		case "ButtonApply":
			{
				// Resolution, fullscreen and monitor changes go through the timed confirmation
				// instead of being saved directly.
				if (ResolutionChanged())
				{
					StartCoroutine(ConfirmTimer());

					break;
				}

				SaveChanges();

				ClosePanel();

				break;
			}
		case "ButtonCancel": 
			{
				// Previews are undone before closing. The change dictionaries are not cleared
				// here.
				ReverseChanges();

				ClosePanel();

				break;
			}
		case "ButtonResetProfile":
			{
				// RemoveProfile runs only if the player presses continue; cancel passes no action.
				GenericPopup.Open("UI_WARNING", "UI_REMOVE_PROFILE_AND_SAVE", "UI_CANCEL", null, "UI_CONTINUE", RemoveProfile, string.Empty, null);
				 
				break;
			}
		}

		return true;
	}

	/// <summary>
	/// Closes MainMenu.streamData before resetting profile data, then saves the fresh profile and
	/// clears the save.
	/// </summary>
	private void RemoveProfile()
	{
		if (MainMenu.streamData != null)
		{
			MainMenu.streamData.Close();
			MainMenu.streamData = null;
		}

		PlayerProfile.GetInstance().InitializeData();

		SaveManager.SaveProfile();

		SaveManager.ClearSave(false);
	}

	/// <summary>
	/// Keeps the current selection by matching its "WxH" label in the new list; if it is absent,
	/// the first option is selected.
	/// </summary>
	private void SwitchCompatibleResolutions(object sender, EventArgs e)
	{		
		List<string> newOpt = GetResolutionListAsString();
		List<string> opt    = resolutionSwitch.GetOptions();

		int index = newOpt.IndexOf(opt[resolutionSwitch.Value]);

		if (index > -1)
		{
			resolutionSwitch.OverrideOptions(newOpt, index);
		}
		else
		{
			resolutionSwitch.OverrideOptions(newOpt, 0);
		}
	}

	/// <summary>
	/// Returns Screen.resolutions less those under 1024 wide. When ShowCompatible is pending or
	/// saved as on, it keeps only those with the largest mode's aspect ratio. If nothing survives,
	/// the unfiltered list is returned.
	/// </summary>
	private List<Resolution> GetResolutionList()
	{
		Resolution[] resolutions = Screen.resolutions;

		bool onlyCompatibleRes = GetBoolCurent(SettingsScreen.SettingsBool.ShowCompatible.ToString());

		if (resolutions.Length == 0)
		{
			return new List<Resolution> ();
		}

		// A later mode replaces the current pick when either its width or its height is greater.
		Resolution largest = resolutions[0];

		foreach (Resolution res in resolutions)
		{
			if (res.width > largest.width || res.height > largest.height)
			{
				largest = res;
			}
		}

		// For example, with 1920x1080 the largest, the ratio is about 1.778; 1280x720 matches,
		// while 1280x1024 (1.25) is dropped when filtering.
		float aspectRatio    = (float)largest.width / (float)largest.height;

		List<Resolution> newList = new List<Resolution> ();
		foreach (Resolution res in resolutions)
		{
			float resAspectRatio = (float)res.width / (float)res.height;

			// Modes below 1024 wide are always dropped, so 800x600 never appears unless the
			// fallback below applies.
			if (res.width < 1024 )
			{
				continue;
			}

			if (onlyCompatibleRes && !Mathf.Approximately(aspectRatio, resAspectRatio))
			{
				continue;
			}

			newList.Add(res);
		}

		// Falls back to all reported modes so the switch never ends up with no options.
		if (newList.Count < 1)
		{
			newList = new List<Resolution> (resolutions);
		}

		return new List<Resolution> (newList);
	}

	private List<string> GetResolutionListAsString()
	{
		List<string> newOpt = new List<string>();
		List<Resolution> resList = GetResolutionList();
		foreach (Resolution res in resList)
		{
			newOpt.Add(res.width + "x" + res.height);
		}

		return newOpt;
	}

	/// <summary>
	/// Uses the saved width and height, not pending ones, so the index reflects what was last
	/// applied.
	/// </summary>
	private int GetCurentResolutionIndex()
	{
		List<Resolution> resList = GetResolutionList();
		for (int i= 0; i < resList.Count; i++)
		{
			Resolution res = resList[i];
			if (res.width == SettingsScreen.GetInt(SettingsScreen.SettingsInt.ResolutionWidth.ToString())
			    && res.height == SettingsScreen.GetInt(SettingsScreen.SettingsInt.ResolutionHeight.ToString()))
			{
				return i;
			}
		}

		return -1;
	}

	/// <summary>
	/// Raises each event again with the stored value wherever a pending value differs, so listeners
	/// return to the saved state.
	/// </summary>
	private void ReverseChanges()
	{
		// Go through all changes and reverse options 
		foreach (KeyValuePair<string, bool> kp in changesBool)
		{
			if (SettingsScreen.GetBool(kp.Key) != kp.Value)
			{
				MHEventSystem.TriggerEvent(kp.Key, this, new HoneyFramework.HoneyEvent<bool>(GetBool(kp.Key)));
			}
		}

		foreach (KeyValuePair<string, int> kp in changesInt)
		{
			if (GetInt(kp.Key) != kp.Value)
			{
				MHEventSystem.TriggerEvent(kp.Key, this, new HoneyFramework.HoneyEvent<int>(GetInt(kp.Key) ));
			}

			// VSync and the frame cap were applied live, so they are reset from the stored values
			// whether or not they differ.
			if (kp.Key == SettingsScreen.SettingsInt.VSync.ToString() || kp.Key == SettingsScreen.SettingsInt.FPSLimit.ToString())
			{
				QualitySettings.vSyncCount = GetInt(SettingsScreen.SettingsInt.VSync.ToString());

				Application.targetFrameRate = GetInt(SettingsScreen.SettingsInt.VSync.ToString()) > 0 ? 1000 : GetInt(SettingsScreen.SettingsInt.FPSLimit.ToString());
			}
		}

		foreach (KeyValuePair<string, float> kp in changesFloat)
		{
			if (SettingsScreen.GetFloat(kp.Key) != kp.Value)
			{
				MHEventSystem.TriggerEvent(kp.Key, this, new HoneyFramework.HoneyEvent<float>(SettingsScreen.GetFloat(kp.Key)));
			}
		}
	}
	/// <summary>
	/// Writes every pending value. Each setter calls PlayerPrefs.Save, so every entry is flushed on
	/// its own.
	/// </summary>
	private void SaveChanges()
	{
		// Go through all changes and save
		foreach (KeyValuePair<string, bool> kp in changesBool)
		{
			SetBool(kp.Key, kp.Value);
		}

		foreach (KeyValuePair<string, int> kp in changesInt)
		{
			SetInt(kp.Key, kp.Value);
		}

		foreach (KeyValuePair<string, float> kp in changesFloat)
		{
			SetFloat(kp.Key, kp.Value);
		}
	}

	/// <summary>
	/// Pending value first, then PlayerPrefs. A missing key is filled from defaults and saved, so
	/// the first read has a side effect.
	/// </summary>
	public bool GetBoolCurent(string name)
	{
		if (changesBool.ContainsKey(name))
		{
			return changesBool[name];
		}

		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return false;
			}

			SetBool(name, defaults[name] > 0.5f);
		}

		return PlayerPrefs.GetInt(name) != 0;
	}
	public int GetIntCurent(string name)
	{
		if (changesInt.ContainsKey(name))
		{
			return changesInt[name];
		}

		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return 0;
			}

			SetInt(name, Mathf.RoundToInt(defaults[name]));
		}

		return PlayerPrefs.GetInt(name);
	}
	public float GetFloatCurent(string name)
	{
		if (changesFloat.ContainsKey(name))
		{
			return changesFloat[name];
		}

		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return 0.0f;
			}

			SetFloat(name, defaults[name]);
		}

		float result = PlayerPrefs.GetFloat(name);
		return result;
	}

	/// <summary>
	/// Reads only stored values, ignoring any pending changes; the same lazy default write applies.
	/// </summary>
	public static bool GetBool(string name)
	{
		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return false;
			}

			SetBool(name, defaults[name] > 0.5f);
		}

		return PlayerPrefs.GetInt(name) != 0;
	}

	public static int GetInt(string name)
	{
		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return 0;
			}

			SetInt(name, Mathf.RoundToInt(defaults[name]));
		}

		return PlayerPrefs.GetInt(name);
	}

	public static float GetFloat(string name)
	{
		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return 0.0f;
			}

			SetFloat(name, defaults[name]);
		}

		float result = PlayerPrefs.GetFloat(name);
		return result;
	}

	/// <summary>
	/// Enum overloads behave like the string ones, using the member name as the key.
	/// </summary>
	public static bool GetBool(SettingsScreen.SettingsBool eName)
	{
		string name = eName.ToString();
		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return false;
			}

			SetBool(name, defaults[name] > 0.5f);
		}

		return PlayerPrefs.GetInt(name) != 0;
	}
	
	public static int GetInt(SettingsScreen.SettingsInt eName)
	{
		string name = eName.ToString();
		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return 0;
			}

			SetInt(name, Mathf.RoundToInt(defaults[name]));
		}

		return PlayerPrefs.GetInt(name);
	}
	
	public static float GetFloat(SettingsScreen.SettingsFloat eName)
	{
		string name = eName.ToString();
		if (!PlayerPrefs.HasKey(name))
		{
			if (!defaults.ContainsKey(name))
			{
				return 0.0f;
			}

			SetFloat(name, defaults[name]);
		}

		float result = PlayerPrefs.GetFloat(name);

		return result;
	}

	/// <summary>
	/// Bools are stored as the ints 1 or 0 and read back as true for any nonzero value.
	/// </summary>
	public static void SetBool(string name, bool value) 
	{
		PlayerPrefs.SetInt(name, (value) ? 1 : 0);
		PlayerPrefs.Save();
	}
	public static void SetInt(string name, int value) 
	{
		PlayerPrefs.SetInt(name, value);
		PlayerPrefs.Save();
	}
	public static void SetFloat(string name, float value) 
	{
		PlayerPrefs.SetFloat(name, value);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Reads the "SelectedLanguage" key rather than the Language setting; a missing key reads as 0.
	/// </summary>
	public static LNG GetLanguage()
	{
		int lang = PlayerPrefs.GetInt("SelectedLanguage");
		return (LNG)lang;
	}

	/// <summary>
	/// True if any of the four screen-mode settings has a pending value different from the stored
	/// one. Keys with no pending entry never count as changed.
	/// </summary>
	private bool ResolutionChanged()
	{
		string key = SettingsScreen.SettingsInt.ResolutionWidth.ToString();

		if (changesInt.ContainsKey(key) && GetInt(key) != changesInt[key])
		{
			return true;
		}

		key = SettingsScreen.SettingsInt.ResolutionHeight.ToString();
		if (changesInt.ContainsKey(key) && GetInt(key) != changesInt[key])
		{
			return true;
		}

		key = SettingsScreen.SettingsBool.FullScreen.ToString();
		if (changesBool.ContainsKey(key) && GetBool(key) != changesBool[key])
		{
			return true;
		}

		key = SettingsScreen.SettingsInt.Monitor.ToString();
		if (changesInt.ContainsKey(key) && GetInt(key) != changesInt[key])
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Writes the monitor index to "UnitySelectMonitor" without calling Save. Takes the mode from
	/// the switch index into a freshly built list and skips the call if that index is out of range.
	/// </summary>
	private void ApplyResolution()
	{
		PlayerPrefs.SetInt("UnitySelectMonitor", GetIntCurent(SettingsScreen.SettingsInt.Monitor.ToString()));

		List<Resolution> resList = GetResolutionList();
		if (resList.Count > resolutionSwitch.Value)
		{
			Resolution res = resList[resolutionSwitch.Value];
			Screen.SetResolution(res.width, res.height, GetBoolCurent(SettingsScreen.SettingsBool.FullScreen.ToString()));
		}
	}

	/// <summary>
	/// Restores the stored monitor, size and fullscreen flag after a declined or timed-out
	/// confirmation.
	/// </summary>
	private static void LoadPreviousResolution()
	{
		PlayerPrefs.SetInt("UnitySelectMonitor", GetInt(SettingsScreen.SettingsInt.Monitor.ToString()));
		Screen.SetResolution(GetInt(SettingsScreen.SettingsInt.ResolutionWidth.ToString()), GetInt(SettingsScreen.SettingsInt.ResolutionHeight.ToString()), GetBool(SettingsScreen.SettingsBool.FullScreen.ToString()));
	}

	/// <summary>
	/// The new mode is shown before the popup, so the player judges it on screen. Their choice is
	/// read through the two flags the button delegates set.
	/// </summary>
	private IEnumerator ConfirmTimer()
	{
		ApplyResolution();

		bool popupOn = true;
		bool confirmed = false;

		GenericPopup.ButtonAction cancel = delegate()
		{
			popupOn = false;
		};
		GenericPopup.ButtonAction confirm = delegate()
		{
			popupOn = false;
			confirmed = true;
		};

		GenericPopup popup = GenericPopup.Open("UI_WARNING", "UI_PLEASE_CONFIRM_THIS_IS_RESOLUTION_YOU_WANT", "UI_CANCEL", cancel, "UI_CONFIRM", confirm, string.Empty, null);

		// Time.timeSinceLevelLoad is used as the clock, giving the player 15 seconds to answer.
		float time = Time.timeSinceLevelLoad;
		float delay = 15.0f;

		// Yields one frame per pass until a button is pressed or the delay runs out.
		while (popupOn && (Time.timeSinceLevelLoad - time) < delay )
		{
			yield return null;
		}

		// Still true only on timeout, where the popup is closed here.
		if (popupOn)
		{
			popup.ClosePanel();
		}

		if (confirmed)
		{
			SaveChanges();

			ClosePanel();
		}
		else
		{
			// On cancel or timeout, pending changes stay in the dictionaries and the panel stays
			// open.
			LoadPreviousResolution();
		}
		
	}

	/// <summary>
	/// Applies the stored frame cap, VSync and MapQuality shadows without the panel; the shadow
	/// step is skipped if no "Directional light" object exists.
	/// </summary>
	public static void InitializeDisplay()
	{
		int VSYNC = GetInt(SettingsScreen.SettingsInt.VSync);

		Application.targetFrameRate = VSYNC > 0 ? 1000 : GetInt(SettingsScreen.SettingsInt.FPSLimit) ;

		Debug.Log("Resolution settings will be applied now");

		QualitySettings.vSyncCount = GetInt(SettingsScreen.SettingsInt.VSync);

		GameObject directionalLight = GameObjectUtils.FindByName("Directional light");
		if (directionalLight != null)
		{
			switch (SettingsScreen.GetInt(SettingsScreen.SettingsInt.MapQuality))
			{
				case 0:
					directionalLight.GetComponent<Light>().shadows = LightShadows.None;
					break;
				case 1:
					directionalLight.GetComponent<Light>().shadows = LightShadows.Hard;
					break;
				case 2:
					directionalLight.GetComponent<Light>().shadows = LightShadows.Soft;
					break;
				// Any MapQuality outside 0..2 falls back to hard shadows, like 1.
				default:
					directionalLight.GetComponent<Light>().shadows = LightShadows.Hard;
					break;
			}
		}
	}
}
