/*
 * Finds the next free numbered file name for a prefix in the project data folder.
 */
using UnityEngine;
using System.IO;

public class UFTFileUtil {
	/// <summary>
	/// Scans Application.dataPath for files starting with fileMask, strips the extension and every
	/// occurrence of the mask, and returns the mask plus the largest remaining number plus one;
	/// atlas3.png and atlas7.asset give atlas8, and no matches give atlas0.
	/// </summary>
	public static string getFileName(string fileMask) {
		int fileNameInt = -1;

		string[] files = System.IO.Directory.GetFiles(Application.dataPath, fileMask + "*");

		foreach(string file in files) {

			string fileName = Path.GetFileName(file);
			int dotIndex = fileName.LastIndexOf('.');

			string noExtName;
			if(dotIndex > -1)
				noExtName = fileName.Substring(0, dotIndex);
			else
				noExtName = fileName;

			string number = noExtName.Replace(fileMask, string.Empty);

			int num = 0;
			// A remainder that is not a number, such as the empty one from atlas.png, counts as 0,
			// so that file alone yields atlas1.
			try {
				num = System.Convert.ToInt32(number);
			} catch(System.Exception) {
			}

			fileNameInt = (num > fileNameInt) ? num : fileNameInt;
		}

		if(fileNameInt == -1)
			return fileMask + 0;
		else {
			fileNameInt++;

			return fileMask + fileNameInt;
				
		}
	}
}
