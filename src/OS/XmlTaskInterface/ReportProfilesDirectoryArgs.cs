/*
 * Turns an ArrayList of Argument name and value items into typed parameter objects. Each Parse
 * runs from its constructor, walks the list once, logs and throws on a null list or a bad known
 * argument, and logs and skips names it does not know. RangeItem is a plain holder of an ID and
 * four Int64 values.
 */
using System;
using System.Collections;
using System.IO;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using System.Xml;
using System.Xml.Serialization;

namespace Velneto.LorsaTix.OS.XmlTaskInterface {
    /// <summary>
    /// parameter object for Xml tags for ReportProfilesDirectory
    /// </summary>
    public class ReportProfilesDirectoryArgs {
        /// <summary>
        /// Parsing happens in the constructor, so a bad list makes the new expression throw and no
        /// half-filled object is returned.
        /// </summary>
        public ReportProfilesDirectoryArgs( ArrayList a_arraylistArgs ) {
            Parse( a_arraylistArgs );
        }
        #region Manditory-properties
        public string Directory {
            get {
                return m_strDirectory;
            }

            set {
                m_strDirectory = value;
            }
        }
        #endregion Manditory-properties

        #region private
        /// <summary>
        /// Exactly one directory argument with a non-null value is required: a second one, a null
        /// value or none at all throws ArgumentException, and a null list throws
        /// ArgumentNullException.
        /// </summary>
        void Parse( ArrayList a_arraylistArgs ) {
            Directory = null;

            if( a_arraylistArgs == null ) {
                Log.WriteMessage( "Null argument: a_arraylistArgs" );
                throw new ArgumentNullException( );
            }

            bool blFoundRequiredArg = false;

            foreach( Argument argument in a_arraylistArgs ) {
                switch( argument.Name ) {
                    case "directory":        //required input
                        if( blFoundRequiredArg ) {
                            Log.WriteMessage( "Argument repeated: " + argument.Name );
                            throw new ArgumentException( );
                        }

                        if( argument.Value == null ) {
                            Log.WriteMessage( "Missing argument value: " + argument.Name );
                            throw new ArgumentException( );
                        }

                        Directory = argument.Value;
                        blFoundRequiredArg = true;

                        break;
                    default:            //don't throw, not tight coupling we might get extra arguments irrelevant to the argument
                        Log.WriteDebugMessage( "Unexpected argument: " + argument.Name );
                        break;
                }
            }

            if( !blFoundRequiredArg ) {
                Log.WriteMessage( "Missing arguments" ); //one of the paramaterizable arguments is manditory
                throw new ArgumentException( );
            }
        }

        string m_strDirectory;
        #endregion private
    }
    #region augment
    /// <summary>
    /// Plain holder; ToString lists ID, Min, Max, Step and Disable in that order, for example
    /// {a,0,10,2,0}.
    /// </summary>
    public class RangeItem {
        public String ID { get { return m_strID; } set { m_strID = value; } }
        public Int64 Disable { get { return m_lDisable; } set { m_lDisable = value; } }
        public Int64 Min { get { return m_lMin; } set { m_lMin = value; } }
        public Int64 Max { get { return m_lMax; } set { m_lMax = value; } }
        public Int64 Step { get { return m_lStep; } set { m_lStep = value; } }

        public override string ToString( ) { return "{" + ID + "," + Min + "," + Max + "," + Step + "," + Disable + "}"; }

        String m_strID;
        Int64 m_lDisable;
        Int64 m_lMin;
        Int64 m_lMax;
        Int64 m_lStep;
    }
    #endregion augment

    public class ReportSimulationModelsArgs {
        public ReportSimulationModelsArgs( ArrayList a_arraylistArgs ) {
            Parse( a_arraylistArgs );
        }
        #region Manditory-properties
        public ArrayList Models {
            get {
                return m_arraylistModels;
            }

            set {
                m_arraylistModels = value;
            }
        }
        #endregion Manditory-properties

        #region private
        /// <summary>
        /// Collects every id value in list order, duplicates included; a list with no id leaves
        /// Models empty instead of failing, while a null value or null list throws.
        /// </summary>
        void Parse( ArrayList a_arraylistArgs ) {
            Models = new ArrayList();

            if( a_arraylistArgs == null ) {
                Log.WriteMessage( "Null argument: a_arraylistArgs" );
                throw new ArgumentNullException( );
            }

            foreach( Argument argument in a_arraylistArgs ) {
                switch( argument.Name ) {
                    case "id":		//optional input
                        if( argument.Value == null ) {
                            Log.WriteMessage( "Missing argument value: " + argument.Name );
                            throw new ArgumentException( );
                        }
                        Models.Add( argument.Value );
                        break;
                    default:            //don't throw, not tight coupling we might get extra arguments irrelevant to the argument
                        Log.WriteDebugMessage( "Unexpected argument: " + argument.Name );
                        break;
                }
            }
        }

        ArrayList m_arraylistModels;
        #endregion private
    }
}
