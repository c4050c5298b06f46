/*
 * Holds the persistent per-user profile and per-save statistics, both serializable through
 * protobuf attributes and through a manual Serialize/Deserialize pair that must read fields in the
 * order they are written. The profile's core is a map from god tag to progress: a negative value
 * means locked, and other values are XP compared against godLevelXPValues to give a level from 0
 * to 5. The active profile lives on the Gameplay singleton; GetInstance loads or creates it on
 * first use, and most static helpers go through it. Unlocking gods and gaining XP re-check
 * achievements, which raise ACHIEVEMENTS events whenever their conditions hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GoogleFu;
using static GoogleFu.Tags;
using HoneyFramework;
using ProtoBuf;
using UnityEngine;

namespace TheAwakening
{
    //saveable data
    //tied to specific save
    [ProtoContract]
    public class GameStatsData : IMHSerializer
    {
        [ProtoMember(1)]
        public int gameID;                                        //save id of the save game
        [ProtoMember(2)]
        public Dictionary<string, string> fieldToValue;           //save data that contains values for different names (score, time, and so on)   
        [ProtoMember(3)]
        public string itemImagePath;
        [ProtoMember(4)]
        public bool continuePlay;
        [ProtoMember(5)]
        public int overallScore;
        [ProtoMember(6)]
        public int mainQuest;
        /// <summary>
        /// Stored as the tag's OID string through RefDBWrapper and resolved only when read.
        /// </summary>
        [ProtoMember(7)]
        public RefDBWrapper<Tag> selectedGod;
        [ProtoMember(8)]
        public int godQuest;
        [ProtoMember(9)]
        public int giantQuest;

        public GameStatsData()
        {
        }
        
        /// <summary>
        /// The write order here is the stream format; Deserialize reads in the same order, so a new
        /// field has to be appended to both methods.
        /// </summary>
        public override void Serialize(BinaryWriter stream)
        {
            MHSerializer.Serialize(stream, gameID);
            MHSerializer.Serialize(stream, fieldToValue);
            MHSerializer.Serialize(stream, itemImagePath);
            MHSerializer.Serialize(stream, continuePlay);
            MHSerializer.Serialize(stream, overallScore);
            MHSerializer.Serialize(stream, mainQuest);
            MHSerializer.Serialize(stream, selectedGod);
            MHSerializer.Serialize(stream, godQuest);
            MHSerializer.Serialize(stream, giantQuest);
        }

        public override void Deserialize(BinaryReader stream)
        {
            MHSerializer.Deserialize(stream, out gameID);
            MHSerializer.Deserialize(stream, out fieldToValue);
            MHSerializer.Deserialize(stream, out itemImagePath);
            MHSerializer.Deserialize(stream, out continuePlay);
            MHSerializer.Deserialize(stream, out overallScore);
            MHSerializer.Deserialize(stream, out mainQuest);
            MHSerializer.Deserialize(stream, out selectedGod);
            MHSerializer.Deserialize(stream, out godQuest);
            MHSerializer.Deserialize(stream, out giantQuest);
        }
    }

    //used to save data about user profiles
    [ProtoContract]
    public class PlayerProfile : IMHSerializer
    {
        /// <summary>
        /// Runtime map keyed by Tag. The GodsProgress property converts it to and from string keys
        /// for protobuf and for the manual serializer.
        /// </summary>
        private Dictionary<Tag, int> godsProgress;
        [ProtoMemberAttribute(2)]
        public List<string> visitedTheodors;
        /// <summary>
        /// Save IDs that have already granted XP; AddXp ignores further XP from the same save.
        /// </summary>
        [ProtoMemberAttribute(3)]
        public List<int> gamesUsedForProgres;
        [ProtoMemberAttribute(4)]
        public GameStatsData curentSaveScoreData;
        [ProtoMember(5)]
        public string name;
        [ProtoMember(6)]
        public int ID;
        /// <summary>
        /// Cumulative XP at which levels 1 to 5 begin, with level 0 for anything below 0 (locked).
        /// UnlockAll and CheckAchievements treat the last entry as the maximum.
        /// </summary>
        public int[] godLevelXPValues = new int[5] { 0, 50, 250, 1000, 2000 };
        

        /// <summary>
        /// This overload makes the new object the active profile on the Gameplay singleton;
        /// PlayerProfile(false) builds one without replacing it.
        /// </summary>
        public PlayerProfile()
        {
            Singleton<Gameplay>.Instance.playerProfileInstance = this;
        }

        public PlayerProfile(bool autoAttach)
        {
            if (autoAttach)
            {
                Singleton<Gameplay>.Instance.playerProfileInstance = this;
            }
        }

        /// <summary>
        /// Null when the Tag-keyed map is null. The getter converts on every access, and the setter
        /// replaces the whole map.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<string, int> GodsProgress
        {
            get
            {
                if (godsProgress == null)
                    return null;
                else
                    return SaveUtils.SaveDictionary(godsProgress);
            }
            set
            {
                godsProgress = SaveUtils.LoadDictionary<Tag, int>(value);
            }
        }

        /// <summary>
        /// Starts every god locked at -1. The two UnlockOneGod calls then pick two different random
        /// regular gods (never Perun or Lada) and set them to 1, since a god unlocked by the first
        /// call is no longer in the locked list.
        /// </summary>
        public void InitializeData()
        {
            godsProgress = new Dictionary<Tag, int>();
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_ZORYA)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_HOROS)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_SVAROG)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_MOKOSH)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_MORENA)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_VELES)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_PERUN)] = -1;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_LADA)] = -1;
            UnlockOneGod();
            UnlockOneGod();
        }
        
        /// <summary>
        /// Sets every god to the last threshold, which GetCurrentLevel maps to level 5.
        /// Achievements are then checked on the active profile, not necessarily on this object.
        /// </summary>
        public void UnlockAll()
        {
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_ZORYA)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_HOROS)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_SVAROG)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_MOKOSH)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_MORENA)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_VELES)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_PERUN)] = 2000;
            godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_LADA)] = 2000;
            GetInstance().CheckAchievements();
        }


        /// <summary>
        /// Tries the default profile load first and falls back to FindProfile on any error.
        /// </summary>
        public static void InitializePlayerProfile()
        {
            FileError result = SaveManager.LoadProfile();
            if (result != FileError.None)
            {
                FindProfile();
            }
        }

        /// <summary>
        /// Searches in this order: the active profile's forced path, then each subfolder of Saves
        /// under the persistent path, then each subfolder of Saves under the game directory. The
        /// first profile that loads becomes active with its location. A missing Saves folder is
        /// created and not searched.
        /// </summary>
        public static void FindProfile()
        {
            string forcefullPath = SaveManager.FindForcefullyPath(SaveManager.GetActiveProfileID());
            FileError result = FileError.FileNotFoundException;
            // An empty path skips the load, so the result stays at not-found and the folder search
            // runs.
            if (forcefullPath != string.Empty)
            {
                result = SaveManager.LoadProfile();
            }

            if (result != FileError.None)
            {
                string persistPath = Path.Combine(SaveManager.persistentPath, "Saves");
                if(!Directory.Exists(persistPath))
                {
                    Directory.CreateDirectory(persistPath);
                }
                else
                {
                    string[] dirs = Directory.GetDirectories(persistPath);
                    foreach (string d in dirs)
                    {
                        string path = Path.Combine(d, SaveManager.profileSaveName);
                        result = SaveManager.LoadProfile(path, -1);
                        if (result == FileError.None)
                        {
                            SaveManager.SetActiveProfile(SaveManager.Location.PersistentData, GetInstance().ID);
                            return;
                        }
                    }
                }

                string gameDirPath = Path.Combine(SaveManager.gameDirPath, "Saves");
                if(!Directory.Exists(gameDirPath))
                {
                    Directory.CreateDirectory(gameDirPath);
                }
                else
                {
                    string[] dirs = Directory.GetDirectories(gameDirPath);
                    foreach (string d in dirs)
                    {
                        string path = Path.Combine(d, SaveManager.profileSaveName);
                        result = SaveManager.LoadProfile(path, -1);
                        if (result == FileError.None)
                        {
                            SaveManager.SetActiveProfile(SaveManager.Location.GameDirectory, GetInstance().ID);
                            return;
                        }
                    }
                }

                //create a local profile
                PlayerProfile p = new PlayerProfile();
                // Random positive ID taken from Random.Range scaled by 2^31.
                p.ID = (int)(UnityEngine.Random.Range(0f, 1f) * 2147483648f);
                p.name = "Player";
                p.InitializeData();
                // The constructor has already made p the active profile, so it stays in use even
                // when saving fails and the warning popup opens.
                if (!SaveManager.SaveProfile(p, SaveManager.GetPath(SaveManager.Location.GameDirectory, p.ID)))
                {
                    GenericPopup.Open("UI_WARNING", "UI_LOCATION_UNACCESSIBLE", "UI_CLOSE", null, string.Empty, null, string.Empty, null);
                }
                else
                {
                    SaveManager.SetActiveProfile(SaveManager.Location.GameDirectory, p.ID);
                }           
            }
        }

        /// <summary>
        /// Loads or creates the profile on first access; after InitializePlayerProfile it returns
        /// whatever the singleton holds at that point.
        /// </summary>
        public static PlayerProfile GetInstance()
        {
            PlayerProfile instance = Singleton<Gameplay>.Instance.playerProfileInstance;

            if (instance == null)
            {
                InitializePlayerProfile();
                return Singleton<Gameplay>.Instance.playerProfileInstance;
            }

            return instance;
        }

        /// <summary>
        /// Reads the active profile rather than a given instance; a god missing from the map
        /// reports 0.
        /// </summary>
        public static int GetProgress(Tag god)
        {
            PlayerProfile inst = GetInstance();
            if (inst.godsProgress.ContainsKey(god))
            {
                return PlayerProfile.GetInstance().godsProgress[god];
            }
            return 0;
        }

        /// <summary>
        /// XP earned within the current level. Example with thresholds 0, 50, 250, 1000, 2000:
        /// progress 300 first falls below a threshold at i = 3 (1000), giving 300 - 250 = 50.
        /// Locked (negative) and maxed (2000 or more) gods return 0.
        /// </summary>
        public int GetCurrentLevelXP(Tag god)
        {
            int pg = GetProgress(god);
            if (pg < godLevelXPValues[0])
                return 0;
            for (int i = 1; i < godLevelXPValues.Length; i++)
            {
                if (pg < godLevelXPValues[i])
                    return (pg - godLevelXPValues[i - 1]);
            }
            return 0;
        }

        /// <summary>
        /// Grants XP once per save ID. A null god or one missing from the map is ignored, and its
        /// save ID is not recorded. Example: a god at 200 XP (level 2) gaining 100 reaches 300
        /// (level 3), which unlocks one more random regular god.
        /// </summary>
        public static void AddXp(Tag god, int xp, int saveID)
        {
            PlayerProfile inst = GetInstance();
            if (god != null && inst.godsProgress.ContainsKey(god))
            {
                if (inst.gamesUsedForProgres == null)
                    inst.gamesUsedForProgres = new List<int>();
                
                if (inst.gamesUsedForProgres.Contains(saveID))
                    return;

                inst.gamesUsedForProgres.Add(saveID);
                
                int lvl = inst.GetCurrentLevel(god);

                inst.godsProgress[god] += xp;
                inst.CheckAchievements();

                int newLvl = inst.GetCurrentLevel(god);
                // Only the step into level 3 or above unlocks a god; later gains past that level
                // unlock nothing more.
                if (newLvl >= 3 && lvl < 3)
                {
                    inst.UnlockOneGod();
                }

                // Perun is set to 1 when it is still locked and every other god, Lada included,
                // has at least 1 progress.
                if (inst.godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_PERUN)] < 0)
                {
                    bool lastGod = true;
                    foreach (KeyValuePair<Tag, int> k in inst.godsProgress)
                    {
                        if (k.Key.OID != rowIds.TAG_BOG_PERUN && k.Value < 1)
                            lastGod = false;
                    }
                    if (lastGod)
                    {
                        inst.godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_PERUN)] = 1;
                        inst.CheckAchievements();
                    }
                }
            }
        }

        /// <summary>
        /// Counts locked gods (negative) and maxed gods (at or above the last threshold), then
        /// raises each achievement whose condition holds. Nothing here records earlier awards, so
        /// the events repeat on every call. Example: 8 gods with 5 locked leaves 3 unlocked, which
        /// is more than 2, so AWAKENED fires.
        /// </summary>
        public void CheckAchievements()
        {
            int notUnlocked = 0;
            int fullyLvIitions = 0;
            int lastLvl = godLevelXPValues[godLevelXPValues.Length - 1];
            foreach (KeyValuePair<Tag, int> k in godsProgress)
            {
                if (k.Value < 0)
                    notUnlocked++;
                if (k.Value >= lastLvl)
                    fullyLvIitions++;
            }

            // Count is taken from the string-keyed map that the GodsProgress getter builds on each
            // access.
            if (GodsProgress.Count - notUnlocked > 2)
            {
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.AWAKENED, 1));
            }
            if (notUnlocked == 0)
            {
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.FULL_PANTHEON, 1));
            }
            if (fullyLvIitions > 0)
            {
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.SUPREME_DEITY, 1));
            }
            if (GodsProgress.Count == fullyLvIitions)
            {
                MHEventSystem.TriggerEvent(MHEvent.Name.ACHIEVEMENTS, this, new HoneyEvent<Achievement, int>(Achievement.ABSOLUTE_POWER, 1));
            }
        }

        /// <summary>
        /// Leaves out Perun and Lada, which are unlocked through AddXp and UnlockLada instead.
        /// </summary>
        public List<Tag> GetLockedRegularGods()
        {
            List<Tag> res = new List<Tag>();
            foreach (KeyValuePair<Tag, int> k in godsProgress)
            {
                if (k.Value < 0 && k.Key.OID != rowIds.TAG_BOG_PERUN && k.Key.OID != rowIds.TAG_BOG_LADA)
                    res.Add(k.Key);
            }
            return res;
        }

        /// <summary>
        /// Random.Range with int bounds excludes the upper bound, so the index always falls inside
        /// the list; with no god locked this does nothing.
        /// </summary>
        public void UnlockOneGod()
        {
            List<Tag> lockedGods = GetLockedRegularGods();
            if (lockedGods.Count > 0)
            {
                int i = UnityEngine.Random.Range(0, lockedGods.Count);
                godsProgress[lockedGods[i]] = 1;
                CheckAchievements();
            }
        }

        /// <summary>
        /// Acts on the active profile and does nothing if Lada is already unlocked, so existing
        /// progress is never reset.
        /// </summary>
        public static void UnlockLada()
        {
            if (GetInstance().godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_LADA)] < 0)
            {
                GetInstance().godsProgress[Tag.Get(Tags.rowIds.TAG_BOG_LADA)] = 1;
                GetInstance().CheckAchievements();
            }
        }
        /// <summary>
        /// Returns the index of the first threshold above the progress: -1 gives 0, 1 gives 1 and
        /// 300 gives 3. Progress at or above 2000 passes every threshold and gives 5.
        /// </summary>
        public int GetCurrentLevel(Tag god)
        {
            int pg = GetProgress(god);

            for (int i = 0; i < godLevelXPValues.Length; i++)
            {
                if (pg < godLevelXPValues[i])
                {
                    return i;
                }
            }

            if (pg > 0)
            {
                return godLevelXPValues.Length;
            } 

            return 0;
        }

        /// <summary>
        /// XP span from the start of a level to the next one, defined for levels 1 to 4; for
        /// example, level 3 gives 1000 - 250 = 750. Any other value, including the top level 5,
        /// gives 0.
        /// </summary>
        public int GetXPRequiredForLevel(int level)
        {
            if (level < godLevelXPValues.Length && level >= 1)
                return godLevelXPValues[level] - godLevelXPValues[level - 1];

            return 0;
        }

        /// <summary>
        /// The write order must match Deserialize; GodsProgress is written in its string-keyed
        /// form.
        /// </summary>
        public override void Serialize(BinaryWriter stream)
        {
            MHSerializer.Serialize(stream, GodsProgress);
            MHSerializer.Serialize(stream, visitedTheodors);
            MHSerializer.Serialize(stream, gamesUsedForProgres);
            MHSerializer.Serialize(stream, curentSaveScoreData);
            MHSerializer.Serialize(stream, name);
            MHSerializer.Serialize(stream, ID);
        }

        public override void Deserialize(BinaryReader stream)
        {
            // A local string-keyed map, separate from the Tag-keyed field of the same name;
            // assigning it through GodsProgress converts it back to Tag keys.
            Dictionary<string, int> godsProgress;
            
            MHSerializer.Deserialize(stream, out godsProgress);
            GodsProgress = godsProgress;
            
            MHSerializer.Deserialize(stream, out visitedTheodors);
            MHSerializer.Deserialize(stream, out gamesUsedForProgres);
            MHSerializer.Deserialize(stream, out curentSaveScoreData);
            MHSerializer.Deserialize(stream, out name);
            MHSerializer.Deserialize(stream, out ID);
        }
    }

}
