/*
 * Holds one lazily created DataManager whose LoadResources fills the game settings and terrain
 * tables through MHDatabase. Reload runs that loading again on an existing instance, or creates
 * one.
 */
using UnityEngine;
using System.Xml.Serialization;

using HoneyFramework;



namespace HoneyFramework {
    /// <summary>
    /// Data manager handles all game stats (quest/harvestables/stats/items).
    /// </summary>
    public class DataManager {

        public static DataManager instance;
        protected DataManager(){}

        public static bool isInitialized = false;


        public static DataManager GetInstance() {
            if(instance == null) {
                instance = new DataManager();
                instance.LoadResources();
            }

            return instance;
        }

        public static void Reload() {
            // When an instance exists, GetInstance returns it without loading, so LoadResources is
            // called directly; otherwise GetInstance creates the instance and loads it once.
            if(isInitialized || instance != null) {
                GetInstance().LoadResources();
            }else {
                GetInstance();
            }
        }

        protected virtual void LoadResources() {
            MHDatabase.LoadDB<MHGameSettings>();
            MHDatabase.LoadDB<MHTerrain>();

            isInitialized = true;
        }


    }


}
