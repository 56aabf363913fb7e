using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A predefined dropout colour: its id and its name.
	/// </summary>
	public class EcdoItem
	{
		public String Ecdo { get { return m_strEcdo; } set { m_strEcdo = value; } }
		public String Text { get { return m_strText; } set { m_strText = value; } }

		String m_strEcdo;
		String m_strText;
	}
}
