/*
 * Holds the English interface strings as a single instance that is created lazily. The constructor
 * appends one UI_ENRow per key, in exactly the order of rowNames, so the two collections line up
 * by index. GetGenRow finds a key's position with a linear search and returns the row at that
 * position, or null when the key is absent. The constructor is private, so the table is reached
 * only through Instance.
 */
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed class UI_EN : IGoogleFuDB
	{
		// One key per text, paired by position with the rows the constructor adds.
		public string[] rowNames = new string[] {
			"UI_ACTION",
			"UI_ADVENTURER",
			"UI_ADVENTURE_END",
			"UI_ADVENTURE_PHASE",
			"UI_ADVENTURE_PLAYER_LOSE",
			"UI_ADVENTURE_PLAYER_WIN",
			"UI_ARE_YOU_SURE_QUIT",
			"UI_ARE_YOU_SURE_YOU_WANT_BOOST_ENEMY_BY_RESHUFFLE",
			"UI_ARE_YOU_SURE_YOU_WANT_DISCARD_FOR_RESHUFFLE",
			"UI_ARE_YOU_SURE_YOU_WANT_FREE_RESHUFFLE",
			"UI_CANCEL",
			"UI_CANNOT_SAVE_DEFAULT_MODULE",
			"UI_CHALLENGE_CURE",
			"UI_CHALLENGE_FIGHT",
			"UI_CHALLENGE_HEX",
			"UI_CHALLENGE_HUNT",
			"UI_CHALLENGE_INTUITION",
			"UI_CHALLENGE_PHASE",
			"UI_CHALLENGE_PHYSICAL",
			"UI_CHALLENGE_SNEAK",
			"UI_CHALLENGE_SOCIAL",
			"UI_CHALLENGE_TACTICAL",
			"UI_CHARACTERS_NOT_FIT_FOR_CHALLENGE",
			"UI_CLOSE",
			"UI_COLLECTION",
			"UI_CONCEDE",
			"UI_CONCEDE_DES",
			"UI_CONFIRM",
			"UI_CONTINUE",
			"UI_CRAFTING_SKILL_LEVEL",
			"UI_CURRENTLY_BUILT",
			"UI_CURRENTLY_MET",
			"UI_CURRENTLY_UNLOCKED",
			"UI_CURRENT_POPULATION",
			"UI_DEAL_DAMAGE",
			"UI_DESTROY_ITEM",
			"UI_DESTROY_NOT_ALLOWED",
			"UI_DIFFICULT",
			"UI_DISMANTLE_FROM_GROUP",
			"UI_DISMANTLE_ITEM",
			"UI_DISMANTLE_NOT_ALLOWED",
			"UI_EASY",
			"UI_EQUIP_NOT_ALLOWED",
			"UI_EVENT_ENCOUNTER",
			"UI_EVENT_LOCATION",
			"UI_EXIT",
			"UI_EXPEDITION",
			"UI_EXTRA_ADVANCEMENT_POINTS",
			"UI_FIGHT_PHASE",
			"UI_FILTER_SOURCE",
			"UI_FOCUS_VILLAGERS",
			"UI_FOCUS_WARRIORS",
			"UI_FOCUS_WORKERS",
			"UI_FOOD_VARIETIES",
			"UI_FORFEIT_CHALLENGE",
			"UI_FROM_LIST",
			"UI_GAME_FAILED_TO_SAVE_PROGRESS",
			"UI_GAME_FOLDER",
			"UI_GAME_HAS_BEEN_SAVED",
			"UI_GAME_OVER",
			"UI_GIANTS_QUEST_STEP_0",
			"UI_GODLIKE",
			"UI_GOD_TIER_LOCKED",
			"UI_GRAND_BUILDINGS",
			"UI_HAVE_POPULATION",
			"UI_HELPERS",
			"UI_HIGH",
			"UI_INFO",
			"UI_INVENTORY",
			"UI_LIST",
			"UI_LOADING",
			"UI_LOCATION_INACCESSIBLE",
			"UI_LOCATION_UNACCESSIBLE",
			"UI_LOG_SAVED_AT",
			"UI_LOG_SAVE_FAILED",
			"UI_LORD_OF_THEA",
			"UI_LOSE",
			"UI_LOW",
			"UI_MAIN_QUEST_STEP_0",
			"UI_MANAGE_SUPPLIES",
			"UI_MATERIALS",
			"UI_MAX_COUNT",
			"UI_MIN_COUNT",
			"UI_MODULE_EXISTS",
			"UI_NEW_GAME_WILL_DESTROY_SAVE",
			"UI_NEW_TAG_NAME",
			"UI_NO",
			"UI_NORMAL",
			"UI_NOT_ENOUGH_RES",
			"UI_NOVICE",
			"UI_NO_BUILDING_SLOTS",
			"UI_NO_SMITHY",
			"UI_N_A",
			"UI_OBSOLETE",
			"UI_OFF",
			"UI_OK",
			"UI_OPPONENTS_DEFEATED",
			"UI_OPPONENTS_TURN",
			"UI_OPTIONS_UNAVAILABLE",
			"UI_OTHERS",
			"UI_PLAYERS_TURN",
			"UI_PLEASE_CONFIRM_THIS_IS_RESOLUTION_YOU_WANT",
			"UI_PROCESS",
			"UI_PRODUCE_DROP",
			"UI_PROFILE_LOST_SWITCH_PROFILE_IN_MAIN_MENU",
			"UI_PROPERTIES",
			"UI_QUIT_GAME",
			"UI_RACE",
			"UI_REALISM_BUILDING_FORBID",
			"UI_REBORN",
			"UI_RECORD",
			"UI_REMOVE_PROFILE_AND_SAVE",
			"UI_REQUIREMENT",
			"UI_REQUIRES_UNLOCK",
			"UI_RESEARCHING_DESC",
			"UI_RESEARCHING_RECIPE_DESC",
			"UI_RESEARCHING_RECIPE_REST_DESC",
			"UI_RESEARCHING_REST_DESC",
			"UI_RESEARCH_CONSTRUCTING",
			"UI_RESEARCH_CRAFTING",
			"UI_RESEARCH_GATHERING",
			"UI_RESOURCES_ACQUIRED",
			"UI_RESOURCES_ADDED",
			"UI_RESOURCES_LOST",
			"UI_RESOURCE_FOUND",
			"UI_RESOURCE_NOT_FOUND",
			"UI_RESULT",
			"UI_ROUND",
			"UI_SAVE_VERSION_INVALID",
			"UI_SAVING_ERROR",
			"UI_SPAWN_ON_MAP",
			"UI_SPLIT_STACK",
			"UI_SUMMARY_OF_PREVIOUS_GAME",
			"UI_SURRENDER_CHALLENGE",
			"UI_SYSTEM_PROFILE",
			"UI_TRUE_GOD_OF_THEA",
			"UI_TURN",
			"UI_UNLOCK_RESEARCH",
			"UI_UNPROTECTED_VILLAGE_FALL",
			"UI_USE_DEFAULT_EQUIPMENT",
			"UI_VIEW_GROUP",
			"UI_WARNING",
			"UI_WHAT",
			"UI_WHERE",
			"UI_WIN",
			"UI_XP",
			"UI_YES",
			"UI_YOUR_EXPEDITION_MAY_NEED_FUEL_ARE_YOU_SURE",
			"UI_YOUR_EXPEDITION_SHOULD_HAVE_FOOD_ARE_YOU_SURE",
			"UI_YOU_ARE_ABOUT_TO_DELETE_PROFILE",
			"UI_YOU_ARE_ABOUT_TO_MOVE_ALL_LISTED_ITEMS",
			"UI_YOU_ARE_ABOUT_TO_REMOVE_MODULE",
			"UI_YOU_HAVE_LOST",
			"UI_YOU_HAVE_WON",
			"UI_RESUME",
			"UI_SAVE_GAME",
			"UI_LOAD_GAME",
			"UI_LOAD_AUTOSAVE",
			"UI_SCORE",
			"UI_SETTINGS",
			"UI_KEEP_PLAYING",
			"UI_GAME_SUMMARY",
			"UI_TURN_LIMIT_REACHED",
			"UI_MAIN_QUEST",
			"UI_GIANTS_QUEST",
			"UI_ADVANCEMENT_VICTORY",
			"UI_DIFFICULTY",
			"UI_NEW_GAME",
			"UI_EVENTS_EDITOR",
			"UI_CREDITS",
			"UI_CHANGE_PROFILE",
			"UI_END_TURN",
			"UI_KEEP",
			"UI_RESHUFFLE_FREE",
			"UI_RESHUFFLE_ENEMY",
			"UI_RESHUFFLE_DISCARD",
			"UI_SURRENDER",
			"UI_SKIP",
			"UI_NO_MORE_MOVES",
			"UI_MAIN_QUEST_STEP_1",
			"UI_MAIN_QUEST_STEP_2",
			"UI_MAIN_QUEST_STEP_3",
			"UI_MAIN_QUEST_STEP_4",
			"UI_MAIN_QUEST_STEP_5",
			"UI_MAIN_QUEST_STEP_6",
			"UI_MAIN_QUEST_STEP_7",
			"UI_MAIN_QUEST_STEP_8",
			"UI_GIANTS_QUEST_STEP_1",
			"UI_GIANTS_QUEST_STEP_2",
			"UI_GIANTS_QUEST_STEP_3",
			"UI_GIANTS_QUEST_STEP_4",
			"UI_GIANTS_QUEST_STEP_5",
			"UI_GIANTS_QUEST_STEP_6",
			"UI_GIANTS_QUEST_STEP_7",
			"UI_GIANTS_QUEST_STEP_8",
			"UI_GIANTS_QUEST_STEP_9",
		};

		/// <summary>
		/// Filled only by the constructor. Entry i is the text for rowNames[i], so the 196 rows
		/// must stay in step with the 196 keys.
		/// </summary>
		public List<UI_ENRow> Rows = new List<UI_ENRow>();

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static UI_EN instance;

		/// <summary>
		/// Each Add below is matched to a key purely by position: the first row belongs to
		/// UI_ACTION, index 10 to UI_CANCEL, and so on. Inserting, removing or reordering a line
		/// here without the same change in rowNames shifts every later text onto the wrong key.
		/// </summary>
		private UI_EN()
		{
			Rows.Add(new UI_ENRow("Action"));
			Rows.Add(new UI_ENRow("Adventurer"));
			Rows.Add(new UI_ENRow("Adventure End"));
			Rows.Add(new UI_ENRow("Adventure Phase"));
			// UI_ADVENTURE_PLAYER_LOSE and UI_ADVENTURE_PLAYER_WIN, at indexes 4 and 5, read
			// Defeat and Victory. The shorter words Lose and Win belong to UI_LOSE and UI_WIN
			// further down.
			Rows.Add(new UI_ENRow("Defeat"));
			Rows.Add(new UI_ENRow("Victory"));
			Rows.Add(new UI_ENRow("Are you sure you want to quit?"));
			Rows.Add(new UI_ENRow("Reshuffling now will boost the enemy. Are you sure?"));
			Rows.Add(new UI_ENRow("Reshuffling now will discard cards. Are you sure?"));
			Rows.Add(new UI_ENRow("Do you want to use your free reshuffle?"));
			Rows.Add(new UI_ENRow("Cancel"));
			Rows.Add(new UI_ENRow("The default module cannot be saved."));
			// The UI_CHALLENGE_ rows fill indexes 12 to 21: nine challenge kinds, with Challenge
			// Phase at 17 because the keys are sorted alphabetically.
			Rows.Add(new UI_ENRow("Cure"));
			Rows.Add(new UI_ENRow("Fight"));
			Rows.Add(new UI_ENRow("Hex"));
			Rows.Add(new UI_ENRow("Hunt"));
			Rows.Add(new UI_ENRow("Intuition"));
			Rows.Add(new UI_ENRow("Challenge Phase"));
			Rows.Add(new UI_ENRow("Physical"));
			Rows.Add(new UI_ENRow("Sneak"));
			Rows.Add(new UI_ENRow("Social"));
			Rows.Add(new UI_ENRow("Tactical"));
			Rows.Add(new UI_ENRow("No character is fit for this challenge."));
			Rows.Add(new UI_ENRow("Close"));
			Rows.Add(new UI_ENRow("Collection"));
			Rows.Add(new UI_ENRow("Concede"));
			// The longer text paired with UI_CONCEDE_DES, next to the short UI_CONCEDE label on
			// the line above.
			Rows.Add(new UI_ENRow("Do you want to end this game now?"));
			Rows.Add(new UI_ENRow("Confirm"));
			Rows.Add(new UI_ENRow("Continue"));
			// UI_CRAFTING_SKILL_LEVEL holds a lowercase phrase with no closing stop, as do
			// UI_EVENT_ENCOUNTER and UI_FOOD_VARIETIES, unlike the full-sentence messages.
			Rows.Add(new UI_ENRow("at low crafting skill"));
			Rows.Add(new UI_ENRow("Currently built:"));
			Rows.Add(new UI_ENRow("Currently met:"));
			Rows.Add(new UI_ENRow("Currently unlocked:"));
			Rows.Add(new UI_ENRow("Current population:"));
			Rows.Add(new UI_ENRow("Deal Damage"));
			Rows.Add(new UI_ENRow("Destroy Item"));
			Rows.Add(new UI_ENRow("This item cannot be destroyed."));
			Rows.Add(new UI_ENRow("Difficult"));
			Rows.Add(new UI_ENRow("Dismantle from"));
			Rows.Add(new UI_ENRow("Dismantle Item"));
			Rows.Add(new UI_ENRow("This item cannot be dismantled."));
			Rows.Add(new UI_ENRow("Easy"));
			Rows.Add(new UI_ENRow("This character cannot equip this item."));
			Rows.Add(new UI_ENRow("encountered an event"));
			Rows.Add(new UI_ENRow("The event location is marked on the map."));
			Rows.Add(new UI_ENRow("Exit"));
			Rows.Add(new UI_ENRow("Expedition"));
			Rows.Add(new UI_ENRow("Extra Advancement Points"));
			Rows.Add(new UI_ENRow("Fight Phase"));
			Rows.Add(new UI_ENRow("Filter Source"));
			Rows.Add(new UI_ENRow("Villagers"));
			Rows.Add(new UI_ENRow("Warriors"));
			Rows.Add(new UI_ENRow("Workers"));
			Rows.Add(new UI_ENRow("food varieties"));
			Rows.Add(new UI_ENRow("Do you want to forfeit this challenge?"));
			Rows.Add(new UI_ENRow("From List"));
			Rows.Add(new UI_ENRow("The game failed to save your progress."));
			Rows.Add(new UI_ENRow("Game folder"));
			Rows.Add(new UI_ENRow("The game has been saved."));
			Rows.Add(new UI_ENRow("Game Over"));
			// UI_GIANTS_QUEST_STEP_0 and UI_MAIN_QUEST_STEP_0 further down carry the same sentence
			// as two separate rows, so editing one leaves the other unchanged.
			Rows.Add(new UI_ENRow("The quest has not started yet."));
			Rows.Add(new UI_ENRow("Godlike"));
			Rows.Add(new UI_ENRow("Locked"));
			// Composite-format text with slots {0} and {1}: string.Format with 3 and 500 yields
			// "Build 3 buildings worth at least 500". Formatting it with fewer than two arguments
			// makes string.Format throw FormatException.
			Rows.Add(new UI_ENRow("Build {0} buildings worth at least {1}"));
			// One slot: formatting with 20 gives "Have a population of 20".
			Rows.Add(new UI_ENRow("Have a population of {0}"));
			Rows.Add(new UI_ENRow("Helpers"));
			Rows.Add(new UI_ENRow("High"));
			Rows.Add(new UI_ENRow("Info"));
			Rows.Add(new UI_ENRow("Inventory"));
			Rows.Add(new UI_ENRow("List"));
			Rows.Add(new UI_ENRow("Loading..."));
			// UI_LOCATION_INACCESSIBLE and UI_LOCATION_UNACCESSIBLE are two keys with identical
			// text, each backed by its own row.
			Rows.Add(new UI_ENRow("The save location is inaccessible."));
			Rows.Add(new UI_ENRow("The save location is inaccessible."));
			Rows.Add(new UI_ENRow("Log saved at"));
			Rows.Add(new UI_ENRow("The log could not be saved."));
			Rows.Add(new UI_ENRow("Lord of Thea"));
			Rows.Add(new UI_ENRow("Lose"));
			Rows.Add(new UI_ENRow("Low"));
			Rows.Add(new UI_ENRow("The quest has not started yet."));
			Rows.Add(new UI_ENRow("Manage Supplies"));
			Rows.Add(new UI_ENRow("Materials"));
			Rows.Add(new UI_ENRow("Max Count"));
			Rows.Add(new UI_ENRow("Min Count"));
			Rows.Add(new UI_ENRow("A module with this name already exists."));
			Rows.Add(new UI_ENRow("Starting a new game will overwrite your saved game. Continue?"));
			Rows.Add(new UI_ENRow("New Tag Name"));
			Rows.Add(new UI_ENRow("No"));
			Rows.Add(new UI_ENRow("Normal"));
			Rows.Add(new UI_ENRow("Not enough resources"));
			Rows.Add(new UI_ENRow("Novice"));
			Rows.Add(new UI_ENRow("There are no free building slots."));
			Rows.Add(new UI_ENRow("no smithy"));
			Rows.Add(new UI_ENRow("N/A"));
			Rows.Add(new UI_ENRow("Obsolete location"));
			Rows.Add(new UI_ENRow("Off"));
			Rows.Add(new UI_ENRow("OK"));
			Rows.Add(new UI_ENRow("Opponents defeated:"));
			Rows.Add(new UI_ENRow("Opponent's Turn"));
			Rows.Add(new UI_ENRow("options unavailable"));
			Rows.Add(new UI_ENRow("others"));
			Rows.Add(new UI_ENRow("Your Turn"));
			Rows.Add(new UI_ENRow("Please confirm this is the resolution you want."));
			Rows.Add(new UI_ENRow("Process"));
			Rows.Add(new UI_ENRow("Produce Drop"));
			Rows.Add(new UI_ENRow("The profile was lost. Switch profile in the main menu."));
			Rows.Add(new UI_ENRow("Properties"));
			Rows.Add(new UI_ENRow("Quit Game"));
			Rows.Add(new UI_ENRow("Race"));
			Rows.Add(new UI_ENRow("Realism forbids this building here."));
			Rows.Add(new UI_ENRow("Reborn"));
			Rows.Add(new UI_ENRow("Record"));
			Rows.Add(new UI_ENRow("This will remove the profile and its save. Continue?"));
			Rows.Add(new UI_ENRow("Requirement"));
			Rows.Add(new UI_ENRow("Requires unlock"));
			Rows.Add(new UI_ENRow("Researching"));
			Rows.Add(new UI_ENRow("Researching the recipe"));
			// UI_RESEARCHING_RECIPE_REST_DESC and, on the next line, UI_RESEARCHING_REST_DESC
			// start lowercase and end with a stop, unlike the capitalised rows just above them.
			Rows.Add(new UI_ENRow("lets your people craft it."));
			Rows.Add(new UI_ENRow("lets your people gather it."));
			Rows.Add(new UI_ENRow("Constructing"));
			Rows.Add(new UI_ENRow("Crafting"));
			Rows.Add(new UI_ENRow("Gathering"));
			Rows.Add(new UI_ENRow("Resources acquired"));
			Rows.Add(new UI_ENRow("Resources added"));
			Rows.Add(new UI_ENRow("Resources lost"));
			// {0} takes the count: 4 gives "Resource found at 4 locations."
			Rows.Add(new UI_ENRow("Resource found at {0} locations."));
			Rows.Add(new UI_ENRow("Resource not found nearby."));
			Rows.Add(new UI_ENRow("Result"));
			Rows.Add(new UI_ENRow("Round"));
			Rows.Add(new UI_ENRow("The saved game is from another version and cannot be loaded."));
			Rows.Add(new UI_ENRow("Saving Error"));
			Rows.Add(new UI_ENRow("Spawn on Map"));
			Rows.Add(new UI_ENRow("Split Stack"));
			Rows.Add(new UI_ENRow("Summary of the previous game"));
			Rows.Add(new UI_ENRow("Challenge surrendered"));
			Rows.Add(new UI_ENRow("System profile"));
			Rows.Add(new UI_ENRow("True God of Thea"));
			Rows.Add(new UI_ENRow("Turn"));
			// The percent sign is a literal outside the slot, so formatting with 40 gives "Unlock
			// 40% of research".
			Rows.Add(new UI_ENRow("Unlock {0}% of research"));
			Rows.Add(new UI_ENRow("Your unprotected village has fallen."));
			Rows.Add(new UI_ENRow("Use Default Equipment"));
			Rows.Add(new UI_ENRow("View Group"));
			Rows.Add(new UI_ENRow("Warning"));
			Rows.Add(new UI_ENRow("What"));
			Rows.Add(new UI_ENRow("Where"));
			Rows.Add(new UI_ENRow("Win"));
			Rows.Add(new UI_ENRow("XP"));
			Rows.Add(new UI_ENRow("Yes"));
			Rows.Add(new UI_ENRow("Your expedition may need fuel. Are you sure?"));
			Rows.Add(new UI_ENRow("Your expedition should have food. Are you sure?"));
			Rows.Add(new UI_ENRow("You are about to delete this profile."));
			Rows.Add(new UI_ENRow("You are about to move all listed items."));
			Rows.Add(new UI_ENRow("You are about to remove module"));
			Rows.Add(new UI_ENRow("You have lost!"));
			Rows.Add(new UI_ENRow("You have won!"));
			// From here (index 154) the keys in rowNames no longer follow alphabetical order.
			// Lookup does not depend on order, only on each key and its row sharing an index, so
			// new entries can be appended to both lists together.
			Rows.Add(new UI_ENRow("Resume"));
			Rows.Add(new UI_ENRow("Save Game"));
			Rows.Add(new UI_ENRow("Load Game"));
			Rows.Add(new UI_ENRow("Load Autosave"));
			Rows.Add(new UI_ENRow("Score"));
			Rows.Add(new UI_ENRow("Settings"));
			Rows.Add(new UI_ENRow("Keep Playing"));
			Rows.Add(new UI_ENRow("Game Summary"));
			Rows.Add(new UI_ENRow("The turn limit has been reached."));
			Rows.Add(new UI_ENRow("Main Quest"));
			Rows.Add(new UI_ENRow("Giants Quest"));
			Rows.Add(new UI_ENRow("Advancement Victory"));
			Rows.Add(new UI_ENRow("Difficulty"));
			Rows.Add(new UI_ENRow("New Game"));
			Rows.Add(new UI_ENRow("Events Editor"));
			Rows.Add(new UI_ENRow("Credits"));
			Rows.Add(new UI_ENRow("Change Profile"));
			Rows.Add(new UI_ENRow("End Turn"));
			Rows.Add(new UI_ENRow("Keep"));
			// UI_RESHUFFLE_FREE, at index 173, shows just "Reshuffle". The enemy and discard
			// variants follow at 174 and 175.
			Rows.Add(new UI_ENRow("Reshuffle"));
			Rows.Add(new UI_ENRow("Reshuffle the Enemy's Hand"));
			Rows.Add(new UI_ENRow("Reshuffle with the Discard"));
			Rows.Add(new UI_ENRow("Surrender"));
			Rows.Add(new UI_ENRow("Skip"));
			Rows.Add(new UI_ENRow("No more moves"));
			// The eight main-quest steps occupy indexes 179 to 186 and the nine giants-quest steps
			// 187 to 195. Step 0 of each quest sits in the alphabetical block above.
			Rows.Add(new UI_ENRow("Main quest, step 1"));
			Rows.Add(new UI_ENRow("Main quest, step 2"));
			Rows.Add(new UI_ENRow("Main quest, step 3"));
			Rows.Add(new UI_ENRow("Main quest, step 4"));
			Rows.Add(new UI_ENRow("Main quest, step 5"));
			Rows.Add(new UI_ENRow("Main quest, step 6"));
			Rows.Add(new UI_ENRow("Main quest, step 7"));
			Rows.Add(new UI_ENRow("Main quest, step 8"));
			Rows.Add(new UI_ENRow("Giants quest, step 1"));
			Rows.Add(new UI_ENRow("Giants quest, step 2"));
			Rows.Add(new UI_ENRow("Giants quest, step 3"));
			Rows.Add(new UI_ENRow("Giants quest, step 4"));
			Rows.Add(new UI_ENRow("Giants quest, step 5"));
			Rows.Add(new UI_ENRow("Giants quest, step 6"));
			Rows.Add(new UI_ENRow("Giants quest, step 7"));
			Rows.Add(new UI_ENRow("Giants quest, step 8"));
			// Index 195, the last of the 196 rows. Rows.Count must equal rowNames.Length for every
			// key to resolve.
			Rows.Add(new UI_ENRow("Giants quest, step 9"));
		}


		public static UI_EN Instance
		{
			get
			{
				// Built on first read, so the 196 rows are created once and every later read
				// returns the same object.
				if (instance == null)
				{
					instance = new UI_EN();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Array.IndexOf uses string equality, so matching is exact and case-sensitive, and a
			// miss scans all 196 keys. Example: "UI_CANCEL" is found at 10 and yields the Cancel
			// row, while "ui_cancel" gives -1.
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				// Unknown keys and a null key both end here, so callers must check the result
				// before using it.
				return null;
			}
			// Relies on Rows having an entry at every rowNames index; a key without one would
			// throw ArgumentOutOfRangeException.
			return Rows[index];
		}
	}
}
