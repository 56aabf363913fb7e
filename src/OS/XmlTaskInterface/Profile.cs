using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A profile the driver reports: Id (the stem of its settings file), Text (its name), Value (what
	/// is sent as setting "profile") and ReadOnly (a factory profile).
	/// </summary>
	public class Profile
	{
		public String Id { get { return m_strId; } set { m_strId = value; } }
		public String Text { get { return m_strText; } set { m_strText = value; } }
		public String Value { get { return m_strValue; } set { m_strValue = value; } }
		public bool ReadOnly { get { return m_blReadOnly; } set { m_blReadOnly = value; } }

		/// <summary>
		/// Two profiles are equal when Id, Value and ReadOnly are equal: a report in which a profile
		/// was only renamed (same Id, new Text) is no change of the list, so a pending rename still
		/// stores its settings.
		/// </summary>
		public override bool Equals( object a_object )
		{
			Profile profile = a_object as Profile;
			return (profile != null) &&
				   (profile.m_strId == m_strId) &&
				   (profile.m_strValue == m_strValue) &&
				   (profile.m_blReadOnly == m_blReadOnly);
		}

		/// <summary>
		/// Hashes the Id only: equal profiles have equal Ids.
		/// </summary>
		public override int GetHashCode( )
		{
			return (m_strId == null) ? 0 : m_strId.GetHashCode( );
		}

		String m_strId;
		String m_strText;
		String m_strValue;
		bool m_blReadOnly;
	}
}
