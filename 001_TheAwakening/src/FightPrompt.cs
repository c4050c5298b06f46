/*
 * Pre-challenge prompt. Setup stores the challenge, both teams, the manager and two scaling
 * numbers, and schedules UpdateScreen through AfterStart. UpdateScreen sets the heading, lists the
 * opponents and shows the challenge's action and special-damage icons. The Begin button passes the
 * same six values to the card minigame panel. The auto-resolve button passes them to an
 * AutoChallenge component added to this panel's GameObject. Either way the prompt then closes.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using HoneyFramework;
using TheAwakening;
using GoogleFu;
using TtALoader;
using System.Linq;

public class FightPrompt : Panel
{

	Challenge challengeType;
	List<CountEntityBase> playerTeam;
	List<CountEntityBase> enemyTeam;
	ChallengeManager challengeManager;
	int scale;
	int challengeSkulls;

	public FightPrompt() : base() {
	}

	public override void Start() {
		base.Start();
	}

	/// <summary>
	/// Screen filling is deferred through AfterStart instead of being done here.
	/// </summary>
	public void Setup(Challenge challengeType, List<CountEntityBase> playerTeam, List<CountEntityBase> enemyTeam, ChallengeManager challengeManager, int scale, int challengeSkulls) {
		this.challengeType = challengeType;
		this.playerTeam = playerTeam;
		this.enemyTeam = enemyTeam;
		this.challengeManager = challengeManager;
		this.scale = scale;
		this.challengeSkulls = challengeSkulls;
		AfterStart(UpdateScreen);
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool processed = base.ButtonClick(button);

		switch (button.name)
		{
			case "ButtonBegin":
				CardMinigame minigame = GUIManager.GetPanelThenClass<CardMinigame>(GUIManager.Panels.CardMinigame, GUIManager.UILayer.LayerScreens);
				minigame.Initialize(this.challengeType, this.playerTeam, this.enemyTeam, this.challengeManager, this.scale, this.challengeSkulls);
				this.ClosePanel();
				break;

			case "ButtonAutoResolve":
				AutoChallenge minigameAuto = this.gameObject.AddComponent<AutoChallenge>();
				minigameAuto.Initialize(this.challengeType, this.playerTeam, this.enemyTeam, this.challengeManager, this.scale, this.challengeSkulls);
				this.ClosePanel();
				break;

			// Unlike the other panels, this one warns only when the base handler did not process
			// the button.
			default:
				if (!processed) {
					Debug.LogWarning("Missing handler for " + button.name);
				}
				break;
		}
		return processed;
	}

	/// <summary>
	/// The unused optional parameter lets this method serve as the AfterStart callback.
	/// </summary>
	public void UpdateScreen(object obj = null) {
		Text t = GameObjectUtils.FindByNameGetComponent<Text>(this.gameObject, "Heading");
		// Challenge types not listed here leave the heading text unchanged.
		switch (this.challengeType.OID) {
			case GoogleFu.Challenges.rowIds.CH_FIGHT:
				t.text = Localization.Translate ("UI_CHALLENGE_FIGHT", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_SOCIAL:
				t.text = Localization.Translate ("UI_CHALLENGE_SOCIAL", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_HEX:
				t.text = Localization.Translate ("UI_CHALLENGE_HEX", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_HUNTING:
				t.text = Localization.Translate ("UI_CHALLENGE_HUNT", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_INTUITION:
				t.text = Localization.Translate ("UI_CHALLENGE_INTUITION", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_PHISICAL:
				t.text = Localization.Translate ("UI_CHALLENGE_PHYSICAL", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_SICKNESS:
				t.text = Localization.Translate ("UI_CHALLENGE_CURE", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_SNEAK:
				t.text = Localization.Translate ("UI_CHALLENGE_SNEAK", t);
				break;
			case GoogleFu.Challenges.rowIds.CH_TACTIC:
				t.text = Localization.Translate ("UI_CHALLENGE_TACTICAL", t);
				break;
		}

		this.PopulateEnemyList();
		this.PopulateSkillList();
	}

	void PopulateEnemyList() {
		GameObject group = GameObjectUtils.FindByName(this.gameObject, "Enemies");
		GameObject prefab = (GameObject) Resources.Load("UI/ListItems/OpponentListItem");
		// With a non-empty enemy team, opponents are grouped by subrace. Otherwise the challenge
		// itself is shown as a single card with a value derived from challengeSkulls.
		if (this.enemyTeam != null && this.enemyTeam.Count > 0) {
			DynamicUIList<CountEntityBase> enemyList = new DynamicUIList<CountEntityBase>(this, group, prefab);
			List<CountEntityBase> enemyListCounted = new List<CountEntityBase>();

			// Entries whose entity is not a Character are dropped before grouping.
			List<CountEntityBase> enemyTypes = this.enemyTeam.FindAll (o => o.entity is Character);
			CountEntityBase.Sort(enemyTypes);

			for (int i = 0; i < enemyTypes.Count; i++) {
				Character tmp = enemyTypes[i].entity.GetAsCharacter ();
				// Only the first character of each subrace, in sorted order, becomes that
				// subrace's entry. Its count is the number of sorted enemies sharing the subrace:
				// for example, three wolves and one bear give two entries, counted 3 and 1.
				if (enemyListCounted.FindIndex (o => o.entity.GetAsCharacter().subrace == tmp.subrace) > -1) {
					continue;
				}
				int count = enemyTypes.FindAll (o => o.entity.GetAsCharacter().subrace == tmp.subrace).Count;
				enemyListCounted.Add(new CountEntityBase (tmp, count));
			}


			if (enemyListCounted.Count > 0) {
				enemyList.Update(enemyListCounted, DynamicUIItem.Mode.CountEntity1LongLiner);
			}


		}
		else {
			DynamicUIList<Multitype<GoogleFu.Challenges.rowIds, int>> enemyList = new DynamicUIList<Multitype<GoogleFu.Challenges.rowIds, int>>(this, group, prefab);

			List<Multitype<GoogleFu.Challenges.rowIds, int>> enemyListCounted = new List<Multitype<GoogleFu.Challenges.rowIds, int>>();

			// challengeSkulls is an int, so percentage is 100 × challengeSkulls. Values of 0 or 1
			// give 2. A value of 2 gives 200 percent and 2 + 100 × 0.01 × 3 = 5.
			int percentage = Mathf.RoundToInt(100 * this.challengeSkulls);
			int skulls = (int) (2 + Mathf.Max(0, percentage - 100) * 0.01f * 3);
			enemyListCounted.Add(new Multitype<GoogleFu.Challenges.rowIds, int> (this.challengeType.OID, skulls));

			if (enemyListCounted.Count > 0) {
				enemyList.Update(enemyListCounted, DynamicUIItem.Mode.MultitypeCardData);
			}
		}
	}

	/// <summary>
	/// Fills the eight action slots from actionTags by Challenge.Action key. It then shows or hides
	/// the four special-damage slots.
	/// </summary>
	void PopulateSkillList() {
		GameObject root = GameObjectUtils.FindByName(this.gameObject, "SkillOffence");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_OFFENSE]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillDefense");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_DEFENSE]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillFirstAction");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_FIRST_ACTION]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillBoostOffence");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_BOOST_OFFENSE]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillBoostDefense");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_BOOST_DEFENSE]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillBoostCounterOffence");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_COUNTER_OFFENSE]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillBoostCounterTactic");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_COUNTER_TACTIC]);
		root = GameObjectUtils.FindByName(this.gameObject, "SkillBoostConfuse");
		this.AttachSkillIcon(root, this.challengeType.actionTags[Challenge.Action.DES_CONFUSE]);


		ChallengeSpecialsRow specials = this.challengeType.challengeSpecialDamages;
		bool none = false;

		// A special whose tag equals this one counts as absent, and its slot is hidden.
		Tag placeholder = Tag.Get(GoogleFu.Tags.rowIds.TAG_DEAD_CHARACTER);

		Tag skill = Tag.Get(specials._blunt);
		root = GameObjectUtils.FindByName(this.gameObject, "Blunt");
		if (skill != placeholder) {
			// Despite its name, none becomes true once at least one special is shown; that hides
			// the NoWeaponsInfo notice.
			none = true;
			this.AttachSkillIcon(root, skill);
		}
		else {
			root.SetActive(false);
		}

		skill = Tag.Get(specials._preceding);
		root = GameObjectUtils.FindByName(this.gameObject, "Point");
		if (skill != placeholder) {
			none = true;
			this.AttachSkillIcon(root, skill);
		}
		else {
			root.SetActive(false);
		}

		skill = Tag.Get(specials._poisoneus);
		root = GameObjectUtils.FindByName(this.gameObject, "Poison");
		if (skill != placeholder) {
			none = true;
			this.AttachSkillIcon(root, skill);
		}
		else {
			root.SetActive(false);
		}

		skill = Tag.Get(specials._leech);
		root = GameObjectUtils.FindByName(this.gameObject, "Leech");
		if (skill != placeholder) {
			none = true;
			this.AttachSkillIcon(root, skill);
		}
		else {
			root.SetActive(false);
		}

		if (none) {
			root = GameObjectUtils.FindByName(this.gameObject, "NoWeaponsInfo");
			root.SetActive(false);
		}
	}

	/// <summary>
	/// Sets the child Icon sprite and adds a new GliphExtras component carrying the tag's
	/// OIDstring. A component is added on every call.
	/// </summary>
	void AttachSkillIcon(GameObject root, Tag skill) {
		Image currentIcon = GameObjectUtils.FindByNameGetComponent<Image>(root, "Icon");
		currentIcon.sprite = skill.GetIcon();
		GliphExtras gliphExtras = root.AddComponent<GliphExtras>();
		gliphExtras.itemIdentifier = skill.OIDstring;
	}
}
