/*
 * Holds one row of item data with seven text columns: five plain strings and two space-separated
 * lists. The constructor trims each value and splits the lists on spaces. The accessors read the
 * columns back in one fixed order, by position or by lowercase column name, rejoining lists with
 * single spaces.
 */
using System.Collections.Generic;
using System;
using GoogleFu;

namespace GoogleFu { //ItemSpritesRow
[Serializable]
public class ItemSpritesRow : IGoogleFuRow{
	public string _name /* name */;
	public string _description /* description */;
	public string _icon /* icon */;
	public string _receipe /* receipe */;
	public string _mainmaterial /* mainmaterial */;
	/// <summary>
	/// Filled only by the constructor: the input "  a  b " yields the entries "a" and "b".
	/// </summary>
	public List<string> _secondarymaterial = new List<string>();
	public List<string> _bonusitemattributes = new List<string>();
	/// <summary>
	/// Each argument must be non-null, since it is trimmed or split without a check.
	/// </summary>
	public ItemSpritesRow(string __name, string __description, string __icon, string __receipe, string __mainmaterial, string __secondarymaterial, string __bonusitemattributes)
	{
		_name = __name.Trim();
		_description = __description.Trim();
		_icon = __icon.Trim();
		_receipe = __receipe.Trim();
		_mainmaterial = __mainmaterial.Trim();
		{ string[] __array = __secondarymaterial.Split(" ".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			for(int i = 0; i < __array.Length; i++)
			{
				_secondarymaterial.Add( __array[i].Trim());
			}
		}
		{ string[] __array = __bonusitemattributes.Split(" ".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			for(int i = 0; i < __array.Length; i++)
			{
				_bonusitemattributes.Add( __array[i].Trim());
			}
		}
	}
	public int Length { get { return 7; } }
	public string this[int i] {
		get {
			switch(i)
			{
			case 0: return _name.ToString();
			case 1: return _description.ToString();
			case 2: return _icon.ToString();
			case 3: return _receipe.ToString();
			case 4: return _mainmaterial.ToString();
			// A value read back can differ from the constructor input: "a  b" returns as "a b".
			case 5: return string.Join(" ", _secondarymaterial.ToArray());
			case 6: return string.Join(" ", _bonusitemattributes.ToArray());
			}
			// Indexes outside 0 to 6, negatives included, give an empty string instead of an
			// exception.
			return string.Empty;
		}
	}
	public string GetStringDataByIndex(int index){
		switch(index)
		{
		case 0: return _name.ToString();
		case 1: return _description.ToString();
		case 2: return _icon.ToString();
		case 3: return _receipe.ToString();
		case 4: return _mainmaterial.ToString();
		case 5: return string.Join(" ", _secondarymaterial.ToArray());
		case 6: return string.Join(" ", _bonusitemattributes.ToArray());
		}
		return string.Empty;
	}
	public string GetStringData(string colID){
		// Lowercasing makes column names case-insensitive; unknown names give an empty string.
		switch(colID.ToLower())
		{
		case "name": return _name.ToString();
		case "description": return _description.ToString();
		case "icon": return _icon.ToString();
		case "receipe": return _receipe.ToString();
		case "mainmaterial": return _mainmaterial.ToString();
		case "secondarymaterial": return string.Join(" ", _secondarymaterial.ToArray());
		case "bonusitemattributes": return string.Join(" ", _bonusitemattributes.ToArray());
		}
		return string.Empty;
	}
	/// <summary>
	/// Each pair is written as "{column : value} ", so the result ends with a space.
	/// </summary>
	public override string ToString(){
		string ret = string.Empty;
		ret += "{name : " + _name.ToString() + "} ";
		ret += "{description : " + _description.ToString() + "} ";
		ret += "{icon : " + _icon.ToString() + "} ";
		ret += "{receipe : " + _receipe.ToString() + "} ";
		ret += "{mainmaterial : " + _mainmaterial.ToString() + "} ";
		ret += "{secondarymaterial : " + string.Join(" ", _secondarymaterial.ToArray()) + "} ";
		ret += "{bonusitemattributes : " + string.Join(" ", _bonusitemattributes.ToArray()) + "} ";
		return ret;
	}

	static Dictionary<string, int> ____ColOrderMap;
}

} //end of namespace GoogleFu
