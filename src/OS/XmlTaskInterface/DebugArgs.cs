using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
    /// <summary>
    /// Summary description for DebugArgs.
    /// </summary>
    public class DebugArgs
    {
        // class members
        private string m_strLevel;
        /// <summary>
        /// Both fields are required when parsing, but either may be missing from ToArgs output.
        /// </summary>
        private string m_strFilter;

        // class properties

        // constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DebugArgs()
        {

        }

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        /// <param name="a_arraylistArgs"></param>
        public DebugArgs( System.Collections.ArrayList a_arraylistArgs )
        {
            // call function to parse the arraylist containing the arguments
            Parse( a_arraylistArgs );
        }

        // member functions

        /// <summary>
        /// Serialization function
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList ToArgs()
        {
            // declare/instantiate container for argument properties
            Velneto.LorsaTix.OS.XmlTaskInterface.Argument argument;

            // instantiate arraylist
            System.Collections.ArrayList arraylistArgs = new System.Collections.ArrayList();

            // check if any values are set and add argument if true

            if ( DebugLevel != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "level";
                // The "level" argument is written before "filter".
                argument.Value = DebugLevel;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // A null filter is left out, and an object built that way would fail its own Parse,
            // since that method requires both arguments.
            if ( DebugFilter != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "filter";
                argument.Value = DebugFilter;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // return the arraylist of arguments
            return arraylistArgs;
        }

        /// <summary>
        /// Function to parse the arraylist containing the arguments
        /// </summary>
        /// <param name="a_arraylistArgs"></param>
        private void Parse( System.Collections.ArrayList a_arraylistArgs )
        {
            // set defaults
            DebugFilter = null;
            // Both fields are cleared before the null check, so a failed parse never leaves
            // earlier values in place.
            DebugLevel = null;

            // make sure the arraylist is not null
            if ( a_arraylistArgs == null )
            {
                // write log message
                Log.WriteMessage( "Null argument: a_arraylistArgs" );

                // throw exception
                throw new ArgumentNullException();
            }

            // use flag to verify existence of all required arguments
            bool level_exists = false;
            // Each flag stops a second argument of the same name, and after the loop both flags
            // must be set.
            bool filter_exists = false;

            // loop through all the items in the arraylist
            foreach ( Velneto.LorsaTix.OS.XmlTaskInterface.Argument argument in a_arraylistArgs )
            {
                // evaluate the argument name
                switch ( argument.Name )
                {
                    // required arguments
                    case "level":
                    {
                        // make sure the value has not already been defined
                        if ( level_exists == true )
                        {
                            // write message to log
                            Log.WriteMessage( "Argument repeated: " + argument.Name );

                            // throw exception
                            throw new ArgumentException();
                        }

                        // make sure the argument has a value
                        if ( argument.Value == null )
                        {
                            // write message to log
                            Log.WriteMessage( "Missing argument value: " + argument.Name );

                            // throw exception
                            throw new ArgumentException();
                        }

                        // save the argument value
                        DebugLevel = argument.Value;

                        // update flag
                        level_exists = true;

                        // Any repeated "level" throws, even when it has the same value as the
                        // first.
                        break;
                    }
                    // "filter" follows the same rules as "level": exactly once and not null.
                    case "filter":
                    {
                        // make sure the value has not already been defined
                        if ( filter_exists == true )
                        {
                            // write message to log
                            Log.WriteMessage( "Argument repeated: " + argument.Name );

                            // throw exception
                            throw new ArgumentException();
                        }

                        // make sure the argument has a value
                        if ( argument.Value == null )
                        {
                            // write message to log
                            Log.WriteMessage( "Missing argument value: " + argument.Name );

                            // throw exception
                            throw new ArgumentException();
                        }

                        // save the argument value
                        DebugFilter = argument.Value;

                        // update flag
                        filter_exists = true;

                        // A null filter value throws here, even though ToArgs would simply leave
                        // the argument out.
                        break;
                    }
                    // unexpected arguments
                    default:
                    {
                        // write message to log
                        Log.WriteDebugMessage( "Unexpected argument: " + argument.Name );

                        // Unknown names do not throw, so extra fields from a newer sender are
                        // tolerated.
                        break;
                    }
                }
            }

            // make sure all required arguments were provided
            if ( level_exists == false || filter_exists == false )
            {
                // write message to log
                Log.WriteMessage( "Missing arguments" );

                // throw exception
                throw new ArgumentException();
            }
        }

        // properties

        /// <summary>
        /// DebugLevel
        /// </summary>
        public string DebugLevel
        {
            set 
            { 
                m_strLevel = value; 
            }
            get 
            { 
                return m_strLevel;
            }
        }

        /// <summary>
        /// DebugFilter
        /// </summary>
        public string DebugFilter
        {
            set 
            { 
                m_strFilter = value; 
            }
            get 
            { 
                return m_strFilter;
            }
        }
    }
}
