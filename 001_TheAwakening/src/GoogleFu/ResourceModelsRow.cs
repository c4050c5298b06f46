using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Map model names for one terrain resource tag, space-separated.
	/// </summary>
	[System.Serializable]
	public class ResourceModelsRow : IGoogleFuRow
	{
		public List<string> _modelname = new List<string>();

		public ResourceModelsRow(string __modelname)
		{
			_modelname.AddRange(__modelname.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
		}

		public string GetStringData(string colID)
		{
			return colID.ToLower() == "modelname" ? string.Join(" ", _modelname) : string.Empty;
		}
	}
}
