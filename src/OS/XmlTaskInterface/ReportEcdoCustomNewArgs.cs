using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
    /// <summary>
    /// Summary description for ReportEcdoCustomNewArgs.
    /// </summary>
    public class ReportEcdoCustomNewArgs
    {
        // class members
        private string m_strEcdo;
       
        // class properties

        // constructors

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        /// <param name="a_arraylistArgs"></param>
        public ReportEcdoCustomNewArgs( System.Collections.ArrayList a_arraylistArgs )
        {
            // call function to parse the arraylist containing the arguments
            Parse( a_arraylistArgs );
        }

        // member functions

        /// <summary>
        /// Function to parse the arraylist containing the arguments
        /// </summary>
        /// <param name="a_arraylistArgs"></param>
        /// <returns></returns>
        private void Parse( System.Collections.ArrayList a_arraylistArgs )
        {
            // make sure the arraylist is not null
            if ( a_arraylistArgs == null )
            {
                // write log message
                Log.WriteMessage( "Null argument: a_arraylistArgs" );

                // throw exception
                throw new ArgumentNullException();
            }

            // loop through all the items in the arraylist
            foreach ( Velneto.LorsaTix.OS.XmlTaskInterface.Argument argument in a_arraylistArgs )
            {
                // make sure the argument has a value
                if ( argument.Value == null )
                {
                    // write message to log
                    Log.WriteMessage( "Missing argument value: " + argument.Name );

                    // throw exception
                    throw new ArgumentException();
                }

                // evaluate the argument name
                switch ( argument.Name )
                {
                    // optional arguments

                    case "ecdo":
                    {
                        // save the argument value
                        Ecdo = argument.Value;

                        // "ecdo" is optional and may be repeated, and the last value wins, for
                        // example ecdo=a then ecdo=b leaves "b".
                        break;
                    }

                    // unexpected arguments
                    default:
                    {
                        // write message to log
                        Log.WriteDebugMessage( "Unexpected argument: " + argument.Name );

                        // An unknown argument with a null value still throws, because the null
                        // check runs before the name is looked at.
                        break;
                    }
                }
            }
        }

        // properties
        
        /// <summary>
        /// Ecdo
        /// </summary>
        public string Ecdo
        {
            // This is never cleared before parsing, so with no "ecdo" argument the property stays
            // null, its default.
            set 
            { 
                m_strEcdo = value; 
            }
            get 
            { 
                return m_strEcdo;
            }
        }
    }
}
