/*
 * Holds one row of four text cells and lets callers read them by position or by column name
 * through the IGoogleFuRow members. The constructor trims each value once, so every lookup and
 * ToString return the trimmed text. Length, the position switch and the name switch all describe
 * the same four columns in the same order: blunt, preceding, poisoneus, leech.
 */
namespace GoogleFu {
    using System;
    using UnityEngine;

    [System.SerializableAttribute()]
    public class ChallengeSpecialsRow: IGoogleFuRow {
        public string _blunt;
        public string _preceding;
        public string _poisoneus;
        public string _leech;
        /// <summary>
        /// Every argument must be non-null, because calling Trim on a null string throws
        /// NullReferenceException and no field is checked afterwards.
        /// </summary>
        public ChallengeSpecialsRow(string __blunt, string __preceding, string __poisoneus, string __leech) {
            _blunt = __blunt.Trim();
            _preceding = __preceding.Trim();
            _poisoneus = __poisoneus.Trim();
            _leech = __leech.Trim();
        }
        public int Length { get { return 4; } }
        public string this[int i] { get { return GetStringDataByIndex(i); } }
        /// <summary>
        /// Any index outside 0 to 3, negative ones included, matches no case and returns
        /// string.Empty rather than throwing.
        /// </summary>
        public string GetStringDataByIndex(int index) {
            string ret = string.Empty;
            switch(index) {
                case 0: ret = _blunt.ToString(); break;
                case 1: ret = _preceding.ToString(); break;
                case 2: ret = _poisoneus.ToString(); break;
                case 3: ret = _leech.ToString(); break;
            }
            return ret;
        }
        /// <summary>
        /// The name is lower-cased before matching, so "Leech" finds _leech. An unknown name
        /// returns string.Empty, and a null colID throws.
        /// </summary>
        public string GetStringData(string colID) {
            string ret = string.Empty;
            switch(colID.ToLower()) {
                case "blunt": ret = _blunt.ToString(); break;
                case "preceding": ret = _preceding.ToString(); break;
                case "poisoneus": ret = _poisoneus.ToString(); break;
                case "leech": ret = _leech.ToString(); break;
            }
            return ret;
        }
        public override string ToString() {
            string ret = string.Empty;
            ret += "{blunt : " + _blunt.ToString() + "} ";
            ret += "{preceding : " + _preceding.ToString() + "} ";
            ret += "{poisoneus : " + _poisoneus.ToString() + "} ";
            ret += "{leech : " + _leech.ToString() + "} ";
            return ret;
        }
    }
}
