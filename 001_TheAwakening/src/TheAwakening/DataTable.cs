using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TheAwakening
{
	/// <summary>
	/// Table loaded from a tab-separated file in StreamingAssets. Lines 1-2 are skipped, line 3
	/// holds the column names, and the rows follow.
	/// </summary>
	public class DataTable
	{
		public List<string[]> data;
		public Dictionary<string, int> columns = new Dictionary<string, int>();
		public Dictionary<string, int> tableIndex; //maps rowID to array index
		public DataTable(string path) {
			Load (path);
		}
		public enum Table {
			recipes,
			sprites,
			tagBonuses
		}
		public static Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
		private static char[] separators = { '\t' };
		public static void Initialize() {
			if ( HoneyFramework.MHGameSettings.list.Count > 0 ) {
				foreach ( string s in HoneyFramework.MHGameSettings.list[0].dataTables ) {
					tables[s] = new DataTable (s);
				}
			}
		}
		// Responsible to give back the needed data.
		public static string GetData(Table table, string column, string id) {//main entry point for all those registry requests
			// Tables are registered under the path name, so this lookup key has to match the
			// configured path exactly.
			string key = "Resources + crafting - " + table.ToString();
			if (tables.ContainsKey(key)) {
				DataTable dt = tables[key];
				if (dt.tableIndex.ContainsKey(id)) { //check if the row ID exist
					int lineOfTheId = dt.tableIndex[id]; // convert row ID to index
				    return tables[key].GetData(column, lineOfTheId); //now get the data by index
				}
			}

			// An unknown table or row ID gives an empty string, while an unknown column throws
			// KeyNotFoundException.
			return string.Empty;
		}
		/// <summary>
		/// processes the "table" you pass. sorts columns, and static data into place.
		/// </summary>
		/// <param name="path">path to the table</param>
		public void Load(string path) { //loads the given filepath and sorts it into the Class for data usage.
			//whole string with path to table
			string link = Application.streamingAssetsPath;
			link = link + "/" + path + ".tsv";
			data = new List<string[]>();
			tableIndex = new Dictionary<string, int>();

			//LOAD SECTOR
			
			//load file from Path

			using ( TextReader reader = new StreamReader(new System.IO.MemoryStream( LoadBytes(link) )) ) {
				//PROCESSING SECTOR
				string line;
				int j = 0;
				const int startIndex = 3; //for specific METADATA reasons
										  //read until the table is empty
				while (true) {
					j++;
					line = reader.ReadLine ();
					// The first line shorter than 3 characters stops reading, so a blank line in
					// the middle cuts off the rest of the table.
					if(line == null || line.Length < 3) break; //some files unpredictably lose data

					if ( j < startIndex ) { //really weird way of skipping the first X lines. Metadata of our files.
						continue;
					}

					// Drops the last two characters of every line before the split, so the final
					// cell has to carry two trailing characters.
					String s = line.Substring (0, line.Length - 2);

					//here we separate everything with tab
					string[] spl = s.Split (separators);

					//here we put the keyname (first line) into a dictionary for later use(goal would be ease, as data is more
					//easily accessible via read key
					if ( j == startIndex ) {
						for(int i = 0; i < spl.Length; i++) {
							columns [spl [i]] = i;//mapping col name to array index
						}
					} else {
						data.Add (spl);//save the line
						// The row index is j-startIndex-1, so the first data line (j=4) maps to 0.
						// Rows with an empty ID are stored but get no index, and a duplicate ID
						// throws.
						if ( spl [0].Length > 0 ) tableIndex.Add (spl [0], j - startIndex - 1);//mapping row ID to array index
					}
				}
			}
		}
		
		private static byte[] LoadBytes(string path)
		{
			if (Application.platform == RuntimePlatform.Android || path.Contains ("://")) {
				WWW c = new WWW(path);
				
				while(!c.isDone);
				
				return c.bytes;
			}else{
				return System.IO.File.ReadAllBytes(path);
			}
		}


		public string GetData(string column, int line) {
			int columnIndex = columns[column];
			return data[line][columnIndex];
		}
		
	}
}
