/*
 * Gives the DES_EN table a singleton created on first Instance access and a lookup returning the
 * row at the name's rowNames index, or null.
 */
namespace GoogleFu
{
	public sealed partial class DES_EN : IGoogleFuDB
	{
		private static DES_EN instance;

		public static DES_EN Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new DES_EN();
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
