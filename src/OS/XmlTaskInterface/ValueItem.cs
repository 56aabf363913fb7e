using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A setting's value: its id, the value, the text shown for it, and for per-image settings
	/// the camera and window it belongs to. Drop lists show Text and hold Value.
	/// </summary>
	public class ValueItem
	{
		public ValueItem( ) { }

		public ValueItem( String a_strID, String a_strValue, String a_strText )
		{
			m_strID = a_strID;
			m_strValue = a_strValue;
			m_strText = a_strText;
		}

		public String ID { get { return m_strID; } set { m_strID = value; } }
		public String Value { get { return m_strValue; } set { m_strValue = value; } }
		public String Text { get { return m_strText; } set { m_strText = value; } }
		public String Camera { get { return m_strCamera; } set { m_strCamera = value; } }
		public String Window { get { return m_strWindow; } set { m_strWindow = value; } }

		public override string ToString( ) { return "{" + ID + "," + Value + "," + Text + "}"; }

		String m_strID;
		String m_strValue;
		String m_strText;
		String m_strCamera;
		String m_strWindow;
	}
}
