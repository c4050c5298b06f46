/*
 * Holds one row with a single text column, trimmed on construction, that can be read by index 0 or
 * by the column name "text" in any case. Any other index or name yields an empty string.
 */
namespace GoogleFu{ 
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
 public class UI_RURow : IGoogleFuRow{ 

#region static variable
/// <summary>
/// Maps the column name to its index, matching case 0 in GetStringDataByIndex.
/// </summary>
static Dictionary<string, int> vc = new Dictionary<string, int> { 
{"text", 0}, 
};
#endregion

 public  string _text;

 #region raw transform function 
 // raw transform function
 public UI_RURow(string __text)
 { 
  // Trim throws NullReferenceException if the argument is null.
  _text = __text.Trim();
 }

#endregion
 /// <summary>
 /// Fixed at 1, the number of columns in this row.
 /// </summary>
 public int Length
 {
  get {return 1;}
 }

 public string this[int  i]
  {
   get
    {
     return GetStringDataByIndex(i);
            }
           
       }

 public  string GetStringDataByIndex(int  index)
 {	
  string _ret = string.Empty;
  switch (index)
  {
  case 0 :
  _ret = _text.ToString();
  break;

  }
  return _ret; 

  }

 public  string GetStringData(string colID)
 {
  string _ret = string.Empty;
  switch (colID.ToLower())
  {
   //string
case "text":
_ret =  _text.ToString();
break;
  }
  return _ret; 
  }

 public override string ToString()
 {
  string _ret = string.Empty;
  _ret += "{text : "+_text.ToString()+"} ";
  return _ret;
 }
}
}
