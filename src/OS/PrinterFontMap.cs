/*
 * Maps a pair of style and orientation strings to a driver font name and back, using a fixed
 * static table with one entry for each of the two styles combined with each of the four
 * orientations. Callers look up an entry with FromOurSettings or FromDriverSettings and read the
 * other side from its properties. The constructor is private, so the entries in the table are the
 * only instances.
 */
namespace Velneto.LorsaTix.OS {
    public class PrinterFontMap {
        public const string Normal = "enum_printerfontstyle_normal";
        public const string Bold = "enum_printerfontstyle_bold";
        public const string Zero = "enum_printerfontorientation_0";
        public const string Ninety = "enum_printerfontorientation_90";
        public const string OneEigthy = "enum_printerfontorientation_180";
        public const string TwoSeventy = "enum_printerfontorientation_270";

        private string m_strOurStyle;
        private string m_strOurOrientation;
        private string m_strDriverFont;

        /// <summary>
        /// Normal style maps to the small fonts and Bold to the large ones. Each driver font name
        /// appears once, so the reverse lookup finds exactly one entry.
        /// </summary>
        private static PrinterFontMap[] m_aprinterfontmap = new PrinterFontMap[] {
            new PrinterFontMap(Normal,Zero,"smallcine"), 
            new PrinterFontMap(Normal,Ninety,"smallcomic"), 
            new PrinterFontMap(Normal,OneEigthy,"smallcine180"), 
            new PrinterFontMap(Normal,TwoSeventy,"smallcomic180"),
            new PrinterFontMap(Bold,Zero,"largecine"), 
            new PrinterFontMap(Bold,Ninety,"largecomic"), 
            new PrinterFontMap(Bold,OneEigthy,"largecine180"), 
            new PrinterFontMap(Bold,TwoSeventy,"largecomic180")
        };

        /// <summary>
        /// Scans the table in order and returns the first entry whose DriverFont equals the
        /// argument by case-sensitive string comparison, or null when none matches.
        /// </summary>
        public static PrinterFontMap FromDriverSettings(string a_strDriverFont) {
            foreach (PrinterFontMap printerfontmap in m_aprinterfontmap) {
                if (a_strDriverFont == printerfontmap.DriverFont) {
                    return printerfontmap;
                }
            }

            return null;
        }

        /// <summary>
        /// Both strings must match the same entry exactly and case-sensitively; any unknown style
        /// or orientation gives null.
        /// </summary>
        public static PrinterFontMap FromOurSettings(string a_strOurStyle, string a_strOurOrientation) {
            foreach (PrinterFontMap printerfontmap in m_aprinterfontmap) {
                if (a_strOurStyle == printerfontmap.OurStyle
                    && a_strOurOrientation == printerfontmap.OurOrientation) {
                    return printerfontmap;
                }
            }

            return null;
        }

        private PrinterFontMap(
            string a_strOurStyle,
            string a_strOurOrientation,
            string a_strDriverFont) {
            m_strOurStyle = a_strOurStyle;
            m_strOurOrientation = a_strOurOrientation;
            m_strDriverFont = a_strDriverFont;
        }

        /// <summary>
        /// The setters change the shared table entries themselves, because the lookups return the
        /// array elements and not copies, so a change here affects every later lookup.
        /// </summary>
        public string OurStyle {
            get { return m_strOurStyle; }
            set { m_strOurStyle = value; }
        }

        public string OurOrientation {
            get { return m_strOurOrientation; }
            set { m_strOurOrientation = value; }
        }

        public string DriverFont {
            get { return m_strDriverFont; }
            set { m_strDriverFont = value; }
        }
    }
}
