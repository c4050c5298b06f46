/*
 * Holds one row of item help data built from eleven strings. The constructor parses one integer
 * column, splits three space-separated columns into string lists and trims the other seven. The
 * same eleven values can be read back as strings in three ways: by column index 0 to 10 through
 * the indexer or GetStringDataByIndex, by lowercase column name through GetStringData, or all at
 * once through ToString. List columns are rejoined with single spaces, so repeated, leading or
 * trailing spaces in the input are not reproduced. An unknown index or name returns an empty
 * string.
 */
namespace GoogleFu
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using UnityEngine;
	
	
	[System.Serializable()]
	public class ItemHelpRow : IGoogleFuRow
	{
		/// <summary>
		/// Stays 0 when the constructor's text is not a valid Int32, because that failure is only
		/// logged.
		/// </summary>
		public System.Int32 _buttonhintlength;
		/// <summary>
		/// List fields are created here so the constructor can Add to them. Empty or all-space
		/// input leaves them empty rather than null.
		/// </summary>
		public System.Collections.Generic.List<System.String> _tutorials = new System.Collections.Generic.List<System.String>();
		public System.Collections.Generic.List<System.String> _basicactions = new System.Collections.Generic.List<System.String>();
		public System.String _isdismantable;
		public System.String _isdestructable;
		public System.String _gainedfocuseffect;
		public System.String _basicactioneffect;
		public System.Collections.Generic.List<System.String> _musicloop = new System.Collections.Generic.List<System.String>();
		public System.String _tooltipheader;
		public System.String _tooltipbody;
		public System.String _theodorhelptrigger;
		
		/// <summary>
		/// Every argument is trimmed or split without a null check, so a null argument throws.
		/// Arguments come in the same order as column indices 0 to 10.
		/// </summary>
		public ItemHelpRow(System.String __buttonhintlength, System.String __tutorials, System.String __basicactions, System.String __isdismantable, System.String __isdestructable, System.String __gainedfocuseffect, System.String __basicactioneffect, System.String __musicloop, System.String __tooltipheader, System.String __tooltipbody, System.String __theodorhelptrigger)
		{
			int tryInt;
			// For example, "12" gives 12. Input such as "12.5" or "" fails, logs an error, keeps 0
			// and lets construction continue.
			if (System.Int32.TryParse(__buttonhintlength, out tryInt)) {
				_buttonhintlength = tryInt;
			}
			else {
				Debug.LogError("Failed To Convert buttonhintlength string: " + __buttonhintlength + " to int");
			}
			
			// Splitting on spaces with RemoveEmptyEntries turns "a  b " into ["a", "b"], and an
			// empty string into no items. The Trim on each item then removes only non-space
			// whitespace such as tabs.
			string[] tutorialsArr = __tutorials.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int tutorialsArrIndex=0; tutorialsArrIndex < tutorialsArr.Length; tutorialsArrIndex++)			{
				_tutorials.Add(tutorialsArr[tutorialsArrIndex].Trim());
			}
			
			string[] basicactionsArr = __basicactions.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int basicactionsArrIndex=0; basicactionsArrIndex < basicactionsArr.Length; basicactionsArrIndex++)			{
				_basicactions.Add(basicactionsArr[basicactionsArrIndex].Trim());
			}
			
			_isdismantable = __isdismantable.Trim();
			_isdestructable = __isdestructable.Trim();
			_gainedfocuseffect = __gainedfocuseffect.Trim();
			_basicactioneffect = __basicactioneffect.Trim();
			
			string[] musicloopArr = __musicloop.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
			for (int musicloopArrIndex=0; musicloopArrIndex < musicloopArr.Length; musicloopArrIndex++)			{
				_musicloop.Add(musicloopArr[musicloopArrIndex].Trim());
			}
			
			_tooltipheader = __tooltipheader.Trim();
			_tooltipbody = __tooltipbody.Trim();
			_theodorhelptrigger = __theodorhelptrigger.Trim();
		}
		
		
		private static System.Collections.Generic.Dictionary<string, int> _ColumnIndexMap;
		/// <summary>
		/// A fixed column count that matches the indices 0 to 10 handled by GetStringDataByIndex.
		/// </summary>
		public int Length
		{
			get
			{
				return 11;
			}
		}
		
		
		////<summary>
		/// Get member value string by using a col id
		//</summary>
        public string this[int i]
        {
            get 
			{
				return this.GetStringDataByIndex(i);
			}
        }
		
		
		////<summary>
		/// Get member value string by using a col id
		//</summary>
		public string GetStringDataByIndex(int index)
		{
			string value = string.Empty;
			// An index outside 0 to 10 matches no case and returns the empty string instead of
			// throwing.
			switch(index)
			{
				case 0:
					value = this._buttonhintlength.ToString();
					break;
				case 1:
					// Items are rejoined with one space, so a list ["a", "b"] reads back as "a b".
					value = string.Join(" ", this._tutorials.ToArray());
					break;
				case 2:
					value = string.Join(" ", this._basicactions.ToArray());
					break;
				case 3:
					value = this._isdismantable.ToString();
					break;
				case 4:
					value = this._isdestructable.ToString();
					break;
				case 5:
					value = this._gainedfocuseffect.ToString();
					break;
				case 6:
					value = this._basicactioneffect.ToString();
					break;
				case 7:
					value = string.Join(" ", this._musicloop.ToArray());
					break;
				case 8:
					value = this._tooltipheader.ToString();
					break;
				case 9:
					value = this._tooltipbody.ToString();
					break;
				case 10:
					value = this._theodorhelptrigger.ToString();
					break;
			}
			return value;
		}
		
		
		////<summary>
		/// Get member value string by using a col id
		//</summary>
		public string GetStringData(string colID)
		{
			string value = string.Empty;
			// colID is lowercased before matching, so "ToolTipHeader" finds tooltipheader. A null
			// colID throws.
			switch(colID.ToLower())
			{
				case "buttonhintlength":
					value = this._buttonhintlength.ToString();
					break;
				case "tutorials":
					value = string.Join(" ", this._tutorials.ToArray());
					break;
				case "basicactions":
					value = string.Join(" ", this._basicactions.ToArray());
					break;
				case "isdismantable":
					value = this._isdismantable.ToString();
					break;
				case "isdestructable":
					value = this._isdestructable.ToString();
					break;
				case "gainedfocuseffect":
					value = this._gainedfocuseffect.ToString();
					break;
				case "basicactioneffect":
					value = this._basicactioneffect.ToString();
					break;
				case "musicloop":
					value = string.Join(" ", this._musicloop.ToArray());
					break;
				case "tooltipheader":
					value = this._tooltipheader.ToString();
					break;
				case "tooltipbody":
					value = this._tooltipbody.ToString();
					break;
				case "theodorhelptrigger":
					value = this._theodorhelptrigger.ToString();
					break;
			}
			return value;
		}

		public override string ToString()
		{
			string word = string.Empty;
			// The output is one line of "{name : value} " pairs; list fields show their items
			// separated by spaces.
			word += "{buttonhintlength : " + this._buttonhintlength.ToString() +  "} ";
			word += "{tutorials : " + string.Join(" ", this._tutorials.ToArray()) +  "} ";
			word += "{basicactions : " + string.Join(" ", this._basicactions.ToArray()) +  "} ";
			word += "{isdismantable : " + this._isdismantable.ToString() +  "} ";
			word += "{isdestructable : " + this._isdestructable.ToString() +  "} ";
			word += "{gainedfocuseffect : " + this._gainedfocuseffect.ToString() +  "} ";
			word += "{basicactioneffect : " + this._basicactioneffect.ToString() +  "} ";
			word += "{musicloop : " + string.Join(" ", this._musicloop.ToArray()) +  "} ";
			word += "{tooltipheader : " + this._tooltipheader.ToString() +  "} ";
			word += "{tooltipbody : " + this._tooltipbody.ToString() +  "} ";
			// Every pair, including this last one, ends with a space, so the returned string
			// always ends in a space.
			word += "{theodorhelptrigger : " + this._theodorhelptrigger.ToString() +  "} ";
			return word;
		}
	}
}
