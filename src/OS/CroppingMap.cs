/*
 * Translates between the dialog's three crop, image and border option values and the driver's
 * three settings (cropping mode, deskew text, add-border text), using two fixed static tables of
 * instances. FromOurSettings searches a table with one row for every combination of the option
 * constants and returns the driver settings. FromDriverSettings searches a smaller table, where
 * the first matching row wins, and returns the option values. Both return the shared table entry
 * itself, or null when nothing matches. The round trip is not symmetric:
 * AutoDetect/PartialDocument/NoBorder maps to "automatic", "false", "false", which maps back to
 * AutoDetect/EntireDocument/NoBorder.
 */
namespace Velneto.LorsaTix.OS
{
    /// <summary>
    /// One row of a mapping table. The constructor is private, so instances exist only in the two
    /// static arrays and reach callers through the two lookup methods.
    /// </summary>
    public class CroppingMap
    {
        #region Private Members

        // Publicly defined optional Crop/Deskew/Border options
        public const string AutoDetectStraighten = "enum_croppingdocument_automaticstraighten";
        /// <summary>
        /// The first six constants are the crop choices, the next two the image choices, the last
        /// three the border choices. Each table row holds one value from each group.
        /// </summary>
        public const string AutoDetect = "enum_croppingdocument_automatic";
        public const string ManuallySelect = "enum_croppingdocument_manuallyselect";
        public const string Continuous = "enum_croppingdocument_continuous";
        public const string AutoDetectPhotos = "enum_croppingdocument_automaticphotos";
        public const string Photograph = "enum_croppingdocument_photograph";
        /// <summary>
        /// The image group has only these two values, so each crop and border pair appears twice in
        /// the ours-to-driver table.
        /// </summary>
        public const string EntireDocument = "enum_croppingimage_entiredocument";
        public const string PartialDocument = "enum_croppingimage_partialdocument";
        /// <summary>
        /// The border group has three values, but RemoveBorder changes the driver output only for
        /// AutoDetectStraighten with EntireDocument ("aggressive"). Everywhere else it gives the
        /// same driver settings as NoBorder.
        /// </summary>
        public const string NoBorder = "enum_croppingborder_none";
        public const string AddBorder = "enum_croppingborder_add";
        public const string RemoveBorder = "enum_croppingborder_remove";

        // Private class members
        private bool m_blOurDocumentEnabled;
        /// <summary>
        /// The three enabled flags are stored per row as given and exposed through properties;
        /// nothing in this class reads them. For example, OurImageEnabled is true only on
        /// AutoDetectStraighten and Photograph rows.
        /// </summary>
        private bool m_blOurImageEnabled;
        private bool m_blOurBorderEnabled;
        /// <summary>
        /// Holds one of the option constants above. Lookups compare it with the caller's string by
        /// ordinal, case-sensitive equality.
        /// </summary>
        private string m_strOurDocument;
        private string m_strOurImage;
        private string m_strOurBorder;
        /// <summary>
        /// The driver values are kept as text, including deskew and border as "true"/"false". A
        /// caller passing "True" or "1" matches no row.
        /// </summary>
        private string m_strDriverImageCroppingMode;
        private string m_strDriverImageDeskew;
        private string m_strDriverAddBorder;
                
        // Private constant crop mapping arrays
        private static CroppingMap[] m_acropppingmapDriversToOurs = new CroppingMap[]
        {
            new CroppingMap(AutoDetectStraighten, EntireDocument,     NoBorder,     "automatic",           "true",  "false", true,  true,  true),
            new CroppingMap(AutoDetectStraighten, EntireDocument,     RemoveBorder, "aggressive",          "true",  "false", true,  true,  true),
            new CroppingMap(AutoDetectStraighten, EntireDocument,     AddBorder,    "automatic",           "true",  "true",  true,  true,  true),
            new CroppingMap(AutoDetectStraighten, PartialDocument,    NoBorder,     "relative",            "true",  "false", true,  true,  false),
            new CroppingMap(AutoDetect,           EntireDocument,     NoBorder,     "automatic",           "false", "false", true,  false, true),
            new CroppingMap(AutoDetect,           EntireDocument,     AddBorder,    "automatic",           "false", "true",  true,  false, true),
            new CroppingMap(ManuallySelect,       EntireDocument,     NoBorder,     "fixed",               "false", "false", true,  false, true),
            new CroppingMap(ManuallySelect,       EntireDocument,     AddBorder,    "fixed",               "false", "true",  true,  false, true),
            new CroppingMap(Continuous,           PartialDocument,    NoBorder,     "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     EntireDocument,     NoBorder,     "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     EntireDocument,     NoBorder,     "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(Photograph,           EntireDocument,     NoBorder,     "photo",               "true",  "false", true,  true,  false),
            new CroppingMap(Photograph,           PartialDocument,    NoBorder,     "photoinroi",          "true",  "false", true,  true,  false)
        };

        // Private constant crop mapping arrays
        private static CroppingMap[] m_acropppingmapOursToDrivers = new CroppingMap[]
        {
            new CroppingMap(AutoDetectStraighten, EntireDocument,     NoBorder,     "automatic",           "true",  "false", true,  true,  true),
            new CroppingMap(AutoDetectStraighten, EntireDocument,     RemoveBorder, "aggressive",          "true",  "false", true,  true,  true),
            new CroppingMap(AutoDetectStraighten, EntireDocument,     AddBorder,    "automatic",           "true",  "true",  true,  true,  true),
            new CroppingMap(AutoDetectStraighten, PartialDocument,    NoBorder,     "relative",            "true",  "false", true,  true,  false),
            new CroppingMap(AutoDetectStraighten, PartialDocument,    RemoveBorder, "relative",            "true",  "false", true,  true,  false),
            new CroppingMap(AutoDetectStraighten, PartialDocument,    AddBorder,    "relative",            "true",  "false", true,  true,  false),
            new CroppingMap(AutoDetect,           EntireDocument,     NoBorder,     "automatic",           "false", "false", true,  false, true),
            new CroppingMap(AutoDetect,           EntireDocument,     RemoveBorder, "automatic",           "false", "false", true,  false, true),
            new CroppingMap(AutoDetect,           EntireDocument,     AddBorder,    "automatic",           "false", "true",  true,  false, true),
            new CroppingMap(AutoDetect,           PartialDocument,    NoBorder,     "automatic",           "false", "false", true,  false, true),
            new CroppingMap(AutoDetect,           PartialDocument,    RemoveBorder, "automatic",           "false", "false", true,  false, true),
            new CroppingMap(AutoDetect,           PartialDocument,    AddBorder,    "automatic",           "false", "true",  true,  false, true),
            new CroppingMap(ManuallySelect,       EntireDocument,     NoBorder,     "fixed",               "false", "false", true,  false, true),
            new CroppingMap(ManuallySelect,       EntireDocument,     RemoveBorder, "fixed",               "false", "false", true,  false, true),
            new CroppingMap(ManuallySelect,       EntireDocument,     AddBorder,    "fixed",               "false", "true",  true,  false, true),
            new CroppingMap(ManuallySelect,       PartialDocument,    NoBorder,     "fixed",               "false", "false", true,  false, true),
            new CroppingMap(ManuallySelect,       PartialDocument,    RemoveBorder, "fixed",               "false", "false", true,  false, true),
            new CroppingMap(ManuallySelect,       PartialDocument,    AddBorder,    "fixed",               "false", "true",  true,  false, true),
            new CroppingMap(Continuous,           EntireDocument,     NoBorder,     "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(Continuous,           EntireDocument,     RemoveBorder, "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(Continuous,           EntireDocument,     AddBorder,    "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(Continuous,           PartialDocument,    NoBorder,     "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(Continuous,           PartialDocument,    RemoveBorder, "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(Continuous,           PartialDocument,    AddBorder,    "longpaper",           "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     EntireDocument,     NoBorder,     "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     EntireDocument,     RemoveBorder, "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     EntireDocument,     AddBorder,    "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     PartialDocument,    NoBorder,     "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     PartialDocument,    RemoveBorder, "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(AutoDetectPhotos,     PartialDocument,    AddBorder,    "multipleaggressive",  "false", "false", true,  false, false),
            new CroppingMap(Photograph,           EntireDocument,     NoBorder,     "photo",               "true",  "false", true,  true,  false),
            new CroppingMap(Photograph,           EntireDocument,     RemoveBorder, "photo",               "true",  "false", true,  true,  false),
            new CroppingMap(Photograph,           EntireDocument,     AddBorder,    "photo",               "true",  "false", true,  true,  false),
            new CroppingMap(Photograph,           PartialDocument,    NoBorder,     "photoinroi",          "true",  "false", true,  true,  false),
            new CroppingMap(Photograph,           PartialDocument,    RemoveBorder, "photoinroi",          "true",  "false", true,  true,  false),
            new CroppingMap(Photograph,           PartialDocument,    AddBorder,    "photoinroi",          "true",  "false", true,  true,  false)
        };

        #endregion // Private Members

        #region Static Methods

        /// <summary>
        /// Scans the driver-to-ours table from the top and returns the first row that fits. The
        /// cropping mode must always match exactly. Deskew and border text are compared only when
        /// their enabled flag is true, and otherwise are ignored. The cropping-mode enabled flag
        /// plays no part in the match.
        /// </summary>
        public static CroppingMap FromDriverSettings(string a_strDriverImageCroppingMode, 
                                                     string a_strDriverImageDeskew, 
                                                     string a_strDriverAddBorder,
                                                     bool a_blDriverImageCroppingModeEnabled,
                                                     bool a_blDriverImageDeskewEnabled,
                                                     bool a_blDriverAddBorderEnabled)
        {
            foreach (CroppingMap cropmap in m_acropppingmapDriversToOurs)
            {
                // Row order decides ambiguous input. For "automatic" with deskew "false" and
                // border "true", all enabled, rows one and three fail on deskew and row five fails
                // on border, so row six (AutoDetect, AddBorder) is returned. With deskew disabled,
                // the same input stops at row three (AutoDetectStraighten, AddBorder).
                if (a_strDriverImageCroppingMode == cropmap.DriverImageCroppingMode &&
                    (a_blDriverImageDeskewEnabled == false || a_strDriverImageDeskew == cropmap.DriverImageDeskew) &&
                    (a_blDriverAddBorderEnabled == false || a_strDriverAddBorder == cropmap.DriverAddBorder))
                    return cropmap;
            }

            // Null results from an unknown cropping mode, or from a known mode with non-matching
            // text; for example, "relative" or "photo" with deskew enabled and "false", since
            // those rows only carry "true".
            return null;
        }

        /// <summary>
        /// Returns the first row whose three option values all equal the arguments. The
        /// ours-to-driver table has 36 rows covering all six crop × two image × three border
        /// combinations once each, so any trio of the constants finds a row.
        /// </summary>
        public static CroppingMap FromOurSettings(string a_strOurDocument, 
                                                  string a_strOurImage, 
                                                  string a_strOurBorder)
        {
            // The caller gets the shared row object, not a copy. Setting a property on it changes
            // what later lookups match and return for every caller.
            foreach (CroppingMap cropmap in m_acropppingmapOursToDrivers)
            {
                if (a_strOurDocument == cropmap.OurDocument &&
                    a_strOurImage == cropmap.OurImage &&
                    a_strOurBorder == cropmap.OurBorder)
                    return cropmap;
            }

            // Reached only when at least one argument is not one of the option constants,
            // including null or a differently cased string.
            return null;
        }


        #endregion // Static Methods

        #region Constructors

        /// <summary>
        /// Argument order is our three values, the three driver strings, then the enabled flags in
        /// the same document, image, border order as the first three.
        /// </summary>
        private CroppingMap(string a_strOurDocument, 
                            string a_strOurImage, 
                            string a_strOurBorder, 
                            string a_strDriverImageCroppingMode, 
                            string a_strDriverImageDeskew, 
                            string a_strDriverAddBorder,
                            bool a_blOurDocumentEnabled,
                            bool a_blOurImageEnabled,
                            bool a_blOurBorderEnabled)
        {
            m_strOurDocument = a_strOurDocument;
            m_strOurImage = a_strOurImage;
            m_strOurBorder = a_strOurBorder;
            m_strDriverImageCroppingMode = a_strDriverImageCroppingMode;
            m_strDriverImageDeskew = a_strDriverImageDeskew;
            m_strDriverAddBorder = a_strDriverAddBorder;
            m_blOurDocumentEnabled = a_blOurDocumentEnabled;
            m_blOurImageEnabled = a_blOurImageEnabled;
            m_blOurBorderEnabled = a_blOurBorderEnabled;
        }               

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// All setters write straight into the shared table row returned by the lookups, affecting
        /// later calls process-wide.
        /// </summary>
        public bool OurDocumentEnabled
        {
            get { return m_blOurDocumentEnabled; }
            set { m_blOurDocumentEnabled = value; }
        }

        public bool OurImageEnabled
        {
            get { return m_blOurImageEnabled; }
            set { m_blOurImageEnabled = value; }
        }

        public bool OurBorderEnabled
        {
            get { return m_blOurBorderEnabled; }
            set { m_blOurBorderEnabled = value; }
        }
        
        public string OurDocument
        {
            get { return m_strOurDocument; }
            set { m_strOurDocument = value; }
        }

        public string OurImage
        {
            get { return m_strOurImage; }
            set { m_strOurImage = value; }
        }

        public string OurBorder
        {
            get { return m_strOurBorder; }
            set { m_strOurBorder = value; }
        }

        /// <summary>
        /// Used as the one field FromDriverSettings always compares; for example "automatic",
        /// "fixed", "longpaper" or "photoinroi".
        /// </summary>
        public string DriverImageCroppingMode
        {
            get { return m_strDriverImageCroppingMode; }
            set { m_strDriverImageCroppingMode = value; }
        }

        /// <summary>
        /// Compared by FromDriverSettings only when the caller's deskew-enabled flag is true.
        /// </summary>
        public string DriverImageDeskew
        {
            get { return m_strDriverImageDeskew; }
            set { m_strDriverImageDeskew = value; }
        }

        /// <summary>
        /// Compared by FromDriverSettings only when the caller's border-enabled flag is true. Only
        /// AutoDetectStraighten, AutoDetect and ManuallySelect rows ever carry "true".
        /// </summary>
        public string DriverAddBorder
        {
            get { return m_strDriverAddBorder; }
            set { m_strDriverAddBorder = value; }
        }
                
        #endregion // Properties
    }
}
