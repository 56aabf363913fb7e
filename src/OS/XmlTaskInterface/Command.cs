using System.Collections;
using System.Text;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// One command of a task: a name and an ordered list of Argument.
	/// </summary>
	public class Command
	{
		#region constructors

		/// <summary>
		/// Instantiation constructor
		/// </summary>
		/// <param name="a_strName">command name</param>
		/// <param name="a_arraylistArguments">list of Argument, null for none</param>
		public Command(string a_strName, ArrayList a_arraylistArguments)
		{
			m_strName = a_strName;
			m_arraylistArguments = (a_arraylistArguments == null) ? new ArrayList() : a_arraylistArguments;
		}
		#endregion constructors

		#region public methods

		/// <summary>
		/// Writes the command and its arguments for the log
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringbuilder = new StringBuilder(m_strName);
			foreach (Argument argument in m_arraylistArguments)
			{
				stringbuilder.Append(" " + argument.Name + "=" + ((argument.Value == null) ? "(null)" : "\"" + argument.Value + "\""));
			}
			return stringbuilder.ToString();
		}
		#endregion public methods

		#region properties

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get { return m_strName; }
		}

		/// <summary>
		/// Arguments (ArrayList of Argument)
		/// </summary>
		public ArrayList Arguments
		{
			get { return m_arraylistArguments; }
		}
		#endregion properties

		#region private data
		private string m_strName;
		private ArrayList m_arraylistArguments;
		#endregion private data
	}
}
