using System;
using System.Collections;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// An enumerated setting: its id and its options (ValueItem, Value and Text).
	/// </summary>
	public class EnumItem
	{
		public String ID { get { return m_strID; } set { m_strID = value; } }
		public ArrayList Options { get { return m_arraylistOptions; } set { m_arraylistOptions = value; } }

		String m_strID;
		ArrayList m_arraylistOptions = new ArrayList( );
	}
}
