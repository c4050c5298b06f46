/*
 * Wraps one row with a single text column, trimmed when constructed, and returns it by column
 * index, by column name or as a formatted string.
 */
namespace GoogleFu
{
    using UnityEngine;
    using System;
    using GoogleFu;


    [Serializable]
    public class HELP_ENRow : IGoogleFuRow
    {
        public string _text;

        public HELP_ENRow(string __text)
        {
        // Trim is called on the argument, so a null argument throws here, and the stored text
        // never has leading or trailing whitespace.
        _text = __text.Trim();
        }

        public int Length
        {
            get
            {
                return 1;
            }
        }

        public string this[int i]
        {
            get
            {
                return GetStringDataByIndex(i);
            }
        }

        public string GetStringDataByIndex(int index)
        {
            string ret = string.Empty;
            // Only index 0 maps to the text; any other index returns an empty string instead of
            // throwing.
            switch(index)
            {
                                case 0:
                ret = _text.ToString();
break;
                            }
            return ret;
        }

        public string GetStringData(string colID)
        {
            string ret = string.Empty;
            // Names are lowercased first, so "Text" and "TEXT" both match; unknown names return an
            // empty string.
            switch (colID.ToLower())
            {
                                case "text":
	                ret = _text.ToString();
break;
                            }
            return ret;
        }

        public override string ToString()
        {
            string ret = string.Empty;
            ret += "{text : " + _text.ToString() + "} ";
            return ret;
        }
    } //HELP_ENRow
} //GoogleFu
