using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
    /// Summary description for MessageClearArgs.
	/// </summary>
    public class MessageClearArgs
    {
        // class members
        private string m_strMessageType;
       
        // class properties

        // constructors

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        /// <param name="a_arraylistArgs"></param>
        public MessageClearArgs( System.Collections.ArrayList a_arraylistArgs )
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
            // set defaults
            MessageType = null;

            // make sure the arraylist is not null
            if ( a_arraylistArgs == null )
            {
                // write log message
                Log.WriteMessage( "Null argument: a_arraylistArgs" );

                // throw exception
                throw new ArgumentNullException();
            }

            // use flag to verify existence of required argument
            bool messagetype_exists = false;
            
            // loop through all the items in the arraylist
            foreach ( Velneto.LorsaTix.OS.XmlTaskInterface.Argument argument in a_arraylistArgs )
            {
                // evaluate the argument name
                switch ( argument.Name )
                {
                    // required arguments
                    case "messagetype":
                    {
                        // make sure the value has not already been defined
                        if ( messagetype_exists == true )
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
                        MessageType = argument.Value;

                        // update flag
                        messagetype_exists = true;

                        // The "messagetype" argument is required exactly once, and a null value
                        // throws.
                        break;
                    }
                    // unexpected arguments
                    default:
                    {
                        // write message to log
                        Log.WriteDebugMessage( "Unexpected argument: " + argument.Name );

                        // Unknown names are logged and skipped, and they do not count towards the
                        // required argument.
                        break;
                    }
                }
            }

            // make sure all required arguments were provided
            if ( messagetype_exists == false )
            {
                // write message to log
                Log.WriteMessage( "Missing arguments" );

                // throw exception
                throw new ArgumentException();
            }
        }

        // properties
        
        /// <summary>
        /// MessageType
        /// </summary>
        public string MessageType
        {
            // Parse sets this to null first, so after a failed parse the object does not keep a
            // value from an earlier one.
            set 
            { 
                m_strMessageType = value; 
            }
            // After a successful parse this is never null, because a missing "messagetype" throws
            // after the loop.
            get 
            { 
                return m_strMessageType;
            }
        }
    }
}
