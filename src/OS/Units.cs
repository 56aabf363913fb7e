using System;

namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Measurement units and conversions between them
	/// </summary>
	public class Units
	{
		/// <summary>
		/// The units; pixels need a resolution in dots per inch
		/// </summary>
		public enum Unit
		{
			Pixels,
			Inches,
			Centimeters,
			TwelveHundredthsOfAnInch
		}

		/// <summary>
		/// Converts a value from one unit to another
		/// </summary>
		/// <param name="a_unitFrom">the unit of the value</param>
		/// <param name="a_unitTo">the unit wanted</param>
		/// <param name="a_dValue">the value</param>
		/// <param name="a_dResolution">dots per inch, for pixels</param>
		/// <returns>the value in the unit wanted</returns>
		public static double Convert(Unit a_unitFrom, Unit a_unitTo, double a_dValue, double a_dResolution)
		{
			return a_dValue * ConvertFactor(a_unitFrom, a_unitTo, a_dResolution);
		}

		/// <summary>
		/// The factor that turns a value in one unit into another
		/// </summary>
		/// <param name="a_unitFrom">the unit of the value</param>
		/// <param name="a_unitTo">the unit wanted</param>
		/// <param name="a_dResolution">dots per inch, for pixels</param>
		/// <returns>the factor</returns>
		public static double ConvertFactor(Unit a_unitFrom, Unit a_unitTo, double a_dResolution)
		{
			return PerInch(a_unitTo, a_dResolution) / PerInch(a_unitFrom, a_dResolution);
		}

		private static double PerInch(Unit a_unit, double a_dResolution)
		{
			switch (a_unit)
			{
				case Unit.Pixels: return a_dResolution;
				case Unit.Inches: return 1.0;
				case Unit.Centimeters: return 2.54;
				case Unit.TwelveHundredthsOfAnInch: return 1200.0;
				default: throw new ArgumentOutOfRangeException("a_unit");
			}
		}
	}
}
