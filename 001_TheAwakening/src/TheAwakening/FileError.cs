namespace TheAwakening
{
	/// <summary>
	/// Outcome of SaveManager file reads: None on success, otherwise the kind of exception caught.
	/// </summary>
	public enum FileError
	{
		None,
		FileNotFoundException,
		NotSupportedException,
		DirectoryNotFoundException,
		IOException,
		UnauthorizedAccessException
	}
}
