using System;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// One outline of a custom colour on the page, in 1/1200 inch.
	/// </summary>
	public class OutlineItem
	{
		public Int32 ImageOffsetX { get { return m_iImageOffsetX; } set { m_iImageOffsetX = value; } }
		public Int32 ImageOffsetY { get { return m_iImageOffsetY; } set { m_iImageOffsetY = value; } }
		public Int32 ImageWidth { get { return m_iImageWidth; } set { m_iImageWidth = value; } }
		public Int32 ImageHeight { get { return m_iImageHeight; } set { m_iImageHeight = value; } }

		Int32 m_iImageOffsetX;
		Int32 m_iImageOffsetY;
		Int32 m_iImageWidth;
		Int32 m_iImageHeight;
	}
}
