/*
 * Wraps one row with a single text column, stored trimmed, and returns that value by position, by
 * column name, or as a braced "{text : ...}" string.
 */
namespace GoogleFu {
  
  
  [System.Serializable()]
  public  class HELP_FRRow : IGoogleFuRow {
    
    public string _text;
    
    public HELP_FRRow(string __text) {
      // A null argument throws here, because Trim is called on it.
      this._text = __text.Trim();
    }
    
    public int Length {
      get {
        return 1;
      }
    }
    
    public string this[int i] {
      get {
        return this.GetStringDataByIndex(i);
      }
    }
    
    public string GetStringDataByIndex(int index) {
      string returnValue = string.Empty;
      // Only index 0 maps to the text; any other index returns the empty string.
      switch (index) {
        case 0:
          returnValue = this._text.ToString();
          break;
      }
      return returnValue;
    }

    public string GetStringData(string colID) {
      string returnValue = string.Empty;
      // Lowercasing makes the lookup case-insensitive, so "Text" also matches; unknown names
      // return the empty string.
      switch (colID.ToLower()) {
        case "text":
          returnValue = this._text.ToString();
          break;
      }
      return returnValue;
    }
    
    public override string ToString() {
      string returnValue = string.Empty;
      returnValue = returnValue + "{text : " + this._text.ToString() + "} ";
      return returnValue;
    }
  }
}
