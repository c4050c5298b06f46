/*
 * Profile selection screen that lists every profile found on disk, creates, renames or deletes
 * one, and makes the chosen one active. UpdateScreen scans three sources in order: the obsolete
 * single profile file, per-profile folders under the persistent path, and folders under the game
 * directory. It loads each through SaveManager into the PlayerProfile singleton and records it as
 * a display string and in pps at the same index. List clicks raise UI_DYNAMIC_ITEM_CLICK, and
 * ItemSelected turns the clicked string back into an active location and ID through
 * SetProfileFromString. The popup callbacks save and then rescan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TheAwakening;
using HoneyFramework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Profiles : Panel
{
	private TMPro.TextMeshProUGUI tField;

	private const string BREAKER = ":|:";

	/// <summary>
	/// Split(char[]) splits on each character, so "Name:|:PersistentData:|:42" gives seven parts:
	/// Name, two empties, PersistentData, two empties, 42. The code reads indices 0, 3 and 6 and
	/// ignores any other length, including names that contain ':' or '|'.
	/// </summary>
	private char[] BREAKER_ARR = ":|:".ToCharArray();

	private DynamicUIList<string> list;

	private PlayerProfile selectedProfile;

	/// <summary>
	/// Profiles in list order: index i matches the i-th display string, and UpdateScreen relies on
	/// this to find the selected item.
	/// </summary>
	private List<PlayerProfile> pps = new List<PlayerProfile>();

	public override void Start()
	{
		base.Start();
		tField = GameObjectUtils.FindByNameGetComponentInChildren<TextMeshProUGUI>(base.gameObject, "SaveLocation");
		GameObject go = Resources.Load("UI/ListItems/ProfileListItem") as GameObject;
		GameObject target = GameObjectUtils.FindByName(base.gameObject, "ProfilesList");
		list = new DynamicUIList<string>(this, target, go);
		list.UseItemActivationsActions(false);
		// Starts as the current singleton so that the active profile stays selected if the scan
		// finds it.
		selectedProfile = PlayerProfile.GetInstance();
		base.StartCoroutine(UpdateScreen());
		// Clicks on list items arrive through this event rather than through ButtonClick.
		MHEventSystem.RegisterListener(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, new MHEventHandler(ItemSelected), this);
		UpdateLocationInfo(SaveManager.GetActiveLocation());
	}

	private void UpdateLocationInfo(SaveManager.Location location)
	{
		if (location == SaveManager.Location.OldLocation)
		{
			tField.text = Localization.Translate("UI_OBSOLETE");
		}
		else if (location == SaveManager.Location.PersistentData)
		{
			tField.text = Localization.Translate("UI_SYSTEM_PROFILE");
		}
		else if (location == SaveManager.Location.GameDirectory)
		{
			tField.text = Localization.Translate("UI_GAME_FOLDER");
		}
	}

	private IEnumerator UpdateScreen()
	{
		PlayerProfile backup = null;
		List<string> profiles = new List<string>();
		this.pps = new List<PlayerProfile>();
		{
			FileError fe;
			
			// Every scanned file is loaded with -1, and its data is then read back from
			// PlayerProfile.GetInstance().
			fe = SaveManager.LoadProfile(Path.Combine(Application.persistentDataPath, SaveManager.profileSaveName), -1);
			if (fe == FileError.None)
			{
				// The obsolete file yields at most one entry, tagged OldLocation. Its ID is
				// expected to be 0; any other value is only logged.
				profiles.Add(PlayerProfile.GetInstance().name + ":|:" + SaveManager.Location.OldLocation.ToString()
					+ ":|:" + PlayerProfile.GetInstance().ID);
				if (PlayerProfile.GetInstance().ID != 0)
				{
					Debug.LogError("old profile index != 0");
				}
				pps.Add(PlayerProfile.GetInstance());
				if (backup == null)
				{
					backup = PlayerProfile.GetInstance();
				}
				// Yielding after each loaded profile spreads the scan over several frames.
				yield return null;
			}
		}
		string path;
		path = Path.Combine(SaveManager.persistentPath, "Saves");
		// A missing Saves folder is created, and nothing is scanned there on this pass.
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		else
		{
			string[] subdirectoryEntries = Directory.GetDirectories(path);
			for (int i = 0; i < subdirectoryEntries.Length; i++)
			{
				string subdirectory = subdirectoryEntries[i];
				FileError fe;
				fe = SaveManager.LoadProfile(Path.Combine(subdirectory, SaveManager.profileSaveName), -1);
				if (fe == FileError.None)
				{
					PlayerProfile pp = PlayerProfile.GetInstance();
					try
					{
						// The folder name is the ID: the text after the last '/' or '\' must parse
						// as an int, so .../Saves/42 gives 42. On a mismatch the error is logged
						// and the folder's number wins; on a non-numeric name the error is logged
						// and the loaded ID is kept.
						int index = Mathf.Max(subdirectory.LastIndexOf("/"), subdirectory.LastIndexOf("\\"));
						string str = subdirectory.Substring(index + 1);
						int number = Convert.ToInt32(str);
						if (pp.ID != number)
						{
							Debug.LogError("profile ID wrong: " + pp.ID + " vs " + number);
							pp.ID = number;
						}
					}
					catch
					{
						Debug.LogError("cannot convert profile name to integer");
					}
					profiles.Add(PlayerProfile.GetInstance().name + ":|:" + SaveManager.Location.PersistentData.ToString()
						+ ":|:" + PlayerProfile.GetInstance().ID);
					pps.Add(pp);
					if (backup == null)
					{
						backup = PlayerProfile.GetInstance();
					}
					yield return null;
				}
			}
		}
		path = Path.Combine(SaveManager.gameDirPath, "Saves");
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		else
		{
			string[] subdirectoryEntries = Directory.GetDirectories(path);
			for (int i = 0; i < subdirectoryEntries.Length; i++)
			{
				string subdirectory = subdirectoryEntries[i];
				FileError fe;
				fe = SaveManager.LoadProfile(Path.Combine(subdirectory, SaveManager.profileSaveName), -1);
				if (fe == FileError.None)
				{
					PlayerProfile pp = PlayerProfile.GetInstance();
					// A game-directory profile whose ID is already listed is skipped, so on
					// duplicate IDs the earlier source wins; the frame still yields.
					if (pps.Find((PlayerProfile o) => o.ID == pp.ID) == null)
					{
						try
						{
							int index = Mathf.Max(subdirectory.LastIndexOf("/"), subdirectory.LastIndexOf("\\"));
							string str = subdirectory.Substring(index + 1);
							int number = Convert.ToInt32(str);
							if (pp.ID != number)
							{
								Debug.LogError("profile ID wrong: " + pp.ID + " vs " + number);
								pp.ID = number;
							}
						}
						catch
						{
							Debug.LogError("cannot convert profile name to integer");
						}
						profiles.Add(PlayerProfile.GetInstance().name + ":|:" + SaveManager.Location.GameDirectory.ToString()
							+ ":|:" + PlayerProfile.GetInstance().ID);
						pps.Add(pp);
						if (backup == null)
						{
							backup = PlayerProfile.GetInstance();
						}
					}
					yield return null;
				}
			}
		}
		list.Update(profiles, DynamicUIItem.Mode.StringToggleItemTMPro, true, false);
		// If the selected profile was not found, for example after it was deleted, the first
		// listed entry is made active and loaded.
		if (pps.Count > 0 && pps.FindIndex((PlayerProfile o) => o.ID == selectedProfile.ID) == -1)
		{
			SetProfileFromString(profiles[0].Split(BREAKER_ARR));
			SaveManager.LoadProfile();
			selectedProfile = PlayerProfile.GetInstance();
		}
		// One frame passes before the item object is looked up to switch on its toggle.
		yield return null;
		int idx = pps.FindIndex((PlayerProfile o) => o.ID == selectedProfile.ID);
		if (idx > -1)
		{
			// profiles[idx] is valid because profiles and pps are appended together.
			GameObject itemGameObject = list.GetObjectFor(profiles[idx]);
			if (itemGameObject != null)
			{
				itemGameObject.GetComponentInChildren<Toggle>().isOn = true;
			}
		}
		yield break;
	}

	protected override bool ButtonClick(Selectable button)
	{
		base.ButtonClick(button);
		string name = button.name;
		switch (name)
		{
		case "NewProfile":
			// Only the second-button callback is set, so Button2 or Return creates the profile and
			// Button1 or Escape just closes. The storage location can be switched.
			NewProfilePopup.Open("My Profile", null, new NewProfilePopup.ButtonAction(NewProfile), SaveManager.Location.PersistentData, false);
			return true;
		case "RenameProfile":
			if (selectedProfile != null)
			{
				if (string.IsNullOrEmpty(this.selectedProfile.name))
				{
					selectedProfile.name = "CurrentPlayer";
				}
				// Renaming locks the location toggles to the active location; an empty name is
				// replaced first so the input has text.
				NewProfilePopup.Open(selectedProfile.name, null, new NewProfilePopup.ButtonAction(RenameProfile), SaveManager.GetActiveLocation(), true);
			}
			return true;
		case "DeleteProfile":
			// Deletion runs only after Continue is pressed in the confirmation popup.
			GenericPopup.Open("UI_WARNING", "UI_YOU_ARE_ABOUT_TO_DELETE_PROFILE", "UI_CANCEL", null, "UI_CONTINUE", new GenericPopup.ButtonAction(DeleteProfile), string.Empty, null);
			return true;
		case "ButtonSelect":
			SelectAndClose();
			return true;
		default:
			return true;
		}
	}

	private void NewProfile(string name, TheAwakening.SaveManager.Location location)
	{
		PlayerProfile profile = new PlayerProfile(false);
		// The ID is a random float in 0..1 scaled to the int range; GetPath also uses it to place
		// the profile's files.
		profile.ID = (int)(2147483647f * UnityEngine.Random.Range(0f, 1f));
		profile.name = name;
		profile.InitializeData();
		if (!SaveManager.SaveProfile(profile, SaveManager.GetPath(location, profile.ID)))
        {
		    GenericPopup.Open("UI_WARNING", "UI_LOCATION_UNACCESSIBLE", "UI_CLOSE", null, string.Empty, null, string.Empty, null);
        }
		// The list is rescanned whether or not the save succeeded.
		base.StartCoroutine(UpdateScreen());
	}

	private void RenameProfile(string name, TheAwakening.SaveManager.Location location)
	{
		// The new name is set on the instance produced by the parameterless LoadProfile and saved
		// to the location the popup returned.
		SaveManager.LoadProfile();
		PlayerProfile pp = PlayerProfile.GetInstance();
		pp.name = name;
		if (!SaveManager.SaveProfile(pp, SaveManager.GetPath(location, pp.ID)))
        {
		    GenericPopup.Open("UI_WARNING", "UI_LOCATION_INACCESSIBLE", "UI_CLOSE", null, string.Empty, null, string.Empty, null);
		}
		base.StartCoroutine(UpdateScreen());
	}

	private void DeleteProfile()
	{
		// Deletes whatever SaveManager has active, which list selection sets through
		// SetProfileFromString.
		SaveManager.DeleteProfile(SaveManager.GetActiveLocation(), SaveManager.GetActiveProfileID());
		base.StartCoroutine(UpdateScreen());
	}

	private void SelectAndClose()
	{
		// Loads the active profile and refreshes the main menu, if it is open, before closing.
		SaveManager.LoadProfile();
		MainMenu mainMenu = GUIManager.GetIfOpen(GUIManager.Panels.MainMenu) as MainMenu;
		if (mainMenu != null)
		{
			mainMenu.RefreshAfterProfileChange();
		}
		ClosePanel();
	}

	public void ItemSelected(object obj, EventArgs e)
	{
		Component component = obj as Component;
		HoneyEvent<string> honeyEvent = e as HoneyEvent<string>;
		if (honeyEvent != null && component != null)
		{
			// The item string has the format built in UpdateScreen.
			string[] array = honeyEvent.t0.Split(BREAKER_ARR);
			SetProfileFromString(array);
			if (array.Length == 7)
			{
				string profileName = array[0];
				string profileId = array[6];
				// Reloads only when the clicked entry differs from selectedProfile by name or ID,
				// so clicking the selected item again does not reload.
				if (selectedProfile.name != profileName || selectedProfile.ID.ToString() != profileId)
				{
					SaveManager.LoadProfile();
					selectedProfile = PlayerProfile.GetInstance();
				}
			}
		}
	}

	private void SetProfileFromString(string[] data)
	{
		if (data.Length == 7)
		{
			string locationName = data[3];
			string idText = data[6];
			int id = 0;
			// An unparsable ID is logged and falls back to 0.
			try
			{
				id = Convert.ToInt32(idText);
			}
			catch
			{
				id = 0;
				Debug.LogError("Failed to convert to int ID : |" + idText + "| (string between vertical lines)");
			}
			// Location text matching neither GameDirectory nor PersistentData is treated as
			// OldLocation.
			SaveManager.Location location = SaveManager.Location.OldLocation;
			if (SaveManager.Location.GameDirectory.ToString() == locationName)
			{
				location = SaveManager.Location.GameDirectory;
			}
			else if (SaveManager.Location.PersistentData.ToString() == locationName)
			{
				location = SaveManager.Location.PersistentData;
			}
            // Profiles at the obsolete location cannot be deleted from this screen.
            if (location == TheAwakening.SaveManager.Location.OldLocation)
            {
                GetButton("DeleteProfile").interactable = false;
            }
            else
            {
                GetButton("DeleteProfile").interactable = true;
            }
            SaveManager.SetActiveProfile(location, id);
			UpdateLocationInfo(location);
		}
	}
}
