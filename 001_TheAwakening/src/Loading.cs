/*
 * Drives a loading screen that turns world-generation progress events into a percentage counter
 * and fades in a day image as the counter grows. Start subscribes LoadingProgress to one event
 * name per WorldGenerationEvents value. Each event replaces its stage's stored value and
 * recomputes the weighted sum. Update then moves the shown value toward that sum until it reaches
 * 100 and the panel closes. StartLoadingGame initializes the game, opens the HUD and opens the
 * loading panel for the selected god.
 */
using System;
using System.Collections.Generic;
using TheAwakening;
using UnityEngine;
using HoneyFramework;
using static HoneyFramework.World;

using UnityEngine.UI;

public class Loading : Panel 
{
	private float progressSum;
	/// <summary>
	/// Latest value reported per generation stage; the stage's integer value is also its weight in
	/// progressSum.
	/// </summary>
	private Dictionary<HoneyFramework.World.WorldGenerationEvents, float> progress = new Dictionary<HoneyFramework.World.WorldGenerationEvents, float>();
	private Image dayGraphic;
	private Text textProgress;
	
	public override void Start()
	{
		base.Start();
		System.Array enumValues = System.Enum.GetValues(typeof(WorldGenerationEvents));
		foreach(WorldGenerationEvents value in enumValues)
			MHEventSystem.RegisterListener(value.ToString(), LoadingProgress, this);

		textProgress = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "LoadingProgress");		
		dayGraphic = GameObjectUtils.FindByNameGetComponent<Image>(gameObject, "Day");
	}
	
	public void LoadingProgress(System.Object o, System.EventArgs e)
	{
		FloatDataEvent event_ = e as FloatDataEvent;
		// The stage arrives as the event's obj, cast to int and then to the enum.
		WorldGenerationEvents eventEnum = (WorldGenerationEvents) (int) event_.obj;
		progress[eventEnum] = event_.value;
		progressSum = 0f;
		// Each stage adds its enum value times its reported value, e.g. stages 10 at 0.5 and 20 at
		// 1 give 5 + 20 = 25.
		foreach(var p in progress)
			progressSum += (int) p.Key * p.Value;
			
		//crude start before load of cubes 
		if (progressSum > 15f)
		{
			// This runs on every progress event once the sum is above 15, not only the first time.
			MHMixer.ContinueLoadPostMenu();
		}
	}
	
	public void Update()
	{
		float floatingTarget = progressSum + 0.004f;
		Color c = dayGraphic.color;
		// The image alpha holds the shown percentage divided by 100, so the counter rises by at
		// most 1 per frame toward the target, e.g. alpha 0.42 with target 60 shows 43 and stores
		// alpha 0.43.
		float nextTextInt = Mathf.Min( (c.a * 100) + 1, floatingTarget);
		textProgress.text = ((int)nextTextInt) + "%";
		c.a = (float)nextTextInt * 0.01f;
		dayGraphic.color = c;
	
		// The shown value never exceeds floatingTarget, so the panel closes only once the sum
		// itself is close enough to 100.
		if (nextTextInt >= 100)
			ClosePanel();
	}
	
	protected override bool ButtonClick(Selectable button)
	{
		bool af = base.ButtonClick(button);
		return af;
	}


	public static void StartLoadingGame()
	{
		Gameplay.GetInstance().InitializeGame();
		
		GUIManager.OpenPanel(GUIManager.Panels.HUD, GUIManager.UILayer.LayerHUD);
		// A god with no matching case gets the HUD but no loading panel.
		switch(Player.GetInstance().selectedGod.Get().OID)
		{
			case GoogleFu.Tags.rowIds.TAG_BOG_HOROS: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Horos, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_LADA: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Lada, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_MOKOSH: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Mokosh, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_MORENA: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Morena, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_PERUN: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Perun, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_SVAROG: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Svarog, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_VELES: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Veles, GUIManager.UILayer.LayerOverlays);
				break;
			case GoogleFu.Tags.rowIds.TAG_BOG_ZORYA: 
				GUIManager.OpenPanel(GUIManager.Panels.Loading_Zorya, GUIManager.UILayer.LayerOverlays);
				break;
		}			
	}
}
