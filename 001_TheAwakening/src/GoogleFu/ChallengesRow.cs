/*
 * Holds one row of eleven text cells, read by position or by column name through the IGoogleFuRow
 * members. Values are trimmed once in the constructor and then only read, so the indexer, both
 * lookup methods and ToString all see the same trimmed text. The column order runs from name and
 * description through offense, defense, firstaction, the two boost columns, the two counter
 * columns, confuse and damageform. Length, the position switch, the name switch and ToString must
 * all follow that order, so adding or reordering a column means editing all four together with the
 * constructor.
 */
namespace GoogleFu {
    using System;
    using UnityEngine;

    [System.SerializableAttribute()]
    public class ChallengesRow: IGoogleFuRow {
        public string _name;
        public string _description;
        public string _offense;
        public string _defense;
        public string _firstaction;
        public string _boostoffense;
        public string _boostdefense;
        public string _counteroffense;
        public string _countertactic;
        public string _confuse;
        public string _damageform;
        /// <summary>
        /// Arguments arrive in column order and each one is trimmed, so surrounding whitespace
        /// never reaches the fields. A null argument makes Trim throw, and then no row is created.
        /// </summary>
        public ChallengesRow(string __name, string __description, string __offense, string __defense, string __firstaction, string __boostoffense, string __boostdefense, string __counteroffense, string __countertactic, string __confuse, string __damageform) {
            _name = __name.Trim();
            _description = __description.Trim();
            _offense = __offense.Trim();
            _defense = __defense.Trim();
            _firstaction = __firstaction.Trim();
            _boostoffense = __boostoffense.Trim();
            _boostdefense = __boostdefense.Trim();
            _counteroffense = __counteroffense.Trim();
            _countertactic = __countertactic.Trim();
            _confuse = __confuse.Trim();
            _damageform = __damageform.Trim();
        }
        /// <summary>
        /// This is a fixed count that matches the eleven cases below. Code that loops from 0 to
        /// Length - 1 over the indexer reaches every column exactly once.
        /// </summary>
        public int Length { get { return 11; } }
        /// <summary>
        /// The indexer simply forwards to GetStringDataByIndex, so this[4] returns _firstaction.
        /// </summary>
        public string this[int i] { get { return GetStringDataByIndex(i); } }
        /// <summary>
        /// Positions follow the constructor's parameter order, from 0 for _name to 10 for
        /// _damageform. Any index outside that range returns string.Empty instead of throwing.
        /// </summary>
        public string GetStringDataByIndex(int index) {
            string ret = string.Empty;
            switch(index) {
                case 0: ret = _name.ToString(); break;
                case 1: ret = _description.ToString(); break;
                case 2: ret = _offense.ToString(); break;
                case 3: ret = _defense.ToString(); break;
                case 4: ret = _firstaction.ToString(); break;
                case 5: ret = _boostoffense.ToString(); break;
                case 6: ret = _boostdefense.ToString(); break;
                case 7: ret = _counteroffense.ToString(); break;
                case 8: ret = _countertactic.ToString(); break;
                case 9: ret = _confuse.ToString(); break;
                case 10: ret = _damageform.ToString(); break;
            }
            return ret;
        }
        /// <summary>
        /// The column name is lower-cased before matching, so "BoostOffense" and "boostoffense"
        /// both return _boostoffense. The keys have no separators, so "boost_offense" or "first
        /// action" match nothing and return string.Empty.
        /// </summary>
        public string GetStringData(string colID) {
            string ret = string.Empty;
            switch(colID.ToLower()) {
                case "name": ret = _name.ToString(); break;
                case "description": ret = _description.ToString(); break;
                case "offense": ret = _offense.ToString(); break;
                case "defense": ret = _defense.ToString(); break;
                case "firstaction": ret = _firstaction.ToString(); break;
                case "boostoffense": ret = _boostoffense.ToString(); break;
                case "boostdefense": ret = _boostdefense.ToString(); break;
                case "counteroffense": ret = _counteroffense.ToString(); break;
                case "countertactic": ret = _countertactic.ToString(); break;
                case "confuse": ret = _confuse.ToString(); break;
                case "damageform": ret = _damageform.ToString(); break;
            }
            return ret;
        }
        /// <summary>
        /// Each cell is written as "{column : value} " with a trailing space. For a row whose name
        /// is "X" and whose other cells are empty, the output begins with "{name : X} {description
        /// : } ".
        /// </summary>
        public override string ToString() {
            string ret = string.Empty;
            ret += "{name : " + _name.ToString() + "} ";
            ret += "{description : " + _description.ToString() + "} ";
            ret += "{offense : " + _offense.ToString() + "} ";
            ret += "{defense : " + _defense.ToString() + "} ";
            ret += "{firstaction : " + _firstaction.ToString() + "} ";
            ret += "{boostoffense : " + _boostoffense.ToString() + "} ";
            ret += "{boostdefense : " + _boostdefense.ToString() + "} ";
            ret += "{counteroffense : " + _counteroffense.ToString() + "} ";
            ret += "{countertactic : " + _countertactic.ToString() + "} ";
            ret += "{confuse : " + _confuse.ToString() + "} ";
            ret += "{damageform : " + _damageform.ToString() + "} ";
            return ret;
        }
    }
}
