/*
 * Holds a single trimmed text column and returns it by position or by column name, giving an empty
 * string for any other position or name.
 */
namespace GoogleFu {
    
    [System.Serializable]
    public class UI_ENRow : IGoogleFuRow  {
        public string _text;
        
        public UI_ENRow(string __text)  {
            // Trimming once here means each getter returns the stored value unchanged; a null
            // argument throws.
            _text = __text.Trim();
        }
        
        public int Length  {
            get  {
                // One, since index 0 is the only position the switch below maps.
                return 1;
            }
        }
        
        public System.String this[int i]  {
            get  {
                return GetStringDataByIndex(i);
            }
        }
        
        static System.Collections.Generic.Dictionary<System.String, System.Int32> columnLookup;
        
        public System.String GetStringDataByIndex(System.Int32 index)  {
            System.String value = System.String.Empty;
            switch (index)  {
            case 0:  {
                value = _text.ToString();
                break;
            }
            }
            return value;
        }
        
        public System.String GetStringData(System.String colID)  {
            System.String value = System.String.Empty;
            // Lowercasing makes "Text" or "TEXT" match the text case.
            switch (colID.ToLower())  {
            case "text":  {
                value = _text.ToString();
                break;
            }
            }
            return value;
        }
        
        public override string ToString()  {
            System.String value = System.String.Empty;
            // For text "Hi" this yields "{text : Hi} ", trailing space included.
            value += ("{text : " + _text.ToString()) + "} ";
            return value;
        }
    }
}
