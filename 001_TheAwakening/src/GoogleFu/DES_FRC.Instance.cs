/*
 * Gives the DES_FRC table a singleton created on first Instance access and a lookup returning the
 * row at the name's rowNames index, or null.
 */
namespace GoogleFu
{
	public sealed partial class DES_FRC : IGoogleFuDB
	{
		private static DES_FRC instance;

		public static DES_FRC Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new DES_FRC();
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
