using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
    /// <summary>
    /// Summary description for NotifyDeviceStatusArgs.
    /// </summary>
    public class NotifyDeviceStatusArgs
    {
        // class members
        private ArrayList m_arraylistValueItems;
        
        // class properties

        // constructors

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        /// <param name="a_arraylistArgs"></param>
        public NotifyDeviceStatusArgs( System.Collections.ArrayList a_arraylistArgs )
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
            // initialize the array list
            ValueItems = new System.Collections.ArrayList();

            // make sure the arraylist is not null
            if ( a_arraylistArgs == null )
            {
                // write log message
                Log.WriteMessage( "Null argument: a_arraylistArgs" );

                // throw exception
                throw new ArgumentNullException();
            }

            // use flags to verify existence of all required arguments
            bool id_exists = false;
            // Each flag covers one field of the value item being built, and all three are reset
            // once that item is complete.
            bool value_exists = false;
            // A repeat of any field before the set of three is complete throws, so two items
            // cannot interleave their fields.
            bool text_exists = false;

            // instantiate an object to contain the field name,value pair items
            ValueItem valueitem = new ValueItem();
            
            // loop through all the items in the arraylist
            foreach ( Velneto.LorsaTix.OS.XmlTaskInterface.Argument argument in a_arraylistArgs )
            {
                // evaluate the argument name
                switch ( argument.Name )
                {
                    // required arguments
                    case "id":
                    {
                        // make sure the value has not already been defined
                        if ( id_exists == true )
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
                        valueitem.ID = argument.Value;

                        // update flag
                        id_exists = true;

                        // Empty input ends with no items and no exception, because the check after
                        // the loop only fails on a part-filled item.
                        break;
                    }
                    // "value" is checked the same way as "id": a second one before the item is
                    // complete, or a null value, throws.
                    case "value":
                    {
                        // make sure the value has not already been defined
                        if ( value_exists == true )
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
                        valueitem.Value = argument.Value;

                        // update flag
                        value_exists = true;

                        // Every value must be non-null, but an empty string is still accepted.
                        break;
                    }
                    // Fields may come in any order, for example text, id, value, and the item is
                    // stored only once the third one arrives.
                    case "text":
                    {
                        // make sure the value has not already been defined
                        if ( text_exists == true )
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
                        valueitem.Text = argument.Value;

                        // update flag
                        text_exists = true;

                        // Six arguments in the order id, value, text, text, id, value make two
                        // items; stopping after the fourth argument would throw.
                        break;
                    }
                    // unexpected arguments
                    default:
                    {
                        // write message to log
                        Log.WriteDebugMessage( "Unexpected argument: " + argument.Name );

                        // Unknown names are logged at debug level only and skipped, and they do
                        // not break up the item being built.
                        break;
                    }
                }

                // check to see if all 3 arguments, for a value item, have been found
                if ( id_exists == true && value_exists == true && text_exists == true )
                {
                    // save the value item
                    ValueItems.Add( valueitem );

                    // reset flags
                    id_exists = false;
                    // Clearing all three flags together starts the next group of three, so the
                    // input must come in whole groups of id, value and text.
                    value_exists = false;
                    // A fresh ValueItem is created after this reset, so the object just added to
                    // ValueItems is never written to again.
                    text_exists = false;

                    // create a new value field
                    valueitem = new ValueItem();
                }
            }

            // make sure no value item was left incomplete
            if ( id_exists == true || value_exists == true || text_exists == true )
            {
                // write message to log
                Log.WriteMessage( "Missing arguments" );

                // throw exception
                throw new ArgumentException();
            }
        }

        // properties

        /// <summary>
        /// ValueItems
        /// </summary>
        public System.Collections.ArrayList ValueItems
        {
            // The setter swaps in a new list, and Parse sets this to an empty list before the null
            // check, so the list holds only items from the current parse.
            set 
            { 
                m_arraylistValueItems = value; 
            }
            get 
            { 
                return m_arraylistValueItems;
            }
        }
    }
}
