using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A setting's access as the driver reports it: the setting id and its access string (readwrite,
	/// disabled, undefined, ...).
	/// </summary>
	public class AccessItem
	{
		public String ID { get { return m_strID; } set { m_strID = value; } }
		public String Access { get { return m_strAccess; } set { m_strAccess = value; } }

		String m_strID;
		String m_strAccess;
	}
}
