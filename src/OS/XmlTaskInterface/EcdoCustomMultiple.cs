using System;
using System.Collections;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A custom multiple dropout colour: its id, its name, and the ids (strings) of the single
	/// colours it holds.
	/// </summary>
	public class EcdoCustomMultiple
	{
		public String Ecdo { get { return m_strEcdo; } set { m_strEcdo = value; } }
		public String Text { get { return m_strText; } set { m_strText = value; } }
		public ArrayList EcdoSingleArray { get { return m_arraylistEcdoSingle; } set { m_arraylistEcdoSingle = value; } }

		/// <summary>
		/// Lets go of the single colour ids
		/// </summary>
		public void Dispose( )
		{
			m_arraylistEcdoSingle.Clear( );
		}

		String m_strEcdo;
		String m_strText;
		ArrayList m_arraylistEcdoSingle = new ArrayList( );
	}
}
