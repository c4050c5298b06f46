//This is a Data Class for SubRaces

using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
    /// <summary>
    /// Holds one sheet row of sub-race data, with each column kept in a typed field. The
    /// constructor fills the fields from raw cell strings. The two lookup methods and the indexer
    /// turn the fields back into strings, by position or by column name. Because the class is
    /// Serializable and the fields are public, Unity can store the parsed values with the object
    /// that references the row.
    /// </summary>
    [System.Serializable]
        public class SubRacesRow : IGoogleFuRow
        {
            public string _name;
            public string _description;
            /// <summary>
            /// Each list column holds the space-separated tokens of one cell. The list starts empty
            /// here, so the constructor only appends and never needs to create it.
            /// </summary>
            public List<string> _graphic = new List<string>();
            public List<string> _graphicfemale = new List<string>();
            /// <summary>
            /// Numeric columns keep their default of 0 when the cell cannot be parsed, because the
            /// constructor writes them only on success.
            /// </summary>
            public int _rarity;
            public string _race;
            public int _startingpoints;
            public List<string> _defaultskills = new List<string>();
            public List<string> _skills = new List<string>();
            public List<string> _dropcargobonus = new List<string>();
            public List<string> _defaultcargo = new List<string>();
            public List<string> _optionalcargo = new List<string>();
            public int _expectedfight;
            public int _expectedsocial;
            /// <summary>
            /// Flag columns likewise stay false unless their cell parses as a boolean.
            /// </summary>
            public bool _canuseweapon;
            public bool _canusearmour;
            public bool _canusejewlery;
            public bool _canuseartifact;
            public string _meleeweapon;
            public string _classicon;

        static Dictionary<string, int> ut = null;

        /// <summary>
        /// Takes all twenty cells as strings, in the same column order that GetStringDataByIndex
        /// uses. Plain text cells are trimmed and list cells are tokenised, so those arguments must
        /// not be null. The numeric and flag cells go through TryParse, which returns false for
        /// null, so a null there only logs an error. A bad cell never stops construction; it just
        /// leaves that field at its default.
        /// </summary>
        public SubRacesRow(string __name, string __description, string __graphic, string __graphicfemale, string __rarity, string __race, string __startingpoints, string __defaultskills, string __skills, string __dropcargobonus, string __defaultcargo, string __optionalcargo, string __expectedfight, string __expectedsocial, string __canuseweapon, string __canusearmour, string __canusejewlery, string __canuseartifact, string __meleeweapon, string __classicon)
        {
            _name = __name.Trim();
            _description = __description.Trim();
            {
                // The cell is split only on the space character, and empty entries are dropped. So
                // "a  b" becomes ["a", "b"], and an empty or all-space cell gives an empty list.
                // Tabs are not separators, so "a\tb" stays one token; the Trim on each token only
                // strips whitespace at its ends.
                string[] s = __graphic.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _graphic.Add(s[i].Trim());
                }
            }
            { 
                string[] s = __graphicfemale.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _graphicfemale.Add(s[i].Trim());
                }
            }
            {
                // int.TryParse uses the current culture and allows whitespace around the digits,
                // so " 3 " gives 3. For "abc", the error is logged and _rarity stays 0, which is
                // indistinguishable from a real 0 in the sheet.
                int i;
                if (int.TryParse(__rarity, out i)) {
                    _rarity = i;
                } else {
                    Debug.LogError("Failed To Convert rarity string: " + __rarity + " to int");
                }
            }
            _race = __race.Trim();
            {
                int i;
                // The same parse-or-log pattern as rarity: a failed parse leaves _startingpoints
                // at 0.
                if (int.TryParse(__startingpoints, out i)) {
                    _startingpoints = i;
                } else {
                    Debug.LogError("Failed To Convert startingpoints string: " + __startingpoints + " to int");
                }
            }
            { 
                // The skill and cargo columns below are tokenised exactly like the graphic
                // columns. An empty cell therefore gives an empty list rather than a list holding
                // one empty string.
                string[] s = __defaultskills.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _defaultskills.Add(s[i].Trim());
                }
            }
            { 
                string[] s = __skills.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _skills.Add(s[i].Trim());
                }
            }
            { 
                string[] s = __dropcargobonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _dropcargobonus.Add(s[i].Trim());
                }
            }
            { 
                string[] s = __defaultcargo.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _defaultcargo.Add(s[i].Trim());
                }
            }
            { 
                string[] s = __optionalcargo.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < s.Length; ++i)
                {
                    _optionalcargo.Add(s[i].Trim());
                }
            }
            {
                // The two expected-value columns follow the same parse-or-log rule, defaulting to
                // 0.
                int i;
                if (int.TryParse(__expectedfight, out i)) {
                    _expectedfight = i;
                } else {
                    Debug.LogError("Failed To Convert expectedfight string: " + __expectedfight + " to int");
                }
            }
            {
                int i;
                if (int.TryParse(__expectedsocial, out i)) {
                    _expectedsocial = i;
                } else {
                    Debug.LogError("Failed To Convert expectedsocial string: " + __expectedsocial + " to int");
                }
            }
            {
                // bool.TryParse accepts "true" or "false" in any letter case, with surrounding
                // whitespace. Values such as "1", "yes" or an empty cell fail, so the error is
                // logged and the flag stays false.
                bool b;
                if (bool.TryParse(__canuseweapon, out b)) {
                    _canuseweapon = b;
                } else {
                    Debug.LogError("Failed To Convert canuseweapon string: " + __canuseweapon + " to bool");
                }
            }
            {
                bool b;
                if (bool.TryParse(__canusearmour, out b)) {
                    _canusearmour = b;
                } else {
                    Debug.LogError("Failed To Convert canusearmour string: " + __canusearmour + " to bool");
                }
            }
            {
                bool b;
                if (bool.TryParse(__canusejewlery, out b)) {
                    _canusejewlery = b;
                } else {
                    Debug.LogError("Failed To Convert canusejewlery string: " + __canusejewlery + " to bool");
                }
            }
            {
                bool b;
                if (bool.TryParse(__canuseartifact, out b)) {
                    _canuseartifact = b;
                } else {
                    Debug.LogError("Failed To Convert canuseartifact string: " + __canuseartifact + " to bool");
                }
            }
            // The last two text columns are trimmed like name and race. They are not split, so
            // inner spaces survive.
            _meleeweapon = __meleeweapon.Trim();
            _classicon = __classicon.Trim();
        } //cnstrctr.
        /// <summary>
        /// Must equal the number of cases in GetStringDataByIndex (0 through 19). A caller looping
        /// from 0 to Length - 1 would otherwise miss a column or hit the empty-string fallback.
        /// </summary>
        public int Length
        {
            get {
                return 20;
            }
        }
        /// <summary>
        /// Positional read that simply forwards to GetStringDataByIndex, so it shares that method's
        /// empty-string result for unknown indexes.
        /// </summary>
        public string this[int i] {
            get {
                return GetStringDataByIndex(i);
            }
        }

        /// <summary>
        /// Maps a column position to the string form of its field. The switch order matches the
        /// constructor's parameter order. List columns are rejoined with single spaces, so a cell
        /// read as "a  b" comes back as "a b", not as the original text. Flags come back as "True"
        /// or "False", and an index outside 0–19 returns an empty string instead of throwing.
        /// </summary>
        public string GetStringDataByIndex(int index) {
            string ret = string.Empty;
            switch (index) {
                case 0: 
                    ret = _name.ToString();
                 break;
                case 1: 
                    ret = _description.ToString();
                 break;
                case 2: 
                    ret = string.Join(" ", _graphic.ToArray());
                 break;
                case 3: 
                    ret = string.Join(" ", _graphicfemale.ToArray());
                 break;
                case 4: 
                    ret = _rarity.ToString();
                 break;
                case 5: 
                    ret = _race.ToString();
                 break;
                case 6: 
                    ret = _startingpoints.ToString();
                 break;
                case 7: 
                    ret = string.Join(" ", _defaultskills.ToArray());
                 break;
                case 8: 
                    ret = string.Join(" ", _skills.ToArray());
                 break;
                case 9: 
                    ret = string.Join(" ", _dropcargobonus.ToArray());
                 break;
                case 10: 
                    ret = string.Join(" ", _defaultcargo.ToArray());
                 break;
                case 11: 
                    ret = string.Join(" ", _optionalcargo.ToArray());
                 break;
                case 12: 
                    ret = _expectedfight.ToString();
                 break;
                case 13: 
                    ret = _expectedsocial.ToString();
                 break;
                case 14: 
                    ret = _canuseweapon.ToString();
                 break;
                case 15: 
                    ret = _canusearmour.ToString();
                 break;
                case 16: 
                    ret = _canusejewlery.ToString();
                 break;
                case 17: 
                    ret = _canuseartifact.ToString();
                 break;
                case 18: 
                    ret = _meleeweapon.ToString();
                 break;
                case 19: 
                    ret = _classicon.ToString();
                 break;
            }
            return ret;
        }

        /// <summary>
        /// Name-based counterpart of GetStringDataByIndex, returning the same strings. The lookup
        /// is case-insensitive because the key is lowered first, so "Rarity" and "RARITY" both
        /// match "rarity". An unknown name returns an empty string, while a null name throws on
        /// ToLower.
        /// </summary>
        public string GetStringData(string colID) {
            string ret = string.Empty;
            // Every case label is lowercase. A new column added here needs a lowercase label, or
            // it can never match.
            switch (colID.ToLower()) {
                case "name":
                    ret = _name.ToString();
                 break;
                case "description":
                    ret = _description.ToString();
                 break;
                case "graphic":
                    ret = string.Join(" ", _graphic.ToArray());
                 break;
                case "graphicfemale":
                    ret = string.Join(" ", _graphicfemale.ToArray());
                 break;
                case "rarity":
                    ret = _rarity.ToString();
                 break;
                case "race":
                    ret = _race.ToString();
                 break;
                case "startingpoints":
                    ret = _startingpoints.ToString();
                 break;
                case "defaultskills":
                    ret = string.Join(" ", _defaultskills.ToArray());
                 break;
                case "skills":
                    ret = string.Join(" ", _skills.ToArray());
                 break;
                case "dropcargobonus":
                    ret = string.Join(" ", _dropcargobonus.ToArray());
                 break;
                case "defaultcargo":
                    ret = string.Join(" ", _defaultcargo.ToArray());
                 break;
                case "optionalcargo":
                    ret = string.Join(" ", _optionalcargo.ToArray());
                 break;
                case "expectedfight":
                    ret = _expectedfight.ToString();
                 break;
                case "expectedsocial":
                    ret = _expectedsocial.ToString();
                 break;
                case "canuseweapon":
                    ret = _canuseweapon.ToString();
                 break;
                case "canusearmour":
                    ret = _canusearmour.ToString();
                 break;
                case "canusejewlery":
                    ret = _canusejewlery.ToString();
                 break;
                case "canuseartifact":
                    ret = _canuseartifact.ToString();
                 break;
                case "meleeweapon":
                    ret = _meleeweapon.ToString();
                 break;
                case "classicon":
                    ret = _classicon.ToString();
                 break;
            }
            return ret;
        }

            /// <summary>
            /// Builds a debug string of every column in index order, each as "{column : value} "
            /// with a trailing space. So a row named Elf begins "{name : Elf} {description : ...".
            /// List columns use the same space-joined form as the lookup methods.
            /// </summary>
            public override string ToString()
            {
                string res = string.Empty;
                {
                    res += "{name : " + _name.ToString() + "} ";
                }
                {
                    res += "{description : " + _description.ToString() + "} ";
                }
                {
                    res += "{graphic : " + string.Join(" ", _graphic.ToArray()) + "} ";
                }
                {
                    res += "{graphicfemale : " + string.Join(" ", _graphicfemale.ToArray()) + "} ";
                }
                {
                    res += "{rarity : " + _rarity.ToString() + "} ";
                }
                {
                    res += "{race : " + _race.ToString() + "} ";
                }
                {
                    res += "{startingpoints : " + _startingpoints.ToString() + "} ";
                }
                {
                    res += "{defaultskills : " + string.Join(" ", _defaultskills.ToArray()) + "} ";
                }
                {
                    res += "{skills : " + string.Join(" ", _skills.ToArray()) + "} ";
                }
                {
                    res += "{dropcargobonus : " + string.Join(" ", _dropcargobonus.ToArray()) + "} ";
                }
                {
                    res += "{defaultcargo : " + string.Join(" ", _defaultcargo.ToArray()) + "} ";
                }
                {
                    res += "{optionalcargo : " + string.Join(" ", _optionalcargo.ToArray()) + "} ";
                }
                {
                    res += "{expectedfight : " + _expectedfight.ToString() + "} ";
                }
                {
                    res += "{expectedsocial : " + _expectedsocial.ToString() + "} ";
                }
                {
                    res += "{canuseweapon : " + _canuseweapon.ToString() + "} ";
                }
                {
                    res += "{canusearmour : " + _canusearmour.ToString() + "} ";
                }
                {
                    res += "{canusejewlery : " + _canusejewlery.ToString() + "} ";
                }
                {
                    res += "{canuseartifact : " + _canuseartifact.ToString() + "} ";
                }
                {
                    res += "{meleeweapon : " + _meleeweapon.ToString() + "} ";
                }
                {
                    res += "{classicon : " + _classicon.ToString() + "} ";
                }
                // The result always ends with a space after the last brace. Code that compares or
                // parses this text must allow for it.
                return res;
            }
        }
}
