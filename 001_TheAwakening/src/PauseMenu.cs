/*
 * Pause menu panel that resumes play, opens settings or the score screen, saves, loads a manual
 * save or the autosave, or saves and leaves the game. Save and exit hand their work to SaveManager
 * and then run the Waiting coroutine, which keeps the buttons disabled until SaveManager stops
 * reporting busy. ButtonsMode is the one place that sets button availability. It keeps Save and
 * Load disabled while the difficulty's save option is above zero.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TheAwakening;
using HoneyFramework;
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : Panel
{
	public override void Start()
	{
		base.Start();
		ButtonsMode(true);
		Player.GetInstance().GeneralAchievementCheck();
	}

	protected override bool ButtonClick(Selectable button)
	{
		base.ButtonClick(button);
		string name = button.name;
		switch (name)
		{
		case "ButtonResume":
			ClosePanel();
			return true;
		case "ButtonSettings":
			GUIManager.OpenPanel(GUIManager.Panels.SettingsScreen, GUIManager.UILayer.LayerOverlays);
			return true;
		case "ButtonScore":
		{
			ClosePanel();
			// The score screen opens with keep-playing allowed, and AfterStart fills it once its
			// start-up is done.
			GameSummaryStats panelThenClass = GUIManager.GetPanelThenClass<GameSummaryStats>(GUIManager.Panels.GameSummaryStats, GUIManager.UILayer.LayerScreens);
			panelThenClass.AllowKeepPlaying(true);
			panelThenClass.AfterStart(new Panel.DelayedCallWithData(panelThenClass.UpdateScreen), false, null);
			return true;
		}
		case "ButtonSave":
			// Stats are built before saving so they are current when written; the coroutine waits
			// on Busy before showing the confirmation.
			GameSummaryStats.BuildGameStatsData(false);
			SaveManager.SaveOnMainThread(false);
			SaveManager.SaveProfile();
			base.StartCoroutine(Waiting(false));
			return true;
		case "ButtonLoad":
		{
			MemoryStream memoryStream;
			// A stream that comes back together with an error is closed and dropped, so loading
			// proceeds only after an error-free read. An error with no stream neither loads nor
			// logs.
			FileError fileError = SaveManager.LoadTo(out memoryStream, false);
			if (fileError != FileError.None && memoryStream != null)
			{
				memoryStream.Close();
				memoryStream = null;
				Debug.LogError("Loading file error: " + fileError.ToString());
			}
			if (memoryStream != null)
			{
				// Current gameplay is uninitialised before the stream is read, and AutosaveLoading
				// follows the read.
				Gameplay.GetInstance().UnInitialize(false);
				SaveManager.StartReadingBinary(memoryStream);
				Gameplay.GetInstance().AutosaveLoading();
			}
			return true;
		}
		case "ButtonLoadAutosave":
		{
			MemoryStream memoryStream2;
			// Same flow as ButtonLoad, except that LoadTo is called without its second argument.
			FileError fileError2 = SaveManager.LoadTo(out memoryStream2);
			if (fileError2 != FileError.None && memoryStream2 != null)
			{
				memoryStream2.Close();
				memoryStream2 = null;
				Debug.LogError("Loading file error: " + fileError2.ToString());
			}
			if (memoryStream2 != null)
			{
				Gameplay.GetInstance().UnInitialize(false);
				SaveManager.StartReadingBinary(memoryStream2);
				Gameplay.GetInstance().AutosaveLoading();
			}
			return true;
		}
		case "ButtonExit":
			GameSummaryStats.BuildGameStatsData(false);
			// Exit calls Save rather than SaveOnMainThread. After the wait, the save is cleared
			// and gameplay is uninitialised with true.
			SaveManager.Save();
			SaveManager.SaveProfile();
			base.StartCoroutine(Waiting(true));
			return true;
		}
		return true;
	}

	private IEnumerator Waiting(bool exitAfter)
	{
		this.ButtonsMode(false);
		// Polled once per frame; the buttons stay disabled until SaveManager.Busy() returns false.
		while (SaveManager.Busy())
		{
			yield return null;
		}
		this.ButtonsMode(true);
		if (exitAfter)
		{
			SaveManager.ClearSave(true);
			Gameplay.GetInstance().UnInitialize(true);
		}
		else
		{
			GenericPopup.Open("UI_WARNING", "UI_GAME_HAS_BEEN_SAVED", "UI_OK", null, string.Empty, null, string.Empty, null);
		}
		yield break;
	}

	private void ButtonsMode(bool avaliable)
	{
		foreach (KeyValuePair<string, Selectable> keyValuePair in screenButtons)
		{
			if (avaliable)
			{
				// Only Save and Load are locked by this rule; LoadAutosave stays enabled.
				if ((Difficulty.GetDifficultyFor(DifficultyOptions.Saves)) > 0)
				{
					if (keyValuePair.Key == "ButtonSave" || keyValuePair.Key == "ButtonLoad")
					{
						keyValuePair.Value.interactable = false;
						continue;
					}
				}
				keyValuePair.Value.interactable = avaliable;
			}
			else
			{
				keyValuePair.Value.interactable = avaliable;
			}
		}
	}
}
