using UnityEngine;

namespace GoogleFu
{
    /// <summary>
    /// Google Fu Database. All aspects of this can be customized, 
    /// </summary>
    public interface IGoogleFuDB
    {
        /// <summary>
        /// Given the ID for this row in the DB, will return a row object relevant to this DB.
        /// </summary>
        IGoogleFuRow GetGenRow(string in_rowString);
    }

    /// <summary>
    /// Google Fu Row Interface
    /// Your DataAsset classes derive from this, implementing its functions.
    /// </summary>
    public interface IGoogleFuRow
    {
        /// <summary>
        /// For this row, getting the data string for this column. This is not parsed, just what is in the cell, as a string. 
        /// You can always opt to roll a differently named function, i.e. 'GetIntData'.
        /// </summary>
        string GetStringData(string in_colID);
    }
}
