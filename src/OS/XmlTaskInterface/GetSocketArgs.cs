using System.Collections;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
    /// Summary description for GetSocketArgs.
	/// </summary>
    public class GetSocketArgs
    {
        // class members
        private string m_strSocketType;
       
        // class properties

        // constructors

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        public GetSocketArgs()
        {
        }

        // member functions

        /// <summary>
        /// Serialization function
        /// </summary>
        public System.Collections.ArrayList ToArgs()
        {
            // declare/instantiate container for argument properties
            Velneto.LorsaTix.OS.XmlTaskInterface.Argument argument;

            // instantiate arraylist
            System.Collections.ArrayList arraylistArgs = new System.Collections.ArrayList();

            // check if any values are set and add argument if true

            if ( SocketType != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "sockettype";
                // ToArgs leaves out a null SocketType, so it returns an empty list rather than an
                // argument with no value.
                argument.Value = SocketType;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // return the arraylist of arguments
            return arraylistArgs;
        }

        // properties

        /// <summary>
        /// SocketType
        /// </summary>
        public string SocketType
        {
            // Setting this to null removes the "sockettype" argument from ToArgs output.
            set 
            { 
                m_strSocketType = value; 
            }
            get 
            { 
                return m_strSocketType;
            }
        }
    }
}
