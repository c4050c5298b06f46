/*
 * Holds typed rows of three spreadsheet-style tables (key mappings, races and recipes), each built
 * from one string per column and reading its cells back as strings through the IGoogleFuRow
 * members. Each constructor trims text cells, splits list cells on spaces into string lists, and
 * parses number and flag cells with TryParse. When a cell fails to parse, it logs a Unity error
 * and leaves the field at its default. Reads go either by zero-based position through the indexer
 * and GetStringDataByIndex, or by column name through GetStringData, and both return an empty
 * string for an unknown column. Length gives the count of positions the index switch covers, so
 * callers can loop from 0 to Length - 1.
 */
using System;
using System.Collections.Generic;

namespace GoogleFu
{
/// <summary>
/// Two text columns; the constructor trims both and every getter returns them as stored.
/// </summary>
[System.Serializable]
public class KeyMappingRow : IGoogleFuRow
{
    
    public string _console;
    
    public string _pc;
    
    
    /// <summary>
    /// Each argument must be non-null, since Trim is called on it; a cell given as " X " is stored
    /// as "X".
    /// </summary>
    public KeyMappingRow(string __console, string __pc)

    {
		
		    _console = __console.Trim();
		
		    _pc = __pc.Trim();
		
	}


    /// <summary>
    /// Must stay equal to the number of cases in GetStringDataByIndex: here 2, for indices 0 and 1.
    /// </summary>
    public int Length { get { return 2; }}

    /// <summary>
    /// Read-only and delegating, so the indexer and GetStringDataByIndex cannot disagree; this[5]
    /// yields an empty string rather than throwing.
    /// </summary>
    public string this[int i] 
    {
	    get 
	    {
		    return GetStringDataByIndex(i);
	    }
    }
    
    public string GetStringDataByIndex(int index)
    {
    	string returnValue = string.Empty;
        // Index 0 is console and 1 is pc; any other value, negative ones included, matches no case
        // and leaves the empty string.
        switch(index)
        {
            case 0:
            returnValue = _console.ToString();
            break;
            case 1:
            returnValue = _pc.ToString();
            break;
        }
    	return returnValue;
    }

    public string GetStringData(string colID)
    {
    	string returnValue = string.Empty;
        // colID is lowercased before matching, so "PC" and "pc" both reach the pc case; a null
        // colID throws on ToLower, and an unknown name returns the empty string.
        switch(colID.ToLower())
        {
            case "console":
            returnValue = _console.ToString();
            break;
            case "pc":
            returnValue = _pc.ToString();
            break;
        }
    	return returnValue;
    }

	/// <summary>
	/// Produces "{console : X} {pc : Y} ", with a space after every pair, the last one included.
	/// </summary>
	public override string ToString()
	{
		string returnValue = string.Empty;
		
		returnValue += "{console : " + _console.ToString() + "} ";
		
		returnValue += "{pc : " + _pc.ToString() + "} ";
		
		return returnValue;
	}
} //KeyMappingRow<KeyMapping>

/// <summary>
/// Six columns, three of which are space-separated lists stored as List&lt;string&gt;.
/// </summary>
[System.Serializable]
public class RacesRow : IGoogleFuRow
{
    
    public string _family;
    
    /// <summary>
    /// Initialized at declaration so the constructor can Add to it directly, and so an empty cell
    /// yields an empty list rather than null.
    /// </summary>
    public List<string> _minattributes = new List<string>();
    
    public List<string> _commonextras = new List<string>();
    
    public List<string> _rareextras = new List<string>();
    
    public string _description;
    
    public string _icon;
    
    
    /// <summary>
    /// Argument order matches the positions used by GetStringDataByIndex: family 0, description 1,
    /// the three lists 2 to 4, icon 5.
    /// </summary>
    public RacesRow(string __family, string __description, string __minattributes, string __commonextras, string __rareextras, string __icon)

    {
		
		    _family = __family.Trim();
		
		    _description = __description.Trim();
		

		
		    // Splits only on the space character and drops empty pieces, so "a  b " gives two
		    // items, "a" and "b", and an empty or all-space cell gives none. The Trim on each
		    // piece removes other edge whitespace, but a tab between two words keeps them as one
		    // item.
		    string[] minattributessplitResult = __minattributes.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < minattributessplitResult.Length; i++)
		    {
		        _minattributes.Add(minattributessplitResult[i].Trim());
		    }
		

		
		    // Same splitting rule as minattributes; the three list cells are handled
		    // independently.
		    string[] commonextrassplitResult = __commonextras.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < commonextrassplitResult.Length; i++)
		    {
		        _commonextras.Add(commonextrassplitResult[i].Trim());
		    }
		

		
		    string[] rareextrassplitResult = __rareextras.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < rareextrassplitResult.Length; i++)
		    {
		        _rareextras.Add(rareextrassplitResult[i].Trim());
		    }
		
		
		    _icon = __icon.Trim();
		
	}


    /// <summary>
    /// Six positions, 0 to 5, matching the cases below.
    /// </summary>
    public int Length { get { return 6; }}

    public string this[int i] 
    {
	    get 
	    {
		    return GetStringDataByIndex(i);
	    }
    }
    
    public string GetStringDataByIndex(int index)
    {
    	string returnValue = string.Empty;
        switch(index)
        {
            case 0:
            returnValue = _family.ToString();
            break;
            case 1:
            returnValue = _description.ToString();
            break;
            case 2:
            // List cells are rejoined with single spaces, so the text read back is normalized: a
            // cell given as " str  dex " reads back as "str dex".
            returnValue = string.Join(" ", _minattributes.ToArray());
            break;
            case 3:
            returnValue = string.Join(" ", _commonextras.ToArray());
            break;
            case 4:
            returnValue = string.Join(" ", _rareextras.ToArray());
            break;
            case 5:
            returnValue = _icon.ToString();
            break;
        }
    	return returnValue;
    }

    public string GetStringData(string colID)
    {
    	string returnValue = string.Empty;
        // Column names are matched in lowercase with no separators, for example "minattributes";
        // "min attributes" matches nothing and returns the empty string.
        switch(colID.ToLower())
        {
            case "family":
            returnValue = _family.ToString();
            break;
            case "description":
            returnValue = _description.ToString();
            break;
            case "minattributes":
            returnValue = string.Join(" ", _minattributes.ToArray());
            break;
            case "commonextras":
            returnValue = string.Join(" ", _commonextras.ToArray());
            break;
            case "rareextras":
            returnValue = string.Join(" ", _rareextras.ToArray());
            break;
            case "icon":
            returnValue = _icon.ToString();
            break;
        }
    	return returnValue;
    }

	/// <summary>
	/// Lists appear space-joined inside their braces, so an empty list prints as "{commonextras : }
	/// ".
	/// </summary>
	public override string ToString()
	{
		string returnValue = string.Empty;
		
		returnValue += "{family : " + _family.ToString() + "} ";
		
		returnValue += "{description : " + _description.ToString() + "} ";
		
		returnValue += "{minattributes : " + string.Join(" ", _minattributes.ToArray()) + "} ";
		
		returnValue += "{commonextras : " + string.Join(" ", _commonextras.ToArray()) + "} ";
		
		returnValue += "{rareextras : " + string.Join(" ", _rareextras.ToArray()) + "} ";
		
		returnValue += "{icon : " + _icon.ToString() + "} ";
		
		return returnValue;
	}
} //RacesRow<Races>

/// <summary>
/// Eighteen columns: four text, four lists, two integers and eight flags.
/// </summary>
[System.Serializable]
public class RecipesRow : IGoogleFuRow
{
    
    public string _name;
    
    public string _description;
    
    public string _icon;
    
    public string _parent;
    
    public List<string> _itemattributes = new List<string>();
    
    public List<string> _material1 = new List<string>();
    
    public List<string> _material2 = new List<string>();
    
    public List<string> _katalisator = new List<string>();
    
    /// <summary>
    /// Stays 0 when its cell fails to parse, which looks the same as a cell that held 0.
    /// </summary>
    public int _count;
    
    public int _requiresresearch;
    
    /// <summary>
    /// Like the other seven flags, stays false when its cell is not a valid boolean.
    /// </summary>
    public bool _righthand;
    
    public bool _lefthand;
    
    public bool _body;
    
    public bool _ranged;
    
    public bool _tool;
    
    public bool _jewellery;
    
    public bool _artifact;
    
    public bool _canbedismantled;
    
    
    /// <summary>
    /// Arguments arrive in the same order as the index positions 0 to 17 used by
    /// GetStringDataByIndex. The text, list, int and bool arguments must all be non-null, since the
    /// text and list cells call Trim or Split on them.
    /// </summary>
    public RecipesRow(string __name, string __description, string __icon, string __parent, string __itemattributes, string __material1, string __material2, string __katalisator, string __count, string __requiresresearch, string __righthand, string __lefthand, string __body, string __ranged, string __tool, string __jewellery, string __artifact, string __canbedismantled)

    {
		
		    _name = __name.Trim();
		
		    _description = __description.Trim();
		
		    _icon = __icon.Trim();
		
		    _parent = __parent.Trim();
		

		
		    // Splits on spaces and drops empties, so "iron  wood" gives two items and a blank cell
		    // gives an empty list.
		    string[] itemattributessplitResult = __itemattributes.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < itemattributessplitResult.Length; i++)
		    {
		        _itemattributes.Add(itemattributessplitResult[i].Trim());
		    }
		

		
		    string[] material1splitResult = __material1.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < material1splitResult.Length; i++)
		    {
		        _material1.Add(material1splitResult[i].Trim());
		    }
		

		
		    string[] material2splitResult = __material2.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < material2splitResult.Length; i++)
		    {
		        _material2.Add(material2splitResult[i].Trim());
		    }
		

		
		    string[] katalisatorsplitResult = __katalisator.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    for (int i = 0; i < katalisatorsplitResult.Length; i++)
		    {
		        _katalisator.Add(katalisatorsplitResult[i].Trim());
		    }
		

		
            // int.TryParse allows a sign and surrounding whitespace, so " 3 " gives 3. "3.5", an
            // empty cell or a value beyond the int range fails, logs an error and leaves _count at
            // 0; construction carries on either way.
            int counttempValue;
            if (int.TryParse(__count, out counttempValue))
            {
                _count = counttempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert count string: " + __count + " to int");
            }
        
		
            // Parsed as an integer, not a flag, so "true" here fails and leaves 0.
            int requiresresearchtempValue;
            if (int.TryParse(__requiresresearch, out requiresresearchtempValue))
            {
                _requiresresearch = requiresresearchtempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert requiresresearch string: " + __requiresresearch + " to int");
            }
        
		
            // bool.TryParse accepts "true" or "false" in any letter case with surrounding
            // whitespace; "1", "yes" or an empty cell fails, logs an error and leaves the flag
            // false.
            bool righthandtempValue;
            if (bool.TryParse(__righthand, out righthandtempValue))
            {
                _righthand = righthandtempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert righthand string: " + __righthand + " to bool");
            }
        
		
            bool lefthandtempValue;
            if (bool.TryParse(__lefthand, out lefthandtempValue))
            {
                _lefthand = lefthandtempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert lefthand string: " + __lefthand + " to bool");
            }
        
		
            bool bodytempValue;
            if (bool.TryParse(__body, out bodytempValue))
            {
                _body = bodytempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert body string: " + __body + " to bool");
            }
        
		
            bool rangedtempValue;
            if (bool.TryParse(__ranged, out rangedtempValue))
            {
                _ranged = rangedtempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert ranged string: " + __ranged + " to bool");
            }
        
		
            bool tooltempValue;
            if (bool.TryParse(__tool, out tooltempValue))
            {
                _tool = tooltempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert tool string: " + __tool + " to bool");
            }
        
		
            bool jewellerytempValue;
            if (bool.TryParse(__jewellery, out jewellerytempValue))
            {
                _jewellery = jewellerytempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert jewellery string: " + __jewellery + " to bool");
            }
        
		
            bool artifacttempValue;
            if (bool.TryParse(__artifact, out artifacttempValue))
            {
                _artifact = artifacttempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert artifact string: " + __artifact + " to bool");
            }
        
		
            // Each parse is independent, so one bad cell logs its own error without stopping the
            // remaining fields from being set.
            bool canbedismantledtempValue;
            if (bool.TryParse(__canbedismantled, out canbedismantledtempValue))
            {
                _canbedismantled = canbedismantledtempValue;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert canbedismantled string: " + __canbedismantled + " to bool");
            }
        
	}


    /// <summary>
    /// Must stay equal to the number of cases in GetStringDataByIndex: 18, for indices 0 to 17.
    /// </summary>
    public int Length { get { return 18; }}

    public string this[int i] 
    {
	    get 
	    {
		    return GetStringDataByIndex(i);
	    }
    }
    
    public string GetStringDataByIndex(int index)
    {
    	string returnValue = string.Empty;
        // Positions 0 to 3 are text, 4 to 7 lists, 8 and 9 integers, and 10 to 17 flags; any other
        // index returns the empty string.
        switch(index)
        {
            case 0:
            returnValue = _name.ToString();
            break;
            case 1:
            returnValue = _description.ToString();
            break;
            case 2:
            returnValue = _icon.ToString();
            break;
            case 3:
            returnValue = _parent.ToString();
            break;
            case 4:
            returnValue = string.Join(" ", _itemattributes.ToArray());
            break;
            case 5:
            returnValue = string.Join(" ", _material1.ToArray());
            break;
            case 6:
            returnValue = string.Join(" ", _material2.ToArray());
            break;
            case 7:
            returnValue = string.Join(" ", _katalisator.ToArray());
            break;
            case 8:
            // Numbers and flags are formatted back with ToString, so a flag cell given as "true"
            // reads back as "True", and a count cell given as "+03" reads back as "3".
            returnValue = _count.ToString();
            break;
            case 9:
            returnValue = _requiresresearch.ToString();
            break;
            case 10:
            returnValue = _righthand.ToString();
            break;
            case 11:
            returnValue = _lefthand.ToString();
            break;
            case 12:
            returnValue = _body.ToString();
            break;
            case 13:
            returnValue = _ranged.ToString();
            break;
            case 14:
            returnValue = _tool.ToString();
            break;
            case 15:
            returnValue = _jewellery.ToString();
            break;
            case 16:
            returnValue = _artifact.ToString();
            break;
            case 17:
            returnValue = _canbedismantled.ToString();
            break;
        }
    	return returnValue;
    }

    public string GetStringData(string colID)
    {
    	string returnValue = string.Empty;
        // Matching uses the lowercase forms in the case labels, so the name must be spelled
        // exactly as there, for example "katalisator"; anything else returns the empty string.
        switch(colID.ToLower())
        {
            case "name":
            returnValue = _name.ToString();
            break;
            case "description":
            returnValue = _description.ToString();
            break;
            case "icon":
            returnValue = _icon.ToString();
            break;
            case "parent":
            returnValue = _parent.ToString();
            break;
            case "itemattributes":
            returnValue = string.Join(" ", _itemattributes.ToArray());
            break;
            case "material1":
            returnValue = string.Join(" ", _material1.ToArray());
            break;
            case "material2":
            returnValue = string.Join(" ", _material2.ToArray());
            break;
            case "katalisator":
            returnValue = string.Join(" ", _katalisator.ToArray());
            break;
            case "count":
            returnValue = _count.ToString();
            break;
            case "requiresresearch":
            returnValue = _requiresresearch.ToString();
            break;
            case "righthand":
            returnValue = _righthand.ToString();
            break;
            case "lefthand":
            returnValue = _lefthand.ToString();
            break;
            case "body":
            returnValue = _body.ToString();
            break;
            case "ranged":
            returnValue = _ranged.ToString();
            break;
            case "tool":
            returnValue = _tool.ToString();
            break;
            case "jewellery":
            returnValue = _jewellery.ToString();
            break;
            case "artifact":
            returnValue = _artifact.ToString();
            break;
            case "canbedismantled":
            returnValue = _canbedismantled.ToString();
            break;
        }
    	return returnValue;
    }

	/// <summary>
	/// List columns print their items separated by spaces.
	/// </summary>
	public override string ToString()
	{
		// Builds one "{column : value} " pair per column in index order, ending with a trailing
		// space.
		string returnValue = string.Empty;
		
		returnValue += "{name : " + _name.ToString() + "} ";
		
		returnValue += "{description : " + _description.ToString() + "} ";
		
		returnValue += "{icon : " + _icon.ToString() + "} ";
		
		returnValue += "{parent : " + _parent.ToString() + "} ";
		
		returnValue += "{itemattributes : " + string.Join(" ", _itemattributes.ToArray()) + "} ";
		
		returnValue += "{material1 : " + string.Join(" ", _material1.ToArray()) + "} ";
		
		returnValue += "{material2 : " + string.Join(" ", _material2.ToArray()) + "} ";
		
		returnValue += "{katalisator : " + string.Join(" ", _katalisator.ToArray()) + "} ";
		
		returnValue += "{count : " + _count.ToString() + "} ";
		
		returnValue += "{requiresresearch : " + _requiresresearch.ToString() + "} ";
		
		returnValue += "{righthand : " + _righthand.ToString() + "} ";
		
		returnValue += "{lefthand : " + _lefthand.ToString() + "} ";
		
		returnValue += "{body : " + _body.ToString() + "} ";
		
		returnValue += "{ranged : " + _ranged.ToString() + "} ";
		
		returnValue += "{tool : " + _tool.ToString() + "} ";
		
		returnValue += "{jewellery : " + _jewellery.ToString() + "} ";
		
		returnValue += "{artifact : " + _artifact.ToString() + "} ";
		
		returnValue += "{canbedismantled : " + _canbedismantled.ToString() + "} ";
		
		return returnValue;
	}
} //RecipesRow<Recipes>
}
