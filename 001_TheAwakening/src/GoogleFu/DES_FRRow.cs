/*
 * Holds one trimmed text value as a single-column row and returns it by column index, by
 * case-insensitive column name, or as a braced string.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using GoogleFu;

namespace GoogleFu
{
    [System.Serializable]
    public class DES_FRRow : IGoogleFuRow 
    {                 
        public string _text;
    
        //public  block to create new instance from string line
        public DES_FRRow(string __text)
        {
            // Trimming here means the stored text never has leading or trailing whitespace, and a
            // null argument throws.
            _text = __text.Trim();
        }     

  
        public int Length
        {
            // One column, matching the single index that GetStringDataByIndex resolves.
            get { return 1; }
        }

        public string this[int i]
        {
            get {
                    return GetStringDataByIndex (i);
              }
        }

        public string GetStringDataByIndex(int index)
        {                
            var strResult = string.Empty;
            switch (index)
            {
                case 0:
                    strResult = _text.ToString();
                    break;
                // Any index other than 0, including negatives, returns an empty string instead of
                // throwing.
                default:
                    break;
            }                
            return strResult;
        }

        public string GetStringData(string colID)
        {
            var strResult = string.Empty;
            // Lowercasing first lets "Text" or "TEXT" match too.
            switch (colID.ToLower())
            {
                case "text":
                    strResult = _text.ToString();
                    break;
                default:
                    break;
            }                
            return strResult;
        }
   

        private static Dictionary<string, int> tu;     
        public override string ToString()
        {
            var strResult = string.Empty;
            strResult += ("{");
            // Example: text "Bonjour" gives "{text : Bonjour} " with a trailing space.
            strResult += ("text : "+_text.ToString()+ "} ");
            return strResult;
        }
    }      
}
