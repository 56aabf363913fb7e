using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// A frame on a preview control: its id, its offset, its size and its angle (degrees x 10000).
	/// </summary>
	public class Window
	{
		public String Id { get { return m_strId; } set { m_strId = value; } }
		public Int32 OffsetX { get { return m_iOffsetX; } set { m_iOffsetX = value; } }
		public Int32 OffsetY { get { return m_iOffsetY; } set { m_iOffsetY = value; } }
		public Int32 Width { get { return m_iWidth; } set { m_iWidth = value; } }
		public Int32 Height { get { return m_iHeight; } set { m_iHeight = value; } }
		public Int32 SkewAngle { get { return m_iSkewAngle; } set { m_iSkewAngle = value; } }

		String m_strId;
		Int32 m_iOffsetX;
		Int32 m_iOffsetY;
		Int32 m_iWidth;
		Int32 m_iHeight;
		Int32 m_iSkewAngle;
	}
}
