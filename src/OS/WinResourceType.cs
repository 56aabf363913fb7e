namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Win32 resource types
	/// </summary>
	public enum WinResourceType
	{
		RT_RCDATA = 10
	}
}
