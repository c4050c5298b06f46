/*
 * Copies the live world (hexes, rivers, settlements, expeditions, player, gameplay settings and ID
 * counters) into a SaveStructure, writes it with protobuf-net to the save or autosave file of the
 * active profile, and restores it later. Loading has three steps. LoadTo reads a file into a
 * MemoryStream, StartReadingBinary deserializes it on a BackgroundWorker into postLoadingData, and
 * Load applies that data to World, Gameplay and the ID counters. The static flag managerBusy is
 * set while a write or read runs and is reported by Busy and LoadingInProgress. Paths come from
 * the location and profile ID held by Gameplay, and FindForcefullyPath is the fallback when the
 * active path cannot be written.
 */
using UnityEngine;

using System;
using System.Xml.Serialization;

using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace TheAwakening
{
/// <summary>
/// The ProtoMember numbers are the wire tags the saves are read by, so renumbering them stops older
/// files from mapping onto these fields.
/// </summary>
[ProtoContract]
public class SaveStructure : IMHSerializer
{
	[ProtoMember(1)]
	public List<HoneyFramework.Hex> hexes;
	[ProtoMember(2)]
	public List<HoneyFramework.RiverData> riverData;
	[ProtoMember(3)]
	public List<Settlement> settlements;
	[ProtoMember(4)]
	public List<Expedition> expeditions;
	[ProtoMember(5)]
	public Player player;
	[ProtoMember(6)]
	public int difficulty;
	[ProtoMember(7)]
	public int villageFocus;
	[ProtoMember(8)]
	public int worldSize;
	[ProtoMember(9)]
	public int turnNumber;
	[ProtoMember(10)]
	public int EntityID;
	[ProtoMember(11)]
	public int uniqueCharacterID;
	[ProtoMember(12)]
	public int saveVersion;
	[ProtoMember(13)]
	public Dictionary<string, int> difficultySettings;
	
	public SaveStructure()
	{
		
	}
	
	/// <summary>
	/// Writes the fields in a fixed order with no tags, so Deserialize must read them in exactly
	/// this order. SaveManager itself uses the protobuf Serializer, not this pair.
	/// </summary>
	public override void Serialize(BinaryWriter stream)
	{
		MHSerializer.Serialize(stream, hexes);
		MHSerializer.Serialize(stream, riverData);
		MHSerializer.Serialize(stream, settlements);
		MHSerializer.Serialize(stream, expeditions);
		MHSerializer.Serialize(stream, player);
		MHSerializer.Serialize(stream, difficulty);
		MHSerializer.Serialize(stream, villageFocus);
		MHSerializer.Serialize(stream, worldSize);
		MHSerializer.Serialize(stream, turnNumber);
		MHSerializer.Serialize(stream, EntityID);
		MHSerializer.Serialize(stream, uniqueCharacterID);
		MHSerializer.Serialize(stream, saveVersion);
		MHSerializer.Serialize(stream, difficultySettings);
	}
	
	public override void Deserialize(BinaryReader stream)
	{
		MHSerializer.Deserialize(stream, out hexes);
		MHSerializer.Deserialize(stream, out riverData);
		MHSerializer.Deserialize(stream, out settlements);
		MHSerializer.Deserialize(stream, out expeditions);
		MHSerializer.Deserialize(stream, out player);
		MHSerializer.Deserialize(stream, out difficulty);
		MHSerializer.Deserialize(stream, out villageFocus);
		MHSerializer.Deserialize(stream, out worldSize);
		MHSerializer.Deserialize(stream, out turnNumber);
		MHSerializer.Deserialize(stream, out EntityID);
		MHSerializer.Deserialize(stream, out uniqueCharacterID);
		MHSerializer.Deserialize(stream, out saveVersion);
		MHSerializer.Deserialize(stream, out difficultySettings);
	}
}

public class SaveManager
{
	/// <summary>
	/// The integer values are stored in PlayerPrefs under "SaveLocation", so renumbering changes
	/// which folder existing settings point to.
	/// </summary>
	public enum Location
	{
		OldLocation		= 0,
		PersistentData	= 1,
		GameDirectory	= 2
	};
	
	/// <summary>
	/// Load rejects any data whose saveVersion differs from this, so changing the value makes every
	/// existing save unloadable.
	/// </summary>
	private static int SAVE_VERSION = 9180;

	public static string saveName = "gs";
	public static string autosaveName = "autosave";
	public static string profileSaveName = "profile";
	
	/// <summary>
	/// Read once, when the class is first initialized; later changes to Unity's paths are not seen.
	/// </summary>
	public static string persistentPath = Application.persistentDataPath;
	public static string gameDirPath = Application.dataPath;

	/// <summary>
	/// Set by the StartReadingBinary worker and applied by Load. Load clears it only when it
	/// rejects the data.
	/// </summary>
	public static SaveStructure postLoadingData;

	/// <summary>
	/// True from the start of a write or read until the worker's completion handler runs, or until
	/// SaveOnMainThread returns.
	/// </summary>
	private static bool managerBusy = false;

	public static void SaveOnMainThread()
	{
		SaveOnMainThread(false);
	}
	
	/// <summary>
	/// Builds the same snapshot as Save but writes the file on the calling thread before returning.
	/// Settlements, expeditions, rivers and difficultySettings are the live lists, assigned by
	/// reference; only the hex list is new.
	/// </summary>
	public static void SaveOnMainThread(bool autoSave)
	{
		SaveStructure save = new SaveStructure();
		HoneyFramework.World world = HoneyFramework.World.GetInstance();
		save.hexes = new List<HoneyFramework.Hex>();
		
		foreach (KeyValuePair<HoneyFramework.Vector3i, HoneyFramework.Hex> h in world.hexes)
		{
			// A hex with no terrain type is only logged and is still saved.
			if (h.Value.terrainType == null)
			{
				Debug.LogError("No terrain type for " + h.Value.position);
			}
			save.hexes.Add(h.Value);
		}
		save.riverData = world.riversStart;
		
		save.settlements = Settlement.settlements;
		save.expeditions = Expedition.expeditions;
		save.player = Player.GetInstance();
		
		save.difficulty = Gameplay.GetInstance().difficulty;
		save.villageFocus = Gameplay.GetInstance().villageFocus;
		save.worldSize = Gameplay.GetInstance().worldSize;
		save.turnNumber = Gameplay.GetInstance().turnNumber;
		save.difficultySettings = Gameplay.GetInstance().difficultySettings;
		
		// The ID counters are saved so that Load can restore them.
		save.uniqueCharacterID = Character.UniqueCharacerIDBase;
		save.EntityID = EntityID.NEXT_ID;
		save.saveVersion = SAVE_VERSION;
		
		managerBusy = true;
		
		Stream s = null;
		bool mainSave = true;
		try
		{
			// FileMode.Create truncates an existing file of the same name before the write.
			if( autoSave )
				s = File.Open(GetPath(autosaveName), FileMode.Create);
			else
				s = File.Open(GetPath(saveName), FileMode.Create);
			Serializer.Serialize<SaveStructure>(s, save);
		}
		catch (Exception)
		{
			mainSave = false;
		}
		
		// If opening or serializing to the active path throws, the save is retried in the profile
		// folder FindForcefullyPath finds. When it finds none, the path is empty and Path.Combine
		// yields the bare file name. A second failure is ignored.
		if (!mainSave)
		{	
			string path = FindForcefullyPath(GetActiveProfileID());
			try
			{
				if (autoSave)
					s = File.Open(Path.Combine(path, autosaveName), FileMode.Create);
				else
					s = File.Open(Path.Combine(path, saveName), FileMode.Create);
				Serializer.Serialize<SaveStructure>(s, save);
			}
			catch (Exception)
			{
			}
		}
		
		if (s != null)
			s.Close();
		
		managerBusy = false;
	}
	
	public static void Save()
	{
		Save(false);
	}
	
	/// <summary>
	/// The snapshot is built on the caller's thread, and only the file writing runs on the
	/// BackgroundWorker. Busy stays true until RunWorkerCompleted clears managerBusy.
	/// </summary>
	public static void Save(bool autoSave)
	{
		SaveStructure save = new SaveStructure();
		HoneyFramework.World world = HoneyFramework.World.GetInstance();
		save.hexes = new List<HoneyFramework.Hex>();
		
		foreach (KeyValuePair<HoneyFramework.Vector3i, HoneyFramework.Hex> h in world.hexes)
		{
			if (h.Value.terrainType == null)
			{
				Debug.LogError("No terrain type for " + h.Value.position);
			}
			save.hexes.Add(h.Value);
		}
		save.riverData = world.riversStart;
		
		save.settlements = Settlement.settlements;
		save.expeditions = Expedition.expeditions;
		save.player = Player.GetInstance();
		
		save.difficulty = Gameplay.GetInstance().difficulty;
		save.villageFocus = Gameplay.GetInstance().villageFocus;
		save.worldSize = Gameplay.GetInstance().worldSize;
		save.turnNumber = Gameplay.GetInstance().turnNumber;
		save.difficultySettings = Gameplay.GetInstance().difficultySettings;

		save.uniqueCharacterID = Character.UniqueCharacerIDBase;
		save.EntityID = EntityID.NEXT_ID;
		save.saveVersion = SAVE_VERSION;
		
		managerBusy = true;
		
		BackgroundWorker worker = new BackgroundWorker();
		worker.RunWorkerCompleted += ( object o, RunWorkerCompletedEventArgs args) =>
					{ managerBusy = false; };
		worker.DoWork += (object o, DoWorkEventArgs args) =>
					{ 
						Stream s = null;
						bool mainSave = true;
						try
						{
							if( autoSave )
								s = File.Open(GetPath(autosaveName), FileMode.Create);
							else
								s = File.Open(GetPath(saveName), FileMode.Create);
							Serializer.Serialize<SaveStructure>(s, save);
						}
						catch (Exception)
						{
							mainSave = false;
						}
						
						if (!mainSave)
						{	
							string path = FindForcefullyPath(GetActiveProfileID());
							try
							{
								if (autoSave)
									s = File.Open(Path.Combine(path, autosaveName), FileMode.Create);
								else
									s = File.Open(Path.Combine(path, saveName), FileMode.Create);
								Serializer.Serialize<SaveStructure>(s, save);
							}
							catch (Exception)
							{
							}
						}
						
						if (s != null)
							s.Close();
					};
		worker.RunWorkerAsync();
	}
	
	/// <summary>
	/// Deserializes the stream on a BackgroundWorker. Any exception is swallowed, so
	/// postLoadingData keeps its previous value. The stream is closed on completion, so Load should
	/// be called only once Busy() turns false.
	/// </summary>
	public static void StartReadingBinary(MemoryStream data)
	{
		managerBusy = true;
		
		BackgroundWorker worker = new BackgroundWorker();
		worker.RunWorkerCompleted += ( object o, RunWorkerCompletedEventArgs args) =>
					{ managerBusy = false; data.Close(); };
		worker.DoWork += (object o, DoWorkEventArgs args) =>
					{ 
						try
						{
							postLoadingData = Serializer.Deserialize<SaveStructure>(data);
						}
						catch (Exception)
						{
						}
					};
		worker.RunWorkerAsync();
	}
	
	/// <summary>
	/// Returns false without touching the world when there is no data or the version differs. In
	/// that case it drops the data and clears Settlement, Expedition and the EntityID library.
	/// </summary>
	public static bool Load()
	{
		try
		{
			if (postLoadingData == null || postLoadingData.saveVersion != SAVE_VERSION)
			{
				postLoadingData = null;
				Settlement.Clear();
				Expedition.Clear();
				EntityID.ClearLibrary();
				return false;
			}
			
			HoneyFramework.World world = HoneyFramework.World.GetInstance();
			// Hexes are written into world.hexes by position, which overwrites entries with the
			// same position and leaves any other entries in place.
			foreach (HoneyFramework.Hex h in postLoadingData.hexes)
			{
				world.hexes[h.position] = h;
			}
			
			// PostLoadProcess runs in a second pass, so every loaded hex is already in world.hexes
			// when any of them runs.
			foreach (HoneyFramework.Hex h in postLoadingData.hexes)
			{
				h.PostLoadProcess();
			}
			
			world.riversStart = postLoadingData.riverData;
			
			Gameplay.GetInstance().difficulty = postLoadingData.difficulty;
			Gameplay.GetInstance().villageFocus = postLoadingData.villageFocus;
			Gameplay.GetInstance().worldSize = postLoadingData.worldSize;
			Gameplay.GetInstance().turnNumber = postLoadingData.turnNumber;
			
			Gameplay.GetInstance().difficultySettings = postLoadingData.difficultySettings;
			// A save with no difficultySettings is given the preset for its stored difficulty, for
			// example preset 1 when difficulty is 1, with BloodBath forced to 0.
			if(Gameplay.GetInstance().difficultySettings == null)
			{
				Gameplay.GetInstance().difficultySettings 
					= Difficulty.CreateDifficulty((DifficultyPresets)postLoadingData.difficulty);
				Gameplay.GetInstance().difficultySettings[DifficultyOptions.BloodBath.ToString()] = 0;
			}
			
			Character.UniqueCharacerIDBase = postLoadingData.uniqueCharacterID;
			EntityID.NEXT_ID = postLoadingData.EntityID;
			return true;
		}
		catch {
			managerBusy = false;
			return false;
		}
	}

	/// <summary>
	/// GetPath(string.Empty) returns the active profile folder itself, and the overload below adds
	/// the "profile" file name.
	/// </summary>
	public static bool SaveProfile()
	{
		return SaveProfile( PlayerProfile.GetInstance (), GetPath(string.Empty));
	}

	public static bool SaveProfile( PlayerProfile pp, string path)
	{
		Stream s = null;
		bool result = true;
		try
		{
			// create path if it don't exists
			if (!Directory.Exists(Path.Combine(path, string.Empty)))
			{
				Directory.CreateDirectory(path);
			}

			path = Path.Combine( path, profileSaveName);
			s = File.Open( path, FileMode.Create);
			Serializer.Serialize<PlayerProfile>( s, pp);
			s.Close();
		}
		catch
		{
			result = false;
		}
		
		if (s != null)
			s.Close();

		return result;
	}
	
	/// <summary>
	/// OldLocation is refused because GetPath returns the persistentPath root for it, and a
	/// recursive delete there would remove the whole folder rather than one profile.
	/// </summary>
	public static void DeleteProfile(Location location, int saveId)
	{
		if (location == Location.OldLocation)
			return;

		string path = GetPath(location, saveId);
		
		try
		{
			if (Directory.Exists(path))
				Directory.Delete(path,true);
		}
		catch (Exception e)
		{
			Debug.LogError(e.ToString());
		}
	}
	
	public static FileError LoadProfile()
	{
		string path = GetPath(profileSaveName);
		
		return LoadProfile( path, GetActiveProfileID());
	}
	
	public static FileError LoadProfile(Location location, int saveId)
	{
		string path = Path.Combine( GetPath(location, saveId), profileSaveName);
		
		return LoadProfile( path, saveId);
	}
	
	/// <summary>
	/// Passing -1 as saveID skips the ID check. A mismatched ID is logged and corrected only on the
	/// object in memory. DirectoryNotFoundException and FileNotFoundException derive from
	/// IOException, so their catch blocks must stay ahead of it.
	/// </summary>
	public static FileError LoadProfile(string path, int saveID)
	{
		FileError result = FileError.None;
		PlayerProfile pp;
		Stream s = null;
		try
		{
			using (s = File.Open( path, FileMode.Open))
			{
				s.Position = 0;
				pp = Serializer.Deserialize<PlayerProfile>(s);
				if(saveID != -1 && pp.ID != saveID)
				{
					Debug.LogError("Profile id was wrong: profile.ID " + pp.ID + " vs " + saveID);
					pp.ID = saveID;
				}
			}
			if (s != null)
			{
				s.Close();
				s = null;
			}
			if(pp == null)
				return FileError.NotSupportedException;
		}
		catch (DirectoryNotFoundException)
		{
			result = FileError.DirectoryNotFoundException;
		}
		catch (FileNotFoundException)
		{
			result = FileError.FileNotFoundException;
		}
		catch (IOException)
		{
			result = FileError.IOException;
		}
		catch (UnauthorizedAccessException)
		{
			result = FileError.UnauthorizedAccessException;
		}
		catch (Exception e)
		{
			string mes = "Loading profile failed as " + e.ToString();
			Debug.LogWarning(mes);
			result = FileError.NotSupportedException;
		}
		
		if (s != null)
		{
			s.Close();
			s = null;
		}
		return result;
	}
	
	/// <summary>
	/// Tries the autosave first and falls back to the main save if that fails. For example, with no
	/// autosave file the first call gives FileNotFoundException and the main save is read instead.
	/// The result of the second attempt is returned.
	/// </summary>
	public static FileError LoadTo(out MemoryStream data)
	{
		FileError result = LoadTo(out data, true);
		if (result != FileError.None)
			result = LoadTo(out data, false);
		return result;
	}
	
	/// <summary>
	/// Reads the whole file into a byte array and wraps it in a MemoryStream, so the file is closed
	/// before deserialization starts.
	/// </summary>
	public static FileError LoadTo(out MemoryStream data, bool autosave)
	{
		data = null;
		try
		{
			string path = autosave ? GetPath(autosaveName) : GetPath(saveName);
			using (Stream s = System.IO.File.Open( path, FileMode.Open))
			{
				s.Position = 0;
				byte[] buffer = new byte[s.Length];
				s.Read(buffer, 0, buffer.Length);
				data = new MemoryStream(buffer);
			}
		}
		catch (DirectoryNotFoundException)
		{
			return FileError.DirectoryNotFoundException;
		}
		catch (FileNotFoundException)
		{
			return FileError.FileNotFoundException;
		}
		catch (IOException)
		{
			return FileError.IOException;
		}
		catch (UnauthorizedAccessException)
		{
			return FileError.UnauthorizedAccessException;
		}
		catch 
		{
			return FileError.NotSupportedException;
		}
		
		return FileError.None;
	}
	
	/// <summary>
	/// If deleting the main save throws, the autosave delete is skipped, because both share one try
	/// block.
	/// </summary>
	public static void ClearSave(bool onlyAutosave)
	{
		try
		{
			if(!onlyAutosave)
				File.Delete(GetPath(saveName));
			File.Delete(GetPath(autosaveName));
		}
		catch
		{
			Debug.Log("no save to remove or delete failed");
		}
		
	}
	
	/// <summary>
	/// True while a worker is running or while loaded data is still held in postLoadingData.
	/// </summary>
	public static bool LoadingInProgress()
	{
		return managerBusy || postLoadingData != null;
	}

	public static bool Busy()
	{
		return managerBusy;
	}
	
	public static string GetPath(string loc, string id)
	{
		string path = Path.Combine( loc,id);
		return path;
	}
	
	/// <summary>
	/// For example, PersistentData with id 3 gives persistentPath/Saves/3. OldLocation falls to the
	/// default case and returns persistentPath with the id ignored.
	/// </summary>
	public static string GetPath(Location loc, int id)
	{
		switch(loc)
		{
		case SaveManager.Location.GameDirectory:
			string gd = Path.Combine(gameDirPath, "Saves");
			gd = Path.Combine(gd, id.ToString());
			return gd;
		case SaveManager.Location.PersistentData:
			string pd = Path.Combine(persistentPath, "Saves");
			pd = Path.Combine(pd, id.ToString());
			return pd;
		default:
			return persistentPath;
		}
	}
	
	/// <summary>
	/// Checks the game directory before persistent data. On a match it stores that location and ID
	/// in PlayerPrefs but does not call Gameplay.UpdateSaveLocation, unlike SetActiveProfile. It
	/// returns an empty string when neither folder exists.
	/// </summary>
	public static string FindForcefullyPath(int id)
	{
		string gd = GetPath(Location.GameDirectory, id);
		if (Directory.Exists(gd))
		{
			PlayerPrefs.SetInt("SaveLocation", (int)Location.GameDirectory);
			PlayerPrefs.SetInt("ProfileID", id);
			PlayerPrefs.Save();
			return gd;
		}
		
		string pd = GetPath(Location.PersistentData, id);
		if (Directory.Exists(pd))
		{
			PlayerPrefs.SetInt("SaveLocation", (int)Location.PersistentData);
			PlayerPrefs.SetInt("ProfileID", id);
			PlayerPrefs.Save();
			return pd;
		}
		
		return string.Empty;
	}
	
	/// <summary>
	/// A null or empty filename returns the profile folder itself.
	/// </summary>
	public static string GetPath(string filename)
	{
		Location loc;
		int id = 0;
		
		loc = GetActiveLocation();
		id = GetActiveProfileID();
		
		if(string.IsNullOrEmpty(filename))
			return GetPath(loc, id);
		
		return Path.Combine( GetPath(loc, id), filename);
	}
	
	/// <summary>
	/// Calls Gameplay.UpdateSaveLocation after saving the prefs, because GetActiveLocation and
	/// GetActiveProfileID read their values from Gameplay, not from PlayerPrefs.
	/// </summary>
	public static void SetActiveProfile(Location l, int id)
	{
		PlayerPrefs.SetInt("SaveLocation", (int)l);
		PlayerPrefs.SetInt("ProfileID", id);
		PlayerPrefs.Save();
		
		Gameplay.UpdateSaveLocation();
	}
	
	public static Location GetActiveLocation()
	{
		return Gameplay.GetInstance().saveLocation;
	}
	
	public static int GetActiveProfileID()
	{
		return Gameplay.GetInstance().saveID;
	}
}
}
