using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
    /// Summary description for EcdoArgs.
	/// </summary>
    public class EcdoArgs
    {
        // class members
        private string m_strLanguage;
        private string m_strEcdoType;
       
        // class properties

        // constructors

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        public EcdoArgs()
        {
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

            if ( Language != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "language";
                // The "language" argument is written before "ecdotype"; a reader that depends on
                // order should expect this sequence.
                argument.Value = Language;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // Each property is checked on its own, so either one, both or neither may be sent.
            if ( EcdoType != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "ecdotype";
                // Only null is left out, so an empty EcdoType is still sent as an argument.
                argument.Value = EcdoType;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // return the arraylist of arguments
            return arraylistArgs;
        }

        // properties
        
        /// <summary>
        /// Language
        /// </summary>
        public string Language
        {
            // Null here means leave this argument out, not send an empty one.
            set 
            { 
                m_strLanguage = value; 
            }
            get 
            { 
                return m_strLanguage;
            }
        }

        /// <summary>
        /// EcdoType
        /// </summary>
        public string EcdoType
        {
            set 
            { 
                m_strEcdoType = value; 
            }
            get 
            { 
                return m_strEcdoType;
            }
        }
    }
}
