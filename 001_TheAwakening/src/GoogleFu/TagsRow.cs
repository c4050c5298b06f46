/*
 * Turns one row of 28 raw string columns into typed fields and turns those fields back into
 * strings. The constructor trims the four text columns, parses the bool, int and float columns
 * with TryParse, and splits the eight bonus columns on spaces into string lists.
 * GetStringDataByIndex reads a column by position (0–27) and GetStringData reads it by
 * case-insensitive name; both give an empty string for an unknown key. The indexer and Length
 * expose the positional form, and ToString writes every column as a "{name : value} " pair. Column
 * order must match across the constructor parameters, the index switch and Length.
 */
namespace GoogleFu {
  
  [System.Serializable]
  public class TagsRow : GoogleFu.IGoogleFuRow {
/// <summary>
/// The four text columns are stored trimmed of surrounding whitespace. A null argument makes Trim
/// throw before any later field is set.
/// </summary>
public  string  _name;
public  string  _description;
public  string  _icon;
public  string  _parent;
/// <summary>
/// Flag columns keep their default false when parsing fails, so a malformed cell reads the same as
/// an explicit "false" apart from the logged error.
/// </summary>
public  bool  _resource;
public  bool  _item;
public  bool  _character;
public  bool  _terrain;
public  bool  _player;
public  bool  _usecount;
public  bool  _positive;
public  bool  _countforlevel;
public  bool  _visibletag;
public  bool  _specialitem;
public  bool  _cangonegative;
/// <summary>
/// Integer columns keep their default 0 when parsing fails. For example, "3" gives 3, but "3.5" or
/// "" logs an error and leaves 0.
/// </summary>
public  int  _requiresresearch;
public  int  _rarity;
/// <summary>
/// The float is parsed with the current culture's number format, so a decimal separator that does
/// not match that culture fails the parse and leaves 0.
/// </summary>
public  float  _weight;
/// <summary>
/// The bonus lists are created at declaration so they are never null and the constructor only
/// appends to them. Each entry is one space-separated token from the column.
/// </summary>
public  System.Collections.Generic.List<string> _weaponbonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _armourbonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _shieldbonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _toolsbonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _jewellerybonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _artifactbonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _ifhavebonus= new System.Collections.Generic.List<string> ();
public  System.Collections.Generic.List<string> _buildingbonus= new System.Collections.Generic.List<string> ();
public  int  _terrainmovementcost;
public  int  _gathermultipliyer;

    /// <summary>
    /// Arguments arrive in sheet column order, all as strings. Every parse failure only logs
    /// through UnityEngine.Debug.LogError and moves on, so the object is still built with defaults
    /// for the bad cells.
    /// </summary>
    public TagsRow (string __name,string __description,string __icon,string __parent,string __resource,string __item,string __character,string __terrain,string __player,string __usecount,string __positive,string __countforlevel,string __visibletag,string __specialitem,string __cangonegative,string __requiresresearch,string __rarity,string __weight,string __weaponbonus,string __armourbonus,string __shieldbonus,string __toolsbonus,string __jewellerybonus,string __artifactbonus,string __ifhavebonus,string __buildingbonus,string __terrainmovementcost,string __gathermultipliyer) {
this._name = __name.Trim ();
this._description = __description.Trim ();
this._icon = __icon.Trim ();
this._parent = __parent.Trim ();

bool resourceout;
 // bool.TryParse accepts "true" or "false" in any letter case, with surrounding whitespace. Values
 // such as "1" or "yes" fail.
 if (  bool.TryParse(__resource, out resourceout) )
{
    this._resource  = resourceout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert resource string: " + __resource +" to bool" );
}

bool itemout;
 if (  bool.TryParse(__item, out itemout) )
{
    this._item  = itemout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert item string: " + __item +" to bool" );
}

bool characterout;
 if (  bool.TryParse(__character, out characterout) )
{
    this._character  = characterout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert character string: " + __character +" to bool" );
}

bool terrainout;
 if (  bool.TryParse(__terrain, out terrainout) )
{
    this._terrain  = terrainout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert terrain string: " + __terrain +" to bool" );
}

bool playerout;
 if (  bool.TryParse(__player, out playerout) )
{
    this._player  = playerout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert player string: " + __player +" to bool" );
}

bool usecountout;
 if (  bool.TryParse(__usecount, out usecountout) )
{
    this._usecount  = usecountout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert usecount string: " + __usecount +" to bool" );
}

bool positiveout;
 if (  bool.TryParse(__positive, out positiveout) )
{
    this._positive  = positiveout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert positive string: " + __positive +" to bool" );
}

bool countforlevelout;
 if (  bool.TryParse(__countforlevel, out countforlevelout) )
{
    this._countforlevel  = countforlevelout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert countforlevel string: " + __countforlevel +" to bool" );
}

bool visibletagout;
 if (  bool.TryParse(__visibletag, out visibletagout) )
{
    this._visibletag  = visibletagout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert visibletag string: " + __visibletag +" to bool" );
}

bool specialitemout;
 if (  bool.TryParse(__specialitem, out specialitemout) )
{
    this._specialitem  = specialitemout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert specialitem string: " + __specialitem +" to bool" );
}

bool cangonegativeout;
 if (  bool.TryParse(__cangonegative, out cangonegativeout) )
{
    this._cangonegative  = cangonegativeout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert cangonegative string: " + __cangonegative +" to bool" );
}

int requiresresearchout;
 // The int columns go through int.TryParse, which rejects fractions, empty text and values outside
 // the int range.
 if (  int.TryParse(__requiresresearch, out requiresresearchout) )
{
    this._requiresresearch  = requiresresearchout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert requiresresearch string: " + __requiresresearch +" to int" );
}

int rarityout;
 if (  int.TryParse(__rarity, out rarityout) )
{
    this._rarity  = rarityout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert rarity string: " + __rarity +" to int" );
}

float weightout;
 if (  float.TryParse(__weight, out weightout) )
{
    this._weight  = weightout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert weight string: " + __weight +" to float" );
}
  // Splitting with RemoveEmptyEntries drops gaps, so "fire  ice " becomes ["fire", "ice"] and an
  // empty column gives an empty list. Only the space character separates tokens; Trim then strips
  // other whitespace, such as a trailing newline, from each token's ends.
  string[] weaponbonusSplit = __weaponbonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < weaponbonusSplit.Length; i++)
            {
                this._weaponbonus.Add(weaponbonusSplit[i].Trim());
            }
  string[] armourbonusSplit = __armourbonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < armourbonusSplit.Length; i++)
            {
                this._armourbonus.Add(armourbonusSplit[i].Trim());
            }
  string[] shieldbonusSplit = __shieldbonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < shieldbonusSplit.Length; i++)
            {
                this._shieldbonus.Add(shieldbonusSplit[i].Trim());
            }
  string[] toolsbonusSplit = __toolsbonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < toolsbonusSplit.Length; i++)
            {
                this._toolsbonus.Add(toolsbonusSplit[i].Trim());
            }
  string[] jewellerybonusSplit = __jewellerybonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < jewellerybonusSplit.Length; i++)
            {
                this._jewellerybonus.Add(jewellerybonusSplit[i].Trim());
            }
  string[] artifactbonusSplit = __artifactbonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < artifactbonusSplit.Length; i++)
            {
                this._artifactbonus.Add(artifactbonusSplit[i].Trim());
            }
  string[] ifhavebonusSplit = __ifhavebonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ifhavebonusSplit.Length; i++)
            {
                this._ifhavebonus.Add(ifhavebonusSplit[i].Trim());
            }
  string[] buildingbonusSplit = __buildingbonus.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < buildingbonusSplit.Length; i++)
            {
                this._buildingbonus.Add(buildingbonusSplit[i].Trim());
            }

// The last two numeric columns come after the bonus lists in column order and follow the same
// log-and-default rule as the earlier int columns.
int terrainmovementcostout;
 if (  int.TryParse(__terrainmovementcost, out terrainmovementcostout) )
{
    this._terrainmovementcost  = terrainmovementcostout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert terrainmovementcost string: " + __terrainmovementcost +" to int" );
}

int gathermultipliyerout;
 if (  int.TryParse(__gathermultipliyer, out gathermultipliyerout) )
{
    this._gathermultipliyer  = gathermultipliyerout;
}
else{
UnityEngine.Debug.LogError(  "Failed To Convert gathermultipliyer string: " + __gathermultipliyer +" to int" );
}

    }
    
 /// <summary>
 /// This fixed count must equal the number of cases in GetStringDataByIndex (0 through 27). Adding
 /// a column means updating both, plus the constructor and the name switch.
 /// </summary>
 public int Length { get { return 28; } }
 /// <summary>
 /// Positional access only delegates to GetStringDataByIndex, so an out-of-range index returns ""
 /// instead of throwing.
 /// </summary>
 public string this[int i] { get { return this.GetStringDataByIndex(i); } }
 /// <summary>
 /// Each column is mapped by its position in the constructor's parameter list. For example, index
 /// 17 gives the weight and index 18 gives the weapon bonus tokens.
 /// </summary>
 public string GetStringDataByIndex(int index)
{
 // This stays empty when no case matches, so -1 or 28 returns "".
 string returnVal = string.Empty;
    switch (index)
    {
case 0:
        returnVal = this._name.ToString();
    break;
case 1:
        returnVal = this._description.ToString();
    break;
case 2:
        returnVal = this._icon.ToString();
    break;
case 3:
        returnVal = this._parent.ToString();
    break;
case 4:
        // bool.ToString yields "True" or "False". bool.TryParse accepts these back, so flag
        // columns round-trip through the constructor.
        returnVal = this._resource.ToString();
    break;
case 5:
        returnVal = this._item.ToString();
    break;
case 6:
        returnVal = this._character.ToString();
    break;
case 7:
        returnVal = this._terrain.ToString();
    break;
case 8:
        returnVal = this._player.ToString();
    break;
case 9:
        returnVal = this._usecount.ToString();
    break;
case 10:
        returnVal = this._positive.ToString();
    break;
case 11:
        returnVal = this._countforlevel.ToString();
    break;
case 12:
        returnVal = this._visibletag.ToString();
    break;
case 13:
        returnVal = this._specialitem.ToString();
    break;
case 14:
        returnVal = this._cangonegative.ToString();
    break;
case 15:
        returnVal = this._requiresresearch.ToString();
    break;
case 16:
        returnVal = this._rarity.ToString();
    break;
case 17:
        // float.ToString formats with the current culture, matching the culture the constructor
        // parsed with.
        returnVal = this._weight.ToString();
    break;
case 18:
        // List columns are rejoined with single spaces. An input of "a  b" is therefore read back
        // as "a b", and an empty list gives "".
        returnVal = string.Join(" ", this._weaponbonus.ToArray());
    break;
case 19:
        returnVal = string.Join(" ", this._armourbonus.ToArray());
    break;
case 20:
        returnVal = string.Join(" ", this._shieldbonus.ToArray());
    break;
case 21:
        returnVal = string.Join(" ", this._toolsbonus.ToArray());
    break;
case 22:
        returnVal = string.Join(" ", this._jewellerybonus.ToArray());
    break;
case 23:
        returnVal = string.Join(" ", this._artifactbonus.ToArray());
    break;
case 24:
        returnVal = string.Join(" ", this._ifhavebonus.ToArray());
    break;
case 25:
        returnVal = string.Join(" ", this._buildingbonus.ToArray());
    break;
case 26:
        returnVal = this._terrainmovementcost.ToString();
    break;
case 27:
        returnVal = this._gathermultipliyer.ToString();
    break;
    }
  return returnVal;
  }

  private static System.Collections.Generic.Dictionary<string,int> m_lookupTable;
  public string GetStringData(string colID)
{
 string returnVal = string.Empty;
// The key is lower-cased before matching, so "Name", "NAME" and "name" all select the same column.
// A null key throws here.
switch (colID.ToLower())
    {
    // Case labels are the lower-case column names, and they must stay lower-case or they can never
    // match the lowered key.
    case "name":
        returnVal = this._name.ToString();
    break;
    case "description":
        returnVal = this._description.ToString();
    break;
    case "icon":
        returnVal = this._icon.ToString();
    break;
    case "parent":
        returnVal = this._parent.ToString();
    break;
    case "resource":
        returnVal = this._resource.ToString();
    break;
    case "item":
        returnVal = this._item.ToString();
    break;
    case "character":
        returnVal = this._character.ToString();
    break;
    case "terrain":
        returnVal = this._terrain.ToString();
    break;
    case "player":
        returnVal = this._player.ToString();
    break;
    case "usecount":
        returnVal = this._usecount.ToString();
    break;
    case "positive":
        returnVal = this._positive.ToString();
    break;
    case "countforlevel":
        returnVal = this._countforlevel.ToString();
    break;
    case "visibletag":
        returnVal = this._visibletag.ToString();
    break;
    case "specialitem":
        returnVal = this._specialitem.ToString();
    break;
    case "cangonegative":
        returnVal = this._cangonegative.ToString();
    break;
    case "requiresresearch":
        returnVal = this._requiresresearch.ToString();
    break;
    case "rarity":
        returnVal = this._rarity.ToString();
    break;
    case "weight":
        // Weight is formatted the same way here as in GetStringDataByIndex, so both readers return
        // identical text for the same column.
        returnVal = this._weight.ToString();
    break;
    case "weaponbonus":
        returnVal = string.Join(" ", this._weaponbonus.ToArray());
    break;
    case "armourbonus":
        returnVal = string.Join(" ", this._armourbonus.ToArray());
    break;
    case "shieldbonus":
        returnVal = string.Join(" ", this._shieldbonus.ToArray());
    break;
    case "toolsbonus":
        returnVal = string.Join(" ", this._toolsbonus.ToArray());
    break;
    case "jewellerybonus":
        returnVal = string.Join(" ", this._jewellerybonus.ToArray());
    break;
    case "artifactbonus":
        returnVal = string.Join(" ", this._artifactbonus.ToArray());
    break;
    case "ifhavebonus":
        returnVal = string.Join(" ", this._ifhavebonus.ToArray());
    break;
    case "buildingbonus":
        returnVal = string.Join(" ", this._buildingbonus.ToArray());
    break;
    case "terrainmovementcost":
        returnVal = this._terrainmovementcost.ToString();
    break;
    // The last label keeps the column's spelling exactly; any other spelling falls through to the
    // empty result.
    case "gathermultipliyer":
        returnVal = this._gathermultipliyer.ToString();
    break;
    }
    // An unrecognized column name returns "" rather than throwing, so callers cannot tell a
    // missing column from an empty one.
    return returnVal;
   
}

  public override string ToString()
{
 // The result is built by repeated concatenation, one "{key : value} " segment per column in
 // positional order. Every segment ends with a space, so the whole string has a trailing space.
 string returnVal = string.Empty;
  
            // For example, a row named "Iron" starts "{name : Iron} {description : ...} ", with
            // the text fields shown as stored after trimming.
            returnVal += "{name : " +  this._name.ToString()  + "} ";
            returnVal += "{description : " +  this._description.ToString()  + "} ";
            returnVal += "{icon : " +  this._icon.ToString()  + "} ";
            returnVal += "{parent : " +  this._parent.ToString()  + "} ";
            returnVal += "{resource : " +  this._resource.ToString()  + "} ";
            returnVal += "{item : " +  this._item.ToString()  + "} ";
            returnVal += "{character : " +  this._character.ToString()  + "} ";
            returnVal += "{terrain : " +  this._terrain.ToString()  + "} ";
            returnVal += "{player : " +  this._player.ToString()  + "} ";
            returnVal += "{usecount : " +  this._usecount.ToString()  + "} ";
            returnVal += "{positive : " +  this._positive.ToString()  + "} ";
            returnVal += "{countforlevel : " +  this._countforlevel.ToString()  + "} ";
            returnVal += "{visibletag : " +  this._visibletag.ToString()  + "} ";
            returnVal += "{specialitem : " +  this._specialitem.ToString()  + "} ";
            returnVal += "{cangonegative : " +  this._cangonegative.ToString()  + "} ";
            returnVal += "{requiresresearch : " +  this._requiresresearch.ToString()  + "} ";
            returnVal += "{rarity : " +  this._rarity.ToString()  + "} ";
            returnVal += "{weight : " +  this._weight.ToString()  + "} ";
            // List columns appear as their space-joined tokens, so an empty bonus list shows as
            // "{weaponbonus : } ".
            returnVal += "{weaponbonus : " +  string.Join(" ", this._weaponbonus.ToArray())  + "} ";
            returnVal += "{armourbonus : " +  string.Join(" ", this._armourbonus.ToArray())  + "} ";
            returnVal += "{shieldbonus : " +  string.Join(" ", this._shieldbonus.ToArray())  + "} ";
            returnVal += "{toolsbonus : " +  string.Join(" ", this._toolsbonus.ToArray())  + "} ";
            returnVal += "{jewellerybonus : " +  string.Join(" ", this._jewellerybonus.ToArray())  + "} ";
            returnVal += "{artifactbonus : " +  string.Join(" ", this._artifactbonus.ToArray())  + "} ";
            returnVal += "{ifhavebonus : " +  string.Join(" ", this._ifhavebonus.ToArray())  + "} ";
            returnVal += "{buildingbonus : " +  string.Join(" ", this._buildingbonus.ToArray())  + "} ";
            returnVal += "{terrainmovementcost : " +  this._terrainmovementcost.ToString()  + "} ";
            // The final segment also ends with a space. Any caller that splits this string should
            // expect an empty trailing piece.
            returnVal += "{gathermultipliyer : " +  this._gathermultipliyer.ToString()  + "} ";
  return returnVal;
  }
}  
}
