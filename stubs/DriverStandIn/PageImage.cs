using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DriverStandIn
{
	/// <summary>
	/// Draws the preview the stand-in sends: a plain page with grey bars for lines of text and the
	/// scan area outlined. It is a drawing, not a scanned image.
	/// </summary>
	internal static class PageImage
	{
		/// <summary>Draws a shortcut picture (a small sheet of a_color) and encodes it as PNG</summary>
		public static byte[] Shortcut(Color a_color)
		{
			using (Bitmap bitmap = new Bitmap(32, 32, PixelFormat.Format32bppArgb))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				using (Brush brush = new SolidBrush(a_color))
				{
					graphics.FillRectangle(brush, 5, 2, 22, 28);
					graphics.FillRectangle(Brushes.White, 9, 8, 14, 3);
					graphics.FillRectangle(Brushes.White, 9, 15, 14, 3);
					graphics.FillRectangle(Brushes.White, 9, 22, 9, 3);
				}
				using (MemoryStream memorystream = new MemoryStream())
				{
					bitmap.Save(memorystream, ImageFormat.Png);
					return memorystream.ToArray();
				}
			}
		}

		/// <summary>Draws and encodes the page as PNG</summary>
		/// <param name="a_aiPage">page width and height in 1/1200 inch</param>
		/// <param name="a_aiArea">scan area offset x, offset y, width, height in 1/1200 inch</param>
		/// <param name="a_iDpi">resolution of the drawing</param>
		/// <param name="a_strPixelType">bw, gray or rgb: bw and gray draw without colour</param>
		/// <param name="a_strCaption">text written at the top of the page</param>
		/// <returns>the PNG bytes</returns>
		public static byte[] Draw(int[] a_aiPage, int[] a_aiArea, int a_iDpi, string a_strPixelType, string a_strCaption)
		{
			Func<int, int> px = (i1200) => (int)((long)i1200 * a_iDpi / 1200);
			using (Bitmap bitmap = new Bitmap(Math.Max(1, px(a_aiPage[0])), Math.Max(1, px(a_aiPage[1])), PixelFormat.Format24bppRgb))
			{
				bool blColor = (a_strPixelType == "rgb");
				using (Graphics graphics = Graphics.FromImage(bitmap))
				using (Brush brushLines = new SolidBrush(blColor ? Color.SteelBlue : Color.Gray))
				using (Pen penArea = new Pen(blColor ? Color.Red : Color.Black, Math.Max(2, a_iDpi / 50)))
				using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(6, a_iDpi / 8), GraphicsUnit.Pixel))
				{
					graphics.Clear(Color.White);
					int iMargin = px(1200);
					graphics.DrawString(a_strCaption, font, Brushes.Black, iMargin, iMargin / 2);
					int iLine = px(300);
					for (int iY = iMargin + iLine; iY < bitmap.Height - iMargin; iY += iLine)
					{
						int iWidth = (bitmap.Width - 2 * iMargin) * (((iY / iLine) % 5 == 4) ? 3 : 5) / 5;
						graphics.FillRectangle(brushLines, iMargin, iY, iWidth, Math.Max(1, iLine / 3));
					}
					graphics.DrawRectangle(Pens.DarkGray, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
					graphics.DrawRectangle(penArea, px(a_aiArea[0]), px(a_aiArea[1]), Math.Max(1, px(a_aiArea[2]) - 1), Math.Max(1, px(a_aiArea[3]) - 1));
				}
				using (MemoryStream memorystream = new MemoryStream())
				{
					bitmap.Save(memorystream, ImageFormat.Png);
					return memorystream.ToArray();
				}
			}
		}
	}
}
