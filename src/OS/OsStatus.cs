namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Status of the OS calls
	/// </summary>
	public class OsStatus
	{
		/// <summary>
		/// Success or failure of a call
		/// </summary>
		public enum OsSts
		{
			Success,
			Fail
		}
	}
}
