/*
 * Loads translated adventure text from a per-language file in streaming assets and writes it over
 * the event phase texts and answer choices of a MasterObject's dialogues. The file is cut into
 * adventures, phases, an index and body per phase, and story text plus answers, using the marker
 * constants below. Adventures are matched to dialogues by position. Phases are matched by their
 * index in the adventure's phase list. CheckDataLive parses the file first, so nothing is
 * overwritten when the counts disagree.
 */
using DialoguerEditor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static TheAwakening.Localization;
using UnityEngine;

public partial class LocalizationLoader
{
	private const string ADVENTURE = "<ADVENTURE>ID:";

	private const string ADVENTURE_NAME = "NAME:";

	private const string PHASE = "<PHASE>ID: ";

	private const string STORY = "<STORY>";

	private const string ANSWER = "<ANS>";

	private const char ENTER = '\r';

	private const char NEW_LINE = '\n';

	private static string[] S_ADVENTURE = new string[]
	{
		"<ADVENTURE>ID:"
	};

	private static string[] S_PHASE = new string[]
	{
		"<PHASE>ID: "
	};

	private static string[] S_STORY = new string[]
	{
		"<STORY>"
	};

	private static string[] S_ANSWER = new string[]
	{
		"<ANS>"
	};

	private static string oldEntry;

	private static string newEntry;

	/// <summary>
	/// Returns false when an adventure's parsed phase count differs from its number of event
	/// phases, or when a phase's answers are missing or differ in count from its choices. It keeps
	/// checking later adventures so that every mismatch is logged. A file with fewer adventures
	/// than dialogues ends the check without failing it.
	/// </summary>
	public static bool CheckDataLive(MasterObject mo, string data)
	{
		string[] array = data.Split(LocalizationLoader.S_ADVENTURE, StringSplitOptions.RemoveEmptyEntries);
		bool result = true;
		for (int i = 0; i < mo.dialogues.Count; i++)
		{
			AdventureObject adventureObject = mo.dialogues[i];
			if (array.Length <= i)
			{
				Debug.Log(string.Concat(new object[]
				{
					"Adventure phases count is longer than ",
					i,
					" (",
					mo.dialogues.Count,
					"vs",
					array.Length,
					")"
				}));
				break;
			}
			string s = array[i];
			s = LocalizationLoader.Trim(s);
			List<PhaseData> phases = LocalizationLoader.GetPhases(s);
			int eventPhaseCount = adventureObject.phases.FindAll((PhaseObject o) => o.type == DialogueEditorPhaseTypes.EventPhase).Count;
			if (phases.Count != eventPhaseCount)
			{
				Debug.Log(string.Concat(new object[]
				{
					"Adventure phases are incompatible for Adv: ",
					i,
					" (",
					phases.Count,
					"vs",
					eventPhaseCount,
					")"
				}));
				result = false;
			}
			else
			{
				for (int j = 0; j < adventureObject.phases.Count; j++)
				{
					PhaseObject phaseObject = adventureObject.phases[j];
					if (phaseObject.type == DialogueEditorPhaseTypes.EventPhase)
					{
						// PhaseData is a struct, so an index absent from the file yields a default
						// value with null answers, which the next check catches.
						PhaseData phaseData = phases.Find((PhaseData o) => o.id == j);
						if (phaseData.answers == null || phaseData.answers.Count != phaseObject.choices.Count)
						{
							Debug.Log("Adventure phase have different number of answers! Adv: " + i + " Phase " + j);
							result = false;
							break;
						}
					}
				}
			}
		}
		return result;
	}

	public static void LoadFromFileLive(MasterObject mo)
	{
		// The language comes from the stored integer preference. DATA_LOC loads no file and leaves
		// the dialogues as they are.
		LNG language = (LNG)PlayerPrefs.GetInt("SelectedLanguage");
		string text = language.ToString() + ".txt";
		if (language == LNG.DATA_LOC)
		{
			return;
		}
		// With a module name, the file name is the module name, an underscore, the language name
		// and ".txt". Without one, it is the language name and ".txt".
		if (!string.IsNullOrEmpty(mo.moduleName))
		{
			text = mo.moduleName + "_" + text;
		}
		else
		{
			Debug.Log("Story File Loading loading: " + language.ToString());
		}
		string path = Path.Combine(Application.streamingAssetsPath, text);
		try
		{
			using (TextReader textReader = File.OpenText(path))
			{
				string data = textReader.ReadToEnd();
				data = LocalizationLoader.Trim(data);
				if (!LocalizationLoader.CheckDataLive(mo, data))
				{
					Debug.Log("Loading Stopped");
					return;
				}
				string[] array = data.Split(LocalizationLoader.S_ADVENTURE, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < mo.dialogues.Count; i++)
				{
					AdventureObject adventureObject = mo.dialogues[i];
					if (array.Length <= i)
					{
						break;
					}
					string s = array[i];
					List<PhaseData> phases = LocalizationLoader.GetPhases(s);
					for (int j = 0; j < adventureObject.phases.Count; j++)
					{
						PhaseObject phaseObject = adventureObject.phases[j];
						if (phaseObject.type == DialogueEditorPhaseTypes.EventPhase)
						{
							PhaseData phaseData = phases.Find((PhaseData o) => o.id == j);
							phaseObject.text = phaseData.text;
							for (int k = 0; k < phaseObject.choices.Count; k++)
							{
								// Indexing by k relies on CheckDataLive having matched each answer
								// count to its choice count.
								phaseObject.choices[k] = phaseData.answers[k];
							}
						}
					}
				}
			}
			Debug.Log("Story File Loading successful!");
		}
		catch
		{
			// Any exception, such as a missing file, is only logged. Phases assigned before the
			// exception stay changed.
			Debug.Log("Story File Loading unsuccessful for " + text);
		}
	}

	private static List<PhaseData> GetPhases(string s)
	{
		s = LocalizationLoader.Trim(s);
		string[] array = s.Split(LocalizationLoader.S_PHASE, StringSplitOptions.RemoveEmptyEntries);
		List<PhaseData> list = new List<PhaseData>();
		// The piece before the first phase marker, such as the adventure id and name, is skipped
		// by starting at 1.
		for (int i = 1; i < array.Length; i++)
		{
			string s2 = array[i];
			PhaseData data = default(PhaseData);
			string s3 = LocalizationLoader.Trim(s2);
			string[] array2 = s3.Split(LocalizationLoader.S_STORY, StringSplitOptions.RemoveEmptyEntries);
			// Each break in this loop stops parsing and returns only the phases read so far, a
			// shorter list than the file holds.
			if (array2.Length != 2)
			{
				Debug.Log("Phase is missing either index or story! \n" + s2);
				break;
			}
			try
			{
				int id = Convert.ToInt32(array2[0]);
				data.id = id;
			}
			catch
			{
				Debug.Log("Phase have unreadable index!" + array2[0]);
				break;
			}
			string s4 = LocalizationLoader.Trim(array2[1]);
			string[] array3 = s4.Split(LocalizationLoader.S_ANSWER, StringSplitOptions.RemoveEmptyEntries);
			// At least a story and one answer are needed. With "text<ANS>yes<ANS>no", the story is
			// "text" and the answers are "yes" and "no".
			if (array3.Length < 2)
			{
				Debug.Log("Phase is missing story or answers! \n" + array2[1]);
				break;
			}
			data.text = LocalizationLoader.ClearEnters(LocalizationLoader.Trim(array3[0]));
			data.answers = new List<string>();
			for (int j = 1; j < array3.Length; j++)
			{
				data.answers.Add(LocalizationLoader.ClearEnters(LocalizationLoader.Trim(array3[j])));
			}
			list.Add(data);
		}
		return list;
	}

	private static string Trim(string s)
	{
		return s.Trim();
	}

	/// <summary>
	/// Shrinks every run of three or more CRLF pairs to two by replacing until the length stops
	/// changing. Four pairs become three after the first pass and two after the second; the third
	/// pass finds nothing and the loop ends.
	/// </summary>
	private static string ClearEnters(string s)
	{
		if (string.IsNullOrEmpty(LocalizationLoader.oldEntry))
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append('\r');
			stringBuilder.Append('\n');
			stringBuilder.Append('\r');
			stringBuilder.Append('\n');
			LocalizationLoader.newEntry = stringBuilder.ToString();
			stringBuilder.Append('\r');
			stringBuilder.Append('\n');
			LocalizationLoader.oldEntry = stringBuilder.ToString();
		}
		while (true)
		{
			string text = s.Replace(LocalizationLoader.oldEntry, LocalizationLoader.newEntry);
			if (text.Length == s.Length)
			{
				break;
			}
			s = text;
		}
		return s;
	}
}
