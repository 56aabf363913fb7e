using System;
using System.Collections;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A custom single dropout colour: its id, its name, whether its outlines hold background,
	/// and its outlines (OutlineItem).
	/// </summary>
	public class EcdoCustomSingle
	{
		public String Ecdo { get { return m_strEcdo; } set { m_strEcdo = value; } }
		public String Text { get { return m_strText; } set { m_strText = value; } }
		public bool ContainsBackground { get { return m_blContainsBackground; } set { m_blContainsBackground = value; } }
		public ArrayList OutlineItemArray { get { return m_arraylistOutlineItems; } set { m_arraylistOutlineItems = value; } }

		/// <summary>
		/// Lets go of the outlines
		/// </summary>
		public void Dispose( )
		{
			m_arraylistOutlineItems.Clear( );
		}

		String m_strEcdo;
		String m_strText;
		bool m_blContainsBackground;
		ArrayList m_arraylistOutlineItems = new ArrayList( );
	}
}
