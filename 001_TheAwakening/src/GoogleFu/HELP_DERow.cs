using System;
using GoogleFu;

namespace GoogleFu
{
    /// <summary>
    /// One row with a single text column, readable by position or by column name.
    /// </summary>
    [Serializable]
	public class HELP_DERow : IGoogleFuRow 
	{
		/// <summary>
		/// 内容
		/// </summary>
		public string _text; 

        public HELP_DERow(string __text)
		{
			// Trimming drops surrounding whitespace, and a null argument throws here.
			this._text = __text.Trim(); 
		}

        public int Length
        {
            // One column, matching index 0 and the "text" ID.
            get{ return 1; }
        }

        public string this[int i]
        {
            get { return GetStringDataByIndex(i); } 
        }
		public string GetStringDataByIndex(int index)
		{
            string ret = string.Empty; 
            // Only index 0 maps to the text; any other index returns an empty string.
            switch(index)
            {
                case 0: ret =_text.ToString(); break;
            }
            return ret;
		}
		public string GetStringData(string colID)
		{
            string ret = string.Empty; 
            // Lowercasing makes the lookup case-insensitive, so "Text" also matches.
            switch(colID.ToLower())
            {
                case "text": ret =_text.ToString(); break;
            }
            return ret;
		}

        public override string ToString()
        {
            string ret = string.Empty;
            // For example, text "Hi" gives "{text : Hi} ", with a trailing space.
            ret +=  "{text : " + _text.ToString() + "} ";
            return ret;
        }
	} 
}
