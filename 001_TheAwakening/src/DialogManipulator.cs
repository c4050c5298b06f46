/*
 * Saves the editor's dialogue data to a tagged text file and checks a text file's layout against
 * that data. It also loads story and answer text back into the editor objects, matched by
 * position. For each adventure it writes an adventure header line. Each event phase then gets a
 * phase id line, a story line and one answer line per choice. Reading splits the text into
 * adventures, then into phases (GetPhases), then into story and answers. Loading runs a check
 * first and only overwrites text in place, so phase and choice counts in the editor must match the
 * file.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

public class DialogManipulator
{
	const string ADVENTURE = "<ADVENTURE>ID:";
	const string ADVENTURE_NAME = "NAME:";
	const string PHASE = "<PHASE>ID: ";
	const string STORY = "<STORY>";
	const string ANSWER = "<ANS>";

	/// <summary>
	/// string.Split with string separators takes a string array, so each marker is wrapped in a
	/// one-element array.
	/// </summary>
	static string[] S_ADVENTURE = new string[]{ ADVENTURE };
	static string[] S_PHASE = new string[]{ PHASE };
	static string[] S_STORY = new string[]{ STORY };
	static string[] S_ANSWER = new string[]{ ANSWER };
	// SAVING
	public static void WriteToFile(DialoguerEditor.MasterObject mo)
	{
		string filePath = FilePathStory (mo);
		Debug.Log ("Story File witting");
		// File.CreateText replaces any existing file at this path.
		using (TextWriter tw = File.CreateText(filePath))
		{
			for(int i=0;i<mo.dialogues.Count;i++)
			{
				DialoguerEditor.AdventureObject AO = mo.dialogues[i];
				tw.WriteLine(string.Empty);
				// For example, adventure 2 named Cave gives "<ADVENTURE>ID:2 NAME:Cave"; the
				// reader never parses this number and matches adventures by their order in the
				// file.
				tw.WriteLine(ADVENTURE+i +" NAME:"+AO.name);
				
				for(int p=0;p<AO.phases.Count;p++)
				{
					DialoguerEditor.PhaseObject pObject = AO.phases[p];
					
					// Only event phases are written, but p is the index in the full phase list, so
					// ids can skip numbers: phases [event, other, event] are written with ids 0
					// and 2.
					if(pObject.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase)
					{
						tw.WriteLine(string.Empty);
						tw.WriteLine(PHASE + p);
						tw.WriteLine(STORY + pObject.text);
						
						for(int a=0;a<pObject.choices.Count;a++)
						{
							// Story or answer text containing one of the marker strings would be
							// cut at that marker when read back.
							tw.WriteLine(ANSWER + pObject.choices[a]);
						}
					}
					
				}
			}
		}
		Debug.Log ("Story File Complete");
	}

	// SAVING VO IDS ONLY
	public static void WriteToVOFile(DialoguerEditor.MasterObject mo)
	{
		string filePath = FilePathStoryVO (mo);
		Debug.Log ("Story File witting");
		using (TextWriter tw = File.CreateText(filePath))
		{
			for(int i=0;i<mo.dialogues.Count;i++)
			{
				DialoguerEditor.AdventureObject AO = mo.dialogues[i];
				
				for(int p=0;p<AO.phases.Count;p++)
				{
					DialoguerEditor.PhaseObject pObject = AO.phases[p];
					
					if(pObject.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase)
					{
						tw.WriteLine(string.Empty);
						// The VO name joins adventure and phase index, e.g. adventure 1, phase 3
						// gives VONAME='1_3'; answers are not written to this file.
						tw.WriteLine("VONAME='" + i + "_" + p + "'");
						tw.WriteLine(STORY + pObject.text);
					}
					
				}
			}
		}
		Debug.Log ("Story File Complete");
	}

	public static bool CheckData(DialoguerEditor.MasterObject mo)
	{
		string filePath = FilePathStory (mo);
		Debug.Log ("Story File Checking");
		if (File.Exists (filePath)) {
			using (TextReader tw = File.OpenText(filePath))
			{
				string s=tw.ReadToEnd();
				s=Trim(s);
				// The whole text was trimmed, so the empty piece before the first marker is
				// dropped and adv[i] lines up with mo.dialogues[i] by position.
				string[] adv = s.Split (S_ADVENTURE, StringSplitOptions.RemoveEmptyEntries);
				if (adv.Length != mo.dialogues.Count) {
						Debug.Log ("Adventures are incompatible. TXT:"+adv.Length+" EDITOR:"+mo.dialogues.Count);
					return false;
				}
				for (int i=0; i<mo.dialogues.Count; i++) {
					DialoguerEditor.AdventureObject AO = mo.dialogues [i];
					string advStr = adv [i];
					advStr = Trim (advStr);
					// Each adventure chunk still begins with its "i NAME:..." header, which
					// GetPhases skips as its first piece.
					List<PhaseDataInfo> list = GetPhases (advStr);
					int countP = AO.phases.FindAll (o => o.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase).Count;
					if (list.Count != countP) {
							Debug.Log ("Adventure phases are incompatible for adventure" + i + " (" + list.Count + "vs" + countP + ")");
						return false;
					}
					for (int p=0; p<AO.phases.Count; p++) {
						DialoguerEditor.PhaseObject pObject = AO.phases [p];
						
						if (pObject.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase) {
							// Phases are matched by the written id, which is the editor phase
							// index p, not by their order in the file.
							PhaseDataInfo data = list.Find (o => (o.id == p));
							// Answer counts must match exactly, because loading copies answers
							// into the choices list index by index.
							if (data.answers == null || data.answers.Count != pObject.choices.Count) {
									Debug.Log ("Adventure phase have different number of answers! Adv:" + i + " Phase" + p);
								return false;
							}
						}
					}
				}
			}
			Debug.Log ("Story File Check: complete and successful!");
			return true;
		}
		// A missing file fails the check without a log message.
		return false;
	}

	public static bool CheckDataLive(DialoguerEditor.MasterObject mo, string data)
	{
		// The caller has already trimmed data, so adv[i] again lines up with adventure i.
		string[] adv = data.Split (S_ADVENTURE, StringSplitOptions.RemoveEmptyEntries);
		for (int i=0; i<mo.dialogues.Count; i++) {
			DialoguerEditor.AdventureObject AO = mo.dialogues [i];
			string advStr = adv [i];
			advStr = Trim (advStr);
			List<PhaseDataInfo> list = GetPhases (advStr);
			int countP = AO.phases.FindAll (o => o.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase).Count;
			if (list.Count != countP) {
					Debug.Log ("Adventure phases are incompatible for adventure" + i + " (" + list.Count + "vs" + countP + ")");
				return false;
			}
			for (int p=0; p<AO.phases.Count; p++) {
				DialoguerEditor.PhaseObject pObject = AO.phases [p];
				
				if (pObject.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase) {
					PhaseDataInfo parsedData = list.Find (o => (o.id == p));
					if (parsedData.answers == null || parsedData.answers.Count != pObject.choices.Count) {
							Debug.Log ("Adventure phase have different number of answers! Adv:" + i + " Phase" + p);
						return false;
					}
				}
			}
		}
		return true;
	}

	// LOADING
	public static void LoadFromFile(DialoguerEditor.MasterObject mo)
	{
		string filePath = FilePathStory (mo);
		Debug.Log ("Story File Loading");
		// CheckData reads and parses the file once, and it is read again below to load it.
		if (!CheckData (mo)) {
				Debug.Log ("Loading Stopped");
			return;
		}
		if (File.Exists (filePath)) {
			using (TextReader tw = File.OpenText(filePath))
			{
				string s=tw.ReadToEnd();
				s=Trim( s );
				string[] adv = s.Split( S_ADVENTURE, StringSplitOptions.RemoveEmptyEntries );
				
				for(int i=0;i<mo.dialogues.Count;i++)
				{
					DialoguerEditor.AdventureObject AO = mo.dialogues[i];
					string advStr = adv[i];
					// advStr is not trimmed here, but GetPhases trims its input itself.
					List<PhaseDataInfo> list = GetPhases( advStr );
					for(int p=0;p<AO.phases.Count;p++)
					{
						DialoguerEditor.PhaseObject pObject = AO.phases[p];
						
						if(pObject.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase)
						{
								PhaseDataInfo data = list.Find( o => (o.id == p) );

								pObject.text = data.text;
								for(int a=0;a<pObject.choices.Count;a++)
								{
									// Choices are replaced in place, so the list keeps its length
									// and order.
									pObject.choices[a] = data.answers[a];
								}

						}
						
					}
				}
			}
			Debug.Log ("Story File Loading successful!");
		} else {
				Debug.Log ("Story File Loading impossible, file does not exists!");
		}

	}

	// LOADING FROM DIALOGUER FILE
	public static void LoadFromFileLive(DialoguerEditor.MasterObject mo)
	{
		// PlayerPrefs.GetInt returns 0 when the key is unset. The enum name plus ".txt" forms a
		// relative path resolved against the working directory.
		int languageID = PlayerPrefs.GetInt( "SelectedLanguage" );
		TheAwakening.Localization.LNG currLANG = (TheAwakening.Localization.LNG)languageID;
		string path = currLANG.ToString() + ".txt";
		
		Debug.Log ("Story File Loading");
			using (TextReader tw = File.OpenText(path))
			{
				string s=tw.ReadToEnd();
				s=Trim( s );
				// The check runs on the already trimmed text before any editor object is changed.
				if (!CheckDataLive (mo, s)) {
						Debug.Log ("Loading Stopped");
					return;
				}
				string[] adv = s.Split( S_ADVENTURE, StringSplitOptions.RemoveEmptyEntries );
				
				for(int i=0;i<mo.dialogues.Count;i++)
				{
					DialoguerEditor.AdventureObject AO = mo.dialogues[i];
					string advStr = adv[i];
					List<PhaseDataInfo> list = GetPhases( advStr );
					for(int p=0;p<AO.phases.Count;p++)
					{
						DialoguerEditor.PhaseObject pObject = AO.phases[p];
						
						if(pObject.type == DialoguerEditor.DialogueEditorPhaseTypes.EventPhase)
						{
							PhaseDataInfo data = list.Find( o => (o.id == p) );
							
							pObject.text = data.text;
							for(int a=0;a<pObject.choices.Count;a++)
							{
								pObject.choices[a] = data.answers[a];
							}
							
						}
						
					}
				}
			}
			Debug.Log ("Story File Loading successful!");
		
	}

	// Utility

	private static List<PhaseDataInfo> GetPhases(string s)
	{
		s=Trim( s );
		string[] p = s.Split( S_PHASE, StringSplitOptions.RemoveEmptyEntries );
		List<PhaseDataInfo> ph = new List<PhaseDataInfo>();
		
		// Piece 0 is the adventure header before the first phase marker, so parsing starts at 1.
		for(int i=1;i<p.Length;i++)
		{
			string phase = p[i];
			PhaseDataInfo pdi = new PhaseDataInfo();

			string phaseStr = Trim( phase );
			string[] s_splitPhase = phaseStr.Split( S_STORY, StringSplitOptions.RemoveEmptyEntries );


			// A well-formed phase splits into exactly two pieces: the id text and the story with
			// its answers.
			if (s_splitPhase.Length != 2) {
					Debug.Log ("Phase is missing either index or story! \n" + phase);
				// break ends parsing of this adventure and returns the phases read so far, so the
				// count comparison in the callers then fails.
				break;
			} else {
				try{
					// Integer parsing accepts the surrounding whitespace, such as the line break
					// after the id.
					int id = Convert.ToInt32( s_splitPhase[0] );
					pdi.id=id;
				} catch {
						Debug.Log ("Phase have unreadable index!"+s_splitPhase[0]);
					break;
				}
			}

			string phaseStr2 = Trim( s_splitPhase[1] );
			string[] s_splitPhase2 = phaseStr2.Split( S_ANSWER, StringSplitOptions.RemoveEmptyEntries );
			// Piece 0 is the story and every later piece is an answer, so a phase must have at
			// least one answer to parse.
			if (s_splitPhase2.Length < 2) {
					Debug.Log ("Phase is missing story or answers! \n" + s_splitPhase[1]);
				break;
			}
			pdi.text=Trim( s_splitPhase2[0] );
			pdi.answers = new List<string>();
			for(int s2p=1;s2p< s_splitPhase2.Length;s2p++)
			{
				pdi.answers.Add( Trim( s_splitPhase2[s2p] ) );
			}

			ph.Add (pdi);
		}
		return ph;
	}

	/// <summary>
	/// Removes whitespace at both ends; a null string throws.
	/// </summary>
	private static string Trim(string s)
	{
		return s.Trim ();
	}

	private static string FilePathStory(DialoguerEditor.MasterObject mo)
	{
		// With no object or a uniqueID of 0 the file is story.txt in the working directory.
		// Otherwise it is <moduleName>.txt under the Adventures folder in StreamingAssets.
		if (mo == null || mo.uniqueID == 0) {
			return "story.txt";
		} else {
			string pathA = Path.Combine(Application.streamingAssetsPath, "Adventures");
			pathA = Path.Combine(pathA, mo.moduleName + ".txt");
			return pathA;
		}
	}

	// same as story but only VO lines
	private static string FilePathStoryVO(DialoguerEditor.MasterObject mo)
	{
		// Same rule as FilePathStory, with VO added to the file names.
		if (mo == null || mo.uniqueID == 0) {
			return "storyVO.txt";
		} else {
			string pathA = Path.Combine(Application.streamingAssetsPath, "Adventures");
			pathA = Path.Combine(pathA, mo.moduleName + "VO.txt");
			return pathA;
		}
	}
}

/// <summary>
/// Holds one parsed phase: the editor phase index as id, the story text, and the answers in file
/// order.
/// </summary>
public class PhaseDataInfo
{
	public int id;
	public string text;
	public List<string> answers;
}
