/*
 * Gives the DES_FR table a singleton created on first Instance access and a lookup returning the
 * row at the name's rowNames index, or null.
 */
namespace GoogleFu
{
	public sealed partial class DES_FR : IGoogleFuDB
	{
		private static DES_FR instance;

		public static DES_FR Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new DES_FR();
				}
				return instance;
			}
		}

		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			int index = System.Array.IndexOf(rowNames, in_RowString);
			if (index < 0)
			{
				return null;
			}
			return Rows[index];
		}
	}
}
