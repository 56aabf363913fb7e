namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Results of the OS calls: 0 or more succeeds, below 0 fails
	/// </summary>
	public static class OsResult
	{
		/// <summary>
		/// Tells whether a result is a failure
		/// </summary>
		/// <param name="a_iResult">the result of an OS call</param>
		public static bool Failed(int a_iResult)
		{
			return a_iResult < 0;
		}
	}
}
