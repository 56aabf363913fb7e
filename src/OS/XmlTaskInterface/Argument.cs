namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// One named argument of a command. A null Value means the argument came without a value,
	/// which the Args classes treat differently from an empty one.
	/// </summary>
	public class Argument
	{
		#region constructors

		/// <summary>
		/// Instantiation constructor
		/// </summary>
		public Argument()
		{
		}

		/// <summary>
		/// Instantiation constructor with name and value
		/// </summary>
		/// <param name="a_strName">argument name</param>
		/// <param name="a_strValue">argument value, may be null</param>
		public Argument(string a_strName, string a_strValue)
		{
			m_strName = a_strName;
			m_strValue = a_strValue;
		}
		#endregion constructors

		#region properties

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		/// <summary>
		/// Value
		/// </summary>
		public string Value
		{
			get { return m_strValue; }
			set { m_strValue = value; }
		}
		#endregion properties

		#region private data
		private string m_strName;
		private string m_strValue;
		#endregion private data
	}
}
