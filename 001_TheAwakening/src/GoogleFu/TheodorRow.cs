/*
 * Holds one row with two string columns: a trimmed name and a list of file entries split from one
 * space-separated string. Either column can be read by position, by column name or through
 * ToString. The constructor splits and trims the files, and every read joins the list back with
 * single spaces. Any other index or column name gives an empty string.
 */
namespace GoogleFu
{
	using System; 
	using System.Collections.Generic; 
	using System.Runtime.Serialization.Formatters.Binary; 
	using System.Xml.Serialization; 
	using ProtoBuf; 
	
	[System.Serializable] 
	public class TheodorRow : IGoogleFuRow 
	{ 
			
		public string _name;
		public List<string> _files = new List<string>();
		
		/// <summary>
		/// Both arguments must be non-null, since Trim and Split are called on them.
		/// </summary>
		public TheodorRow( string __name, string __files  )
		{
			_name = __name.Trim();
			// Only spaces separate entries, and empty entries are dropped, so "a  b " becomes
			// ["a", "b"] and reads back as "a b".
			string[] __splitname = ( __files.Split( " ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries ) );
			for ( int i = 0 ; i < __splitname.Length ; ++i )
			{
				_files.Add( __splitname[i].Trim() );
			}
		}
		
		public int Length
		{
			get { return 2; }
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
					data = _name.ToString();
					break;
				case 1:
					data = string.Join( " ", _files.ToArray() );
					break;
			}
			return data;
		} 
		public string GetStringData (string colID)
		{
			string data = string.Empty;
			// Column names match in any case, so "Files" and "FILES" both return the joined list.
			switch (colID.ToLower())
			{  
				case "name":
					data = _name.ToString();
					break;
				case "files":
					data = string.Join( " ", _files.ToArray() );
					break;
			}
			return data;
		}
		
		public override string ToString ()
		{
			string ret = string.Empty;
			ret += "{name : " + _name.ToString() + "} ";
			ret += "{files : " + string.Join(" ", _files.ToArray()) + "} ";
			return ret;
		}
	}
}
