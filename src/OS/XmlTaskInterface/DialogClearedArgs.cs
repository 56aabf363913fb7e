using System.Collections;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
    /// Summary description for DialogClearedArgs.
	/// </summary>
    public class DialogClearedArgs
    {
        // class members
        private string m_strButton;
        /// <summary>
        /// Only properties that are not null are put into the list, and "dialogtype" always comes
        /// before "button".
        /// </summary>
        private string m_strDialogType;
       
        // class properties

        // constructors

        /// <summary>
        /// Instantiation constructor 
        /// </summary>
        public DialogClearedArgs()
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

            if ( DialogType != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "dialogtype";
                // An empty string counts as set and is sent, because the check is only against
                // null.
                argument.Value = DialogType;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // Button is checked on its own, so a list may hold either argument alone or neither of
            // them.
            if ( Button != null )
            {
                // instantiate container for argument properties
                argument = new Velneto.LorsaTix.OS.XmlTaskInterface.Argument();

                // set argument properties
                argument.Name = "button";
                argument.Value = Button;

                // add argument to arraylist
                arraylistArgs.Add( argument );
            }

            // return the arraylist of arguments
            return arraylistArgs;
        }

        // properties

        /// <summary>
        /// Button
        /// </summary>
        public string Button
        {
            set 
            { 
                m_strButton = value; 
            }
            get 
            { 
                return m_strButton;
            }
        }

        /// <summary>
        /// DialogType
        /// </summary>
        public string DialogType
        {
            set 
            { 
                m_strDialogType = value; 
            }
            get 
            { 
                return m_strDialogType;
            }
        }
    }
}
