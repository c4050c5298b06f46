/*
 * Holds one row with a single text column, trimmed when the row is built. The column can be read
 * by index 0, by the name "text" in any letter case, or through ToString. Any other index or name
 * returns an empty string.
 */
namespace GoogleFu
{
	using System; 
	using System.Runtime.Serialization.Formatters.Binary; 
	using System.Xml.Serialization; 
	using ProtoBuf; 
	
	[System.Serializable] 
	public class UI_DERow : IGoogleFuRow 
	{ 
			
		public string _text;
		
		/// <summary>
		/// The argument must be non-null, since Trim is called on it.
		/// </summary>
		public UI_DERow( string __text  )
		{
			_text = __text.Trim();
		}
		
		public int Length
		{
			get { return 1; }
		}
		
		public string this[ int i ]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		 
		public string GetStringDataByIndex (int index)
		{
			string data = string.Empty;
			switch (index)
			{  
				case 0:
					data = _text.ToString();
					break;
			}
			return data;
		} 
		public string GetStringData (string colID)
		{
			string data = string.Empty;
			switch (colID.ToLower())
			{  
				case "text":
					data = _text.ToString();
					break;
			}
			return data;
		}
		
		public override string ToString ()
		{
			string ret = string.Empty;
			ret += "{text : " + _text.ToString() + "} ";
			return ret;
		}
	}
}
