using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A label: its id and the text the driver gives for it.
	/// </summary>
	public class LabelItem
	{
		public String ID { get { return m_strID; } set { m_strID = value; } }
		public String Text { get { return m_strText; } set { m_strText = value; } }

		String m_strID;
		String m_strText;
	}
}
