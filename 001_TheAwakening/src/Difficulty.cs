/*
 * Drives a difficulty-settings panel whose twelve options are each a switch, stored in PlayerPrefs
 * under the option's enum name. Each switch's choices come from the Difficulties table rows whose
 * category matches that name. Picking a preset rewrites every switch and records the preset in
 * DIFFICULTY_LEVEL, while a manual change marks the level as custom (4). Each chosen row adds its
 * value to a base score multiplier of 50, and in custom mode the total picks a rank name. The
 * static half rebuilds the same settings and names from a dictionary for gameplay code to read.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using TheAwakening;
using HoneyFramework;
using GoogleFu;


public class Difficulty : Panel 
{
	/// <summary>
	/// PlayerPrefs key for the chosen level, where 0 to 3 are the presets in enum order and 4 is
	/// custom.
	/// </summary>
	public static string DIFFICULTY_LEVEL = "DifficultyLevel";
	
	/// <summary>
	/// Each list holds one row index per DifficultyOptions value, in enum order 0 to 11, so every
	/// list must keep exactly twelve entries.
	/// </summary>
	public static Dictionary<DifficultyPresets,List<int> > presets = new Dictionary<DifficultyPresets,List<int>>() {

		{DifficultyPresets.Easy, new List<int>() {1,0,0,0,0,0,0,1,0,0,0,0}},
		{DifficultyPresets.Normal, new List<int>() {1,0,1,1,0,0,0,1,0,0,0,0}},
		{DifficultyPresets.Difficult, new List<int>() {2,2,2,2,1,1,1,2,0,1,0,0}},
		{DifficultyPresets.Godlike, new List<int>() {2,2,2,2,2,2,1,3,0,2,0,0}},

	};
		
	/// <summary>
	/// Holds a switch only for options whose named object exists under this panel.
	/// </summary>
	private Dictionary<DifficultyOptions, MHSwitch> switches = new Dictionary<DifficultyOptions, MHSwitch>();
	/// <summary>
	/// Starts true so that loading saved values in Start does not switch the level to custom.
	/// </summary>
	private bool presetting = true;
	

	public override void Start()
	{
		base.Start();
		
		// Builds one switch per option, restores its saved index and keeps SnailMode hidden until
		// Update reveals it.
		for (int i=0; i<12; i++)
		{
			DifficultyOptions option = (DifficultyOptions)i;
			string name = option.ToString();
			List<string> values = GetOptions(name);
			
			GameObject mhSwitch = GameObjectUtils.FindByName(this.gameObject, name);
			if (mhSwitch == null) continue;
			
			switches[option] = new MHSwitch(mhSwitch, values, ValueChanged);

			if (PlayerPrefs.HasKey(name))
				switches[option].Value = PlayerPrefs.GetInt(name);

			if(name == "SnailMode")
				switches[option].root.SetActive(false);
		}
		
		// Turns on the toggle that matches the saved level and leaves every toggle as it is when
		// no level was saved.
		if (PlayerPrefs.HasKey(DIFFICULTY_LEVEL))
		{
			int diff = PlayerPrefs.GetInt(DIFFICULTY_LEVEL);

			switch(diff)
			{
			
			case 0:
				(GetButton("ButtonEasy") as Toggle).isOn = true;
				break;
			
			case 1:
				(GetButton("ButtonNormal") as Toggle).isOn = true;
				break;
			
			case 2:
				(GetButton("ButtonDifficult") as Toggle).isOn = true;
				break;
			
			case 3:
				(GetButton("ButtonGodlike") as Toggle).isOn = true;
				break;
				
			case 4:
				(GetButton("ButtonCustom") as Toggle).isOn = true;
				break;
			
			}
		}
		
		// Cleared only after all restoring is done, so later switch changes count as custom edits.
		presetting = false;
		UpdateScreen();
	}

	public void Update()
	{
		//Secret!
		if(Input.GetKey(KeyCode.M) && Input.GetKey(KeyCode.L) && Input.GetKey(KeyCode.I)){
			switches[DifficultyOptions.SnailMode].root.SetActive(true);
		}
	}
	
	protected override bool ButtonClick(Selectable button)
	{
		base.ButtonClick(button);

		switch(button.name)
		{
		
		case "ButtonConfirm":
			this.ClosePanel();
			break;
			
		case "ButtonEasy":
			// Toggle events can also arrive when a toggle turns off, so a preset is applied only
			// when its toggle turns on.
			if ((button as Toggle).isOn)
				UsePreset(DifficultyPresets.Easy);
			break;
			
		case "ButtonNormal":
			if ((button as Toggle).isOn)
				UsePreset(DifficultyPresets.Normal);
			break;
			
		case "ButtonDifficult":
			if ((button as Toggle).isOn)
				UsePreset(DifficultyPresets.Difficult);
			break;
			
		case "ButtonGodlike":
			if ((button as Toggle).isOn)
				UsePreset(DifficultyPresets.Godlike);
			break;
		
		// Choosing custom changes nothing and keeps the current switch values.
		case "ButtonCustom":
			break;
		
		}

		return (true);
	}
	
	private void UpdateScreen()
	{
		Text text = null;

		for (int i=0; i<12; i++)
		{
			DifficultyOptions option = (DifficultyOptions)i;
			string name = option.ToString();
			// Shows each switch's percentage from the row its current index selects and leaves the
			// label alone when the index is out of range.
			DifficultiesRow diff = GetRowFor(name, switches[option].Value);
			
			if (diff != null)
			{
				GameObject root = switches[option].GetRoot();
				text = GameObjectUtils.FindByNameGetComponent<Text>(root, "Score");
				if (text != null) text.text = diff._value + "%";
			}
		}
		
		int multiplier = GetScoreMultiplier();
		
		text = GameObjectUtils.FindByNameGetComponent<Text>(this.gameObject, "FinalMultiplier");
		if (text != null) text.text = multiplier + "%";
		
		text = GameObjectUtils.FindByNameGetComponent<Text>(this.gameObject, "DiffName");
		if (text != null) text.text = Localization.Translate(GetScoreMultiplayerName());
	}
	
	/// <summary>
	/// Reads the saved level instead of the live switches, so it gives the same result from any
	/// scene.
	/// </summary>
	public static string GetScoreMultiplayerName()
	{
		if (PlayerPrefs.HasKey(DIFFICULTY_LEVEL))
		{
			int diff = PlayerPrefs.GetInt(DIFFICULTY_LEVEL);
			
			switch(diff)
			{
			
			case 0:
				return "UI_EASY";
				
			case 1:
				return "UI_NORMAL";
			
			case 2:
				return "UI_DIFFICULT";
			
			case 3:
				return "UI_GODLIKE";

			case 4:
				int multiplier = GetScoreMultiplier();

				// Thresholds give NOVICE below 100, ADVENTURER for 100 to 149, REBORN for 150 to
				// 199, LORD_OF_THEA for 200 to 299 and TRUE_GOD above that, so 150 gives
				// UI_REBORN.
				if (multiplier < 100)
					return "UI_NOVICE";
				else if (multiplier < 150)
					return "UI_ADVENTURER";
				else if (multiplier < 200)
					return "UI_REBORN";
				else if (multiplier < 300)
					return "UI_LORD_OF_THEA";
				else
					return "UI_TRUE_GOD_OF_THEA";
			
			default:
				break;
			}
		}
		
		// A missing key or an unknown level falls back to the normal name.
		return "UI_NORMAL";
	}
	
	public static int GetScoreMultiplier()
	{
		// Base of 50 plus each saved option's row value, so two options worth 20 and 30 with the
		// rest worth 0 give 100.
		int result = 50;

		for (int i=0; i<12; i++)
		{
			DifficultyOptions option = (DifficultyOptions)i;
			string name = option.ToString();
			
			if (PlayerPrefs.HasKey(name))
			{
				DifficultiesRow diff = GetRowFor(name, PlayerPrefs.GetInt(name));
				if (diff != null) result += diff._value;
			}
		}

		return result;
	}
	
	public void UsePreset(DifficultyPresets preset)
	{
		// Keeps ValueChanged from marking the level custom while the preset's values are written.
		presetting = true;
		List<int> newValues = presets[preset];
		
		for (int i=0; i<12; i++)
		{
			DifficultyOptions option = (DifficultyOptions)i;
			switches[option].Value = newValues[i];
		}
		
		// Written after the loop, so the preset's number is what remains saved.
		PlayerPrefs.SetInt(DIFFICULTY_LEVEL, (int)preset);
		PlayerPrefs.Save();
		presetting = false;
		UpdateScreen();
	}
	
	/// <summary>
	/// Saves every change under the switch's name and, outside a preset, marks the level custom,
	/// turns on the custom toggle and refreshes the labels.
	/// </summary>
	private void ValueChanged(MHSwitch source, int value)
	{
		PlayerPrefs.SetInt(source.GetName(), value);
		PlayerPrefs.Save();
		
		if (!presetting)
		{
			PlayerPrefs.SetInt(DIFFICULTY_LEVEL, 4);
			PlayerPrefs.Save();
			
			Toggle toggle = GetButton("ButtonCustom") as Toggle;
			
			if (toggle != null)
			{
				toggle.isOn = true;
				UpdateScreen();
			}
		}
	}
	
	/// <summary>
	/// Returns row names in table order, so a switch index is a position within its category's
	/// rows.
	/// </summary>
	public static List<string> GetOptions(string switchName)
	{
		List<DifficultiesRow> options = Difficulties.Instance.Rows.FindAll(o => o._category == switchName);
		List<string> names = new List<string>();
		options.ForEach(o => {names.Add(o._name);});

		return names;
	}
	
	/// <summary>
	/// Returns null for a negative index or one past the category's row count, and callers then
	/// skip that option.
	/// </summary>
	private static DifficultiesRow GetRowFor(string name, int index)
	{
		List<DifficultiesRow> options = Difficulties.Instance.Rows.FindAll(o => o._category == name);
		
		if ((index < 0) || (options.Count <= index))
		{
			return null;
		}
		
		return options[index];
	}
	
	
	
	
	
	
	
	
	
	//////////////////////////////////
	////    STATIC METHODS   /////////
	//////////////////////////////////
	
	
	public static Dictionary<string, int> CreateDifficulty(DifficultyPresets preset)
	{
		Dictionary<string, int> diff = new Dictionary<string, int>();
		
		for (int i=0; i<12; i++)
		{
			DifficultyOptions option = (DifficultyOptions)i;
			string name = option.ToString();
			// MAX stands for custom, so values come from PlayerPrefs and any missing option falls
			// back to its Easy value.
			if (preset != DifficultyPresets.MAX)
				diff[name] = Difficulty.presets[preset][i];
			else
			{
				if (PlayerPrefs.HasKey(name))
					diff[name] = PlayerPrefs.GetInt(name);
				else
				{
					Debug.LogError("data for " + name + " not found. Easy diff. preset used instead");
					diff[name] = Difficulty.presets[DifficultyPresets.Easy][i];
				}
			}
		}
		
		return diff;
	}
	
	/// <summary>
	/// Returns 0 whenever data is missing, but stays silent when settings are absent and a
	/// generator is present.
	/// </summary>
	public static int GetDifficultyFor(DifficultyOptions option)
	{
		if (Gameplay.GetInstance() == null)
		{
			Debug.LogError("No Gameplay data found!");
			return 0;
		}

		if (Gameplay.GetInstance().difficultySettings == null)
		{
			if (Gameplay.GetInstance().myGenerator)
				return 0;
			
			Debug.LogError("No difficulty data found!");
			return 0;
		}

		Dictionary<string,int> data = Gameplay.GetInstance().difficultySettings;

		if (!data.ContainsKey(option.ToString()))
		{
			Debug.LogError("Variable non existent in dictionary! " + option);
			// Stores 0 under the missing key, so the error is logged only once per option.
			data[option.ToString()] = 0;
			return 0;
		}
		
		return data[option.ToString()];
	}
	
	
	/// <summary>
	/// The level comes from Gameplay rather than the dictionary, which matters only in custom mode,
	/// where its score picks the rank with the same thresholds as GetScoreMultiplierName.
	/// </summary>
	public static string ProduceNameFrom(Dictionary<string, int> data)
	{
		int diff = Gameplay.GetInstance().difficulty;

		switch(diff)
		{
		
		case 0:
			return "UI_EASY";
			
		case 1:
			return "UI_NORMAL";
		
		case 2:
			return "UI_DIFFICULT";
		
		case 3:
			return "UI_GODLIKE";

		case 4:
			int multiplier = ProduceScoreMultiplierFrom(data);

			if (multiplier < 100)
				return "UI_NOVICE";
			else if (multiplier < 150)
				return "UI_ADVENTURER";
			else if (multiplier < 200)
				return "UI_REBORN";
			else if (multiplier < 300)
				return "UI_LORD_OF_THEA";
			else
				return "UI_TRUE_GOD_OF_THEA";
		
		default:
			break;
		}
		
		return "UI_NORMAL";
	}
	
	/// <summary>
	/// Same sum as GetScoreMultiplier, a base of 50 plus matching row values, but it reads the
	/// given dictionary instead of PlayerPrefs.
	/// </summary>
	public static int ProduceScoreMultiplierFrom(Dictionary<string, int> data)
	{
		int result = 50;
		
		for (int i=0; i<12; i++)
		{
			DifficultyOptions option = (DifficultyOptions)i;
			string name = option.ToString();
			
			if (data.ContainsKey(name))
			{
				DifficultiesRow diff = GetRowFor(name, data[name]);
				if (diff != null) result += diff._value;
			}
		}
		
		return result;
	}
}
