/*
 * Builds the end-of-game summary from three quest outcome codes. Setup only stores the codes, so
 * it must run before UpdateScreen. UpdateScreen clones a text-row prefab into the "Grid" holder
 * and fills each row with translated text. The main quest code picks one of two branches and sets
 * or hides the "ImageWin" picture, and a giant quest row follows in both branches. Pressing
 * "ButtonClose" closes the panel and then uninitializes the running gameplay.
 */
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using TheAwakening;

public class GameSummaryStory : Panel
{
	public enum WinState
	{
		Failed,
		Unfinished,
		Win
	}

	/// <summary>
	/// Outcome codes read by UpdateScreen; they stay 0 until Setup runs, so an early UpdateScreen
	/// shows the failure branch.
	/// </summary>
	private int godQuest;
	private int mainQuest;
	private int giantQuest;

	public GameSummaryStory() : base()
	{
	}

	#region Public Methods

	/// <summary>
	/// Only stores the codes and builds no UI, so call UpdateScreen afterwards to show them.
	/// </summary>
	public void Setup(WinState win, int godQuest, int mainQuest, int giantQuest)
	{
		this.godQuest = godQuest;
		this.mainQuest = mainQuest;
		this.giantQuest = giantQuest;
	}

	/// <summary>
	/// Update UI
	/// </summary>
	public void UpdateScreen(object obj = null)
	{
		// Nothing already under the holder is removed, so each call appends a new set of rows.
		GameObject holder = GameObjectUtils.FindByName(gameObject, "Grid");
		GameObject prefab = Resources.Load("UI/ListItems/EventText2_old") as GameObject;
		Image img = GameObjectUtils.FindByNameGetComponent<Image>(gameObject, "ImageWin");

		// MAIN QUEST (first since it defines success/failure)
		if (mainQuest > 0)
		{
			// The parent's transform can rescale the row when it is reparented, so localScale is
			// reset to one afterwards.
			GameObject go = (GameObject)Instantiate(prefab);
			go.transform.SetParent(holder.transform);
			go.transform.localScale = Vector3.one;
			// Codes 1 to 4 each pick a text and a sprite; any other positive value adds a row with
			// the prefab's own text and leaves the image unchanged.
			switch (mainQuest)
			{
				case 1:
					GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_MAIN_QUEST_WIN_A");
					img.sprite = Resources.Load<Sprite>("UI/EventGraphics/Event081");
					break;
				case 2:
					GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_MAIN_QUEST_WIN_B");
					img.sprite = Resources.Load<Sprite>("UI/EventGraphics/Event084");
					break;
				case 3:
					GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_MAIN_QUEST_WIN_C");
					img.sprite = Resources.Load<Sprite>("UI/EventGraphics/Event082");
					break;
				case 4:
					GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_VICTORY_POPULATION");
					img.sprite = Resources.Load<Sprite>("UI/EventGraphics/Event086");
					break;
			}
			// GOD QUEST
			go = (GameObject)Instantiate(prefab);
			go.transform.SetParent(holder.transform);
			go.transform.localScale = Vector3.one;
			// Only 0, 1 and 2 set text; another code leaves this row with the prefab's default
			// text.
			switch (godQuest)
			{
				case 0: GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_QUEST_FAILED"); break;
				case 1: GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_QUEST_A"); break;
				case 2: GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_QUEST_B"); break;
			}
		}
		else
		{
			// Failure branch: the image is hidden and the failure row is always added. A second
			// row is added only when godQuest is above 0, so mainQuest 0 with godQuest 2 gives two
			// rows before the giant row.
			img.gameObject.SetActive(false);
			GameObject go = (GameObject)Instantiate(prefab);
			go.transform.SetParent(holder.transform);
			go.transform.localScale = Vector3.one;
			GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_FAILED");
			if (godQuest > 0)
			{
				go = (GameObject)Instantiate(prefab);
				go.transform.SetParent(holder.transform);
				go.transform.localScale = Vector3.one;
				GameObjectUtils.FindByNameGetComponent<Text>(go, "Text1").text = Localization.Translate("DES_GOD_FAILED_WITH_GOD_QUEST");
			}
		}

		// GIANT QUEST (not needed for failure or success)
		GameObject item = (GameObject)Instantiate(prefab);
		item.transform.SetParent(holder.transform);
		item.transform.localScale = Vector3.one;
		switch (giantQuest)
		{
			case 0: GameObjectUtils.FindByNameGetComponent<Text>(item, "Text1").text = Localization.Translate("DES_GIANT_QUEST_FAILED"); break;
			case 1: GameObjectUtils.FindByNameGetComponent<Text>(item, "Text1").text = Localization.Translate("DES_GIANT_QUEST_SUCCEED"); break;
		}
	}
	#endregion

	#region Callbacks

	protected override bool ButtonClick(Selectable button)
	{
		// The base handler runs first and its result is returned unchanged; gameplay is
		// uninitialized only after the panel has closed.
		bool ret = base.ButtonClick(button);
		switch (button.name)
		{
			case "ButtonClose":
				ClosePanel();
				Gameplay.GetInstance().UnInitialize(true);
				break;
		}
		return ret;
	}
	#endregion
}
