/*
 * Holds printer settings as strings and turns a write sequence, which is a string of one-character
 * codes, into the text to print. SetValue and the properties fill the settings. GetWriteSequence
 * cuts the slot for the current level out of the stored write-sequence string, and GetPrintString
 * expands each code in that slot into an image address, index, date, time, message or blank. What
 * each code means depends on WriteSequenceType: "prism" has one code table and "alien"/"phoenix"
 * share another. The Append, Modify, Remove and Swap methods edit one slot in place, and
 * CanUseDateFormat and CanUseDateDelimiter render trial strings to check them against
 * MAX_PRINT_STRING.
 */
using System;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.TwainGuiGartedor {
  /// <summary>
  /// All state is held in mutable fields that start empty or zero. WriteSequenceType and the slot
  /// width can be set only through their properties, not through SetValue.
  /// </summary>
  class Printer {
    /// <summary>
    /// Stores a value under an exact, case-sensitive setting name and returns true. An unknown name
    /// returns false and changes nothing. Values are not checked here, so a bad index format, digit
    /// count or date shows up only when GetPrintString runs.
    /// </summary>
    public bool SetValue( string a_strSetting, string a_strValue ) {
      switch( a_strSetting ) {
      case "printerdatedelimiter":
        m_strDateDelimiter = a_strValue;
        break;
      case "printerdateformat":
        m_strDateFormat = a_strValue;
        break;
      case "printerimageaddressformat":
        m_strIAFormat = a_strValue;
        break;
      case "printerimageaddresslevel":
        m_strIALevel = a_strValue;
        break;
      case "printerindex":
        m_strIndex = a_strValue;
        break;
      case "printerindexdigits":
        m_strIndexDigits = a_strValue;
        break;
      case "printerindexformat":
        m_strIndexFormat = a_strValue;
        break;
      case "printerdate":
        m_strSpecificDate = a_strValue;
        break;
      case "printertime":
        m_strSpecificTime = a_strValue;
        break;
      // printersuffix and printerwritesequencemessage1 both write m_strMessage1, so whichever is
      // set last wins.
      case "printersuffix":
        m_strMessage1 = a_strValue;
        break;
      case "printerwritesequencemessage1":
        m_strMessage1 = a_strValue;
        break;
      case "printerwritesequencemessage2":
        m_strMessage2 = a_strValue;
        break;
      case "printerwritesequencemessage3":
        m_strMessage3 = a_strValue;
        break;
      case "printerwritesequencemessage4":
        m_strMessage4 = a_strValue;
        break;
      case "printerwritesequencemessage5":
        m_strMessage5 = a_strValue;
        break;
      case "printerwritesequencemessage6":
        m_strMessage6 = a_strValue;
        break;
      case "printerwritesequencestring":
        m_strWriteSequenceString = a_strValue;
        break;
      case "iatemplatea":
        m_strImageAddressA = a_strValue;
        break;
      case "iatemplateb":
        m_strImageAddressB = a_strValue;
        break;
      case "iatemplatec":
        m_strImageAddressC = a_strValue;
        break;
      case "iatemplated":
        m_strImageAddressD = a_strValue;
        break;
      default:
        return false;
      }
      return true;
    }

    /// <summary>
    /// Accepts exactly the names that SetValue handles. A name added to one switch must also be
    /// added to the other to keep them in step.
    /// </summary>
    public bool IsPrinterSetting( string a_strSetting ) {
      switch( a_strSetting ) {
      case "printerdatedelimiter":
      case "printerdateformat":
      case "printerimageaddressformat":
      case "printerimageaddresslevel":
      case "printerindex":
      case "printerindexdigits":
      case "printerindexformat":
      case "printerdate":
      case "printertime":
      case "printersuffix":
      case "printerwritesequencemessage1":
      case "printerwritesequencemessage2":
      case "printerwritesequencemessage3":
      case "printerwritesequencemessage4":
      case "printerwritesequencemessage5":
      case "printerwritesequencemessage6":
      case "printerwritesequencestring":
      case "iatemplatea":
      case "iatemplateb":
      case "iatemplatec":
      case "iatemplated":
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Renders the slot for the current level as returned by GetWriteSequence.
    /// </summary>
    public string GetPrintString() {
      return GetPrintString( GetWriteSequence() );
    }

    /// <summary>
    /// Concatenates the expansion of each code in order. An unset WriteSequenceType or an empty
    /// sequence yields an empty string. Example: in prism mode the sequence "S Y" becomes the
    /// padded index, then a space, then the date.
    /// </summary>
    public string GetPrintString( string a_strWriteSequenceString ) {
      string strPrintString = "";
      char[] ach = a_strWriteSequenceString.ToCharArray();

      if( string.IsNullOrEmpty( m_strWriteSequenceType ) || string.IsNullOrEmpty( a_strWriteSequenceString ) )
        return "";

      foreach( char ch in ach ) {
        strPrintString += GetPrintString( ch );
      }

      return strPrintString;
    }

    /// <summary>
    /// Expands one code; lower-case codes are treated as upper case. The index, date and time are
    /// built before the code is examined. As a result, an unrecognised index format, date delimiter
    /// or date format makes every code, even a blank, log a message and return an empty string.
    /// </summary>
    public string GetPrintString( char a_cWriteSequenceChar ) {
      char cWriteSequenceChar = Char.ToUpperInvariant( a_cWriteSequenceChar );

      char cDigitPad;
      switch( m_strIndexFormat ) {
      case "displayleadingzeros":
        cDigitPad = '0';
        break;
      case "compressleadingzeros":
        cDigitPad = '<';
        break;
      case "suppressleadingzeros":
        cDigitPad = '_';
        break;
      default:
        Log.WriteMessage( "Unexpected printer index format: " + m_strIndexFormat );
        return "";
      }
      // Pads the index on the left to IndexDigits characters. With index "42" and digits "5", the
      // three formats give "00042", "<<<42" or "___42". An index already that long is left as it
      // is, and a non-numeric IndexDigits makes int.Parse throw.
      string strIndex = m_strIndex.PadLeft( int.Parse( m_strIndexDigits ), cDigitPad );

      string strDateDelim;
      switch( m_strDateDelimiter ) {
      case "none":
        strDateDelim = "";
        break;
      case "forwardslash":
        strDateDelim = "/";
        break;
      case "hyphen":
        strDateDelim = "-";
        break;
      case "period":
        strDateDelim = ".";
        break;
      case "blank":
        strDateDelim = " ";
        break;
      default:
        Log.WriteMessage( "Unexpected printer date delimiter: " + m_strDateDelimiter );
        return "";
      }

      string strDate;
      // A specific date is read as year, month and day separated by '/'. A non-numeric or
      // out-of-range part makes int.Parse or the DateTime constructor throw.
      if( !String.IsNullOrEmpty( m_strSpecificDate ) ) {
        string[] astrDate = m_strSpecificDate.Split( '/' );
        DateTime dtDate = new DateTime( int.Parse( astrDate[0] ), int.Parse( astrDate[1] ), int.Parse( astrDate[2] ) );

        switch( m_strDateFormat ) {
        case "mmddyyyy":
          // The arguments are delimiter, month, day and year, with month and day padded to two
          // digits. Each format only reorders the placeholders.
          strDate = string.Format( "{1}{0}{2}{0}{3}", strDateDelim, dtDate.Month.ToString( "D2" ), dtDate.Day.ToString( "D2" ), dtDate.Year.ToString() );
          break;
        case "ddmmyyyy":
          strDate = string.Format( "{2}{0}{1}{0}{3}", strDateDelim, dtDate.Month.ToString( "D2" ), dtDate.Day.ToString( "D2" ), dtDate.Year.ToString() );
          break;
        case "yyyymmdd":
          strDate = string.Format( "{3}{0}{1}{0}{2}", strDateDelim, dtDate.Month.ToString( "D2" ), dtDate.Day.ToString( "D2" ), dtDate.Year.ToString() );
          break;
        case "yyyyddd":
          // Produces the year, then the delimiter, then the day of the year padded to three
          // digits, so day 45 becomes "045".
          strDate = string.Format( "{2}{0}{1}", strDateDelim, dtDate.DayOfYear.ToString( "D3" ), dtDate.Year.ToString( "D4" ) );
          break;
        case "ddd":
          // Produces the day of the year alone, with no delimiter.
          strDate = dtDate.DayOfYear.ToString( "D3" );
          break;
        default:
          Log.WriteMessage( "Unexpected printer date format: " + m_strDateFormat );
          return "";
        }
      }
      else {
        // Without a specific date, letter placeholders are joined with the chosen delimiter. For
        // example, mmddyyyy with a hyphen gives "MM-DD-YYYY", the same length as a real date of
        // that format with a four-digit year.
        switch( m_strDateFormat ) {
        case "mmddyyyy":
          strDate = string.Format( "MM{0}DD{0}YYYY", strDateDelim );
          break;
        case "ddmmyyyy":
          strDate = string.Format( "DD{0}MM{0}YYYY", strDateDelim );
          break;
        case "yyyymmdd":
          strDate = string.Format( "YYYY{0}MM{0}DD", strDateDelim );
          break;
        case "yyyyddd":
          strDate = string.Format( "YYYY{0}DDD", strDateDelim );
          break;
        case "ddd":
          // The delimiter argument is not used by this format.
          strDate = string.Format( "DDD", strDateDelim );
          break;
        default:
          Log.WriteMessage( "Unexpected printer date format: " + m_strDateFormat );
          return "";
        }
      }

      string strTime;
      // A specific time is copied verbatim; otherwise the five-character placeholder "HH:MM" is
      // used.
      if( !String.IsNullOrEmpty( m_strSpecificTime ) ) {
        strTime = m_strSpecificTime;
      }
      else {
        strTime = "HH:MM";
      }

      // The same letter can mean different things in each mode. 'B' is image address B in prism
      // but a blank in alien/phoenix, and 'S' is the index in prism but message 1 in
      // alien/phoenix. Switching WriteSequenceType therefore reinterprets a stored sequence.
      switch( m_strWriteSequenceType ) {
      //////////////////////////////////////////////////
      // PRISM WRITE SEQUENCE
      //////////////////////////////////////////////////
      case "prism":
        switch( cWriteSequenceChar ) {
        // '#' and EMPTY ('Z') mark unused positions and print nothing.
        case '#':
        case EMPTY:
          return "";
        case BLANK:
          return " ";
        case IMAGE_ADDRESS_A:
          return m_strImageAddressA;
        case IMAGE_ADDRESS_B:
          return m_strImageAddressB;
        case IMAGE_ADDRESS_C:
          return m_strImageAddressC;
        case IMAGE_ADDRESS_D:
          return m_strImageAddressD;
        case INDEX:
          return strIndex;
        case TIME:
          return strTime;
        case DATE:
          return strDate;
        case MESSAGE_1:
          return m_strMessage1;
        case MESSAGE_2:
          return m_strMessage2;
        case MESSAGE_3:
          return m_strMessage3;
        case MESSAGE_4:
          return m_strMessage4;
        case MESSAGE_5:
          return m_strMessage5;
        case MESSAGE_6:
          return m_strMessage6;
        default:
          Log.WriteMessage( "Unexpected write sequence character: " + cWriteSequenceChar );
          return "";
        }

      //////////////////////////////////////////////////
      // ALIEN WRITE SEQUENCE
      //////////////////////////////////////////////////
      case "alien":
      case "phoenix":
        // Alien/phoenix has no image-address codes. Any code not listed here falls to the default,
        // which logs and prints nothing.
        switch( cWriteSequenceChar ) {
        case '#':
        case EMPTY:
          return "";
        case ALIEN_BLANK:
          return " ";
        case ALIEN_INDEX:
          return strIndex;
        case TIME:
          return strTime;
        case ALIEN_DATE:
        // All five date codes print the same date, built from the current DateFormat. The code
        // itself only records which format was in effect when it was inserted.
        case DOY:
        case SOY:
        case JDATE:
        case CDATE:
          return strDate;
        case ALIEN_MESSAGE_1:
          return m_strMessage1;
        case MESSAGE_2:
          return m_strMessage2;
        case MESSAGE_3:
          return m_strMessage3;
        case MESSAGE_4:
          return m_strMessage4;
        case MESSAGE_5:
          return m_strMessage5;
        case MESSAGE_6:
          return m_strMessage6;
        default:
          Log.WriteMessage( "Unexpected write sequence character: " + cWriteSequenceChar );
          return "";
        }

      default:
        Log.WriteMessage( "Unexpected type of printing: " + m_strWriteSequenceType );
        return "";
      }
    }

    /// <summary>
    /// The stored write-sequence string is a row of fixed-width slots, one per level, each
    /// PrinterWriteSequenceStringMaxLength characters wide; this returns the current level's slot.
    /// Example: width 10 at prism level2 gives offset 1 and characters 10 to 19, which needs a
    /// string of at least 20 characters.
    /// </summary>
    public string GetWriteSequence() {
      int iIndex = GetWriteSequenceStringOffsetForLevel();
      if( String.IsNullOrEmpty( m_strWriteSequenceString ) ) {
        Log.WriteDebugMessage( "m_strWriteSequenceString is null or empty" );
        return "";
      }
      // When the string is too short to hold that slot, the whole string is returned rather than a
      // slice. While the width is still its default of 0, the check passes and an empty slot is
      // returned.
      if( ( m_strWriteSequenceString.Length < iIndex * m_iPrinterWriteSequenceStringMaxLength + m_iPrinterWriteSequenceStringMaxLength ) ) {
        Log.WriteDebugMessage( "m_strWriteSequenceString is not long enough to return the right level" );
        return m_strWriteSequenceString;
      }
      return m_strWriteSequenceString.Substring( iIndex * m_iPrinterWriteSequenceStringMaxLength, m_iPrinterWriteSequenceStringMaxLength );
    }

    /// <summary>
    /// Maps a code to its setting name using the current mode's table, the inverse of
    /// GetWriteSequenceChar. Placeholder codes give an empty name, and unknown codes log the
    /// character as it was passed in.
    /// </summary>
    public string GetWriteSequenceSetting( char a_cWriteSequenceChar ) {
      char cWriteSequenceChar = Char.ToUpperInvariant( a_cWriteSequenceChar );

      switch( m_strWriteSequenceType ) {
      case "prism":
        switch( cWriteSequenceChar ) {
        case '#':
        case EMPTY:
          return "";
        case BLANK:
          return "space";
        case IMAGE_ADDRESS_A:
          return "imageaddressa";
        case IMAGE_ADDRESS_B:
          return "imageaddressb";
        case IMAGE_ADDRESS_C:
          return "imageaddressc";
        case IMAGE_ADDRESS_D:
          return "imageaddressd";
        case INDEX:
          return "index";
        case TIME:
          return "time";
        case DATE:
          return "date";
        case MESSAGE_1:
          return "message1";
        case MESSAGE_2:
          return "message2";
        case MESSAGE_3:
          return "message3";
        case MESSAGE_4:
          return "message4";
        case MESSAGE_5:
          return "message5";
        case MESSAGE_6:
          return "message6";
        default:
          Log.WriteMessage( "Unexpected write sequence character: " + a_cWriteSequenceChar );
          return "";
        }

      case "alien":
      case "phoenix":
        switch( cWriteSequenceChar ) {
        case '#':
        case EMPTY:
          return "";
        case ALIEN_BLANK:
          return "space";
        case ALIEN_INDEX:
          return "index";
        case TIME:
          return "time";
        // Every date code maps back to "date", so the setting name does not carry the chosen
        // format.
        case ALIEN_DATE:
        case DOY:
        case SOY:
        case JDATE:
        case CDATE:
          return "date";
        case ALIEN_MESSAGE_1:
          return "message1";
        case MESSAGE_2:
          return "message2";
        case MESSAGE_3:
          return "message3";
        case MESSAGE_4:
          return "message4";
        case MESSAGE_5:
          return "message5";
        case MESSAGE_6:
          return "message6";
        default:
          Log.WriteMessage( "Unexpected write sequence character: " + a_cWriteSequenceChar );
          return "";
        }

      default:
        Log.WriteMessage( "Unexpected type of printing: " + m_strWriteSequenceType );
        return "";
      }
    }

    /// <summary>
    /// Maps a setting name to its code for the current mode. An unknown name, date format or mode
    /// yields EMPTY, which renders as nothing and counts as a free position for
    /// AppendWriteSequenceString.
    /// </summary>
    public char GetWriteSequenceChar( string a_strWriteSequenceSetting ) {
      switch( m_strWriteSequenceType ) {
      case "prism":
        switch( a_strWriteSequenceSetting ) {
        case "space":
          return BLANK;
        case "imageaddressa":
          return IMAGE_ADDRESS_A;
        case "imageaddressb":
          return IMAGE_ADDRESS_B;
        case "imageaddressc":
          return IMAGE_ADDRESS_C;
        case "imageaddressd":
          return IMAGE_ADDRESS_D;
        case "index":
          return INDEX;
        case "time":
          return TIME;
        case "date":
          return DATE;
        case "message1":
          return MESSAGE_1;
        case "message2":
          return MESSAGE_2;
        case "message3":
          return MESSAGE_3;
        case "message4":
          return MESSAGE_4;
        case "message5":
          return MESSAGE_5;
        case "message6":
          return MESSAGE_6;
        default:
          Log.WriteMessage( "Unexpected write sequence setting: " + a_strWriteSequenceSetting );
          return EMPTY;
        }

      case "alien":
      case "phoenix":
        switch( a_strWriteSequenceSetting ) {
        case "space":
          return ALIEN_BLANK;
        case "index":
          return ALIEN_INDEX;
        case "time":
          return TIME;
        case "date":
          // In alien/phoenix mode the date code depends on DateFormat at the time of insertion;
          // for example, "ddd" gives 'H'. Changing DateFormat later does not rewrite codes already
          // stored.
          switch( m_strDateFormat ) {
          case "mmddyyyy":
            return ALIEN_DATE;
          case "ddmmyyyy":
            return CDATE;
          case "yyyymmdd":
            return SOY;
          case "yyyyddd":
            return JDATE;
          case "ddd":
            return DOY;
          default:
            Log.WriteMessage( "Unexpected printer date format: " + m_strDateFormat );
            return EMPTY;
          }
        case "message1":
          return ALIEN_MESSAGE_1;
        case "message2":
          return MESSAGE_2;
        case "message3":
          return MESSAGE_3;
        case "message4":
          return MESSAGE_4;
        case "message5":
          return MESSAGE_5;
        case "message6":
          return MESSAGE_6;
        default:
          Log.WriteMessage( "Unexpected write sequence setting: " + a_strWriteSequenceSetting );
          return EMPTY;
        }

      default:
        Log.WriteMessage( "Unexpected type of printing: " + m_strWriteSequenceType );
        return EMPTY;
      }
    }

    /// <summary>
    /// Puts the setting's code into the first EMPTY position of the current slot. If the slot has
    /// no free position or is empty, nothing changes. Only upper-case 'Z' counts as free.
    /// </summary>
    public void AppendWriteSequenceString( string a_strSetting ) {
      string strWriteSequence = GetWriteSequence();
      if( String.IsNullOrEmpty( strWriteSequence ) )
        return;
      int iIndex = strWriteSequence.IndexOf( EMPTY );
      if( iIndex == -1 )
        return;
      ModifyWriteSequenceString( iIndex, a_strSetting );
    }

    /// <summary>
    /// Overwrites one position of the current slot and writes the slot back at its level offset,
    /// leaving other levels intact. a_iIndex must lie inside the slot, or the array write throws.
    /// </summary>
    public void ModifyWriteSequenceString( int a_iIndex, string a_strSetting ) {
      int iWriteSequenceOffsetForLevel = GetWriteSequenceStringOffsetForLevel();
      string strWriteSequence = GetWriteSequence();
      if( String.IsNullOrEmpty( strWriteSequence ) )
        return;

      char[] achWriteSequence = strWriteSequence.ToCharArray();
      achWriteSequence[a_iIndex] = GetWriteSequenceChar( a_strSetting );
      char[] achWriteSequenceString = m_strWriteSequenceString.ToCharArray();
      // The slot is copied into a character array of the whole row and a new string is built from
      // it, because .NET strings cannot be edited in place.
      achWriteSequence.CopyTo( achWriteSequenceString, iWriteSequenceOffsetForLevel * m_iPrinterWriteSequenceStringMaxLength );
      m_strWriteSequenceString = new string( achWriteSequenceString );
    }

    /// <summary>
    /// Deletes one position, shifts the rest left and appends EMPTY so the slot keeps its width.
    /// For example, "SYTZ" with index 1 becomes "STZZ".
    /// </summary>
    public void RemoveWriteSequenceString( int a_iIndex ) {
      int iWriteSequenceOffsetForLevel = GetWriteSequenceStringOffsetForLevel();
      string strWriteSequence = GetWriteSequence();
      if( String.IsNullOrEmpty( strWriteSequence ) )
        return;

      strWriteSequence = strWriteSequence.Substring( 0, a_iIndex ) + strWriteSequence.Substring( a_iIndex + 1 ) + EMPTY;
      char[] achWriteSequenceString = m_strWriteSequenceString.ToCharArray();
      // Copies exactly one slot width back at the level offset, so neighbouring levels are not
      // touched.
      strWriteSequence.CopyTo( 0, achWriteSequenceString, iWriteSequenceOffsetForLevel * m_iPrinterWriteSequenceStringMaxLength, m_iPrinterWriteSequenceStringMaxLength );
      m_strWriteSequenceString = new string( achWriteSequenceString );
    }

    /// <summary>
    /// Exchanges two positions of the current slot, both of which must lie inside it, then writes
    /// the slot back at its level offset.
    /// </summary>
    public void SwapWriteSequenceString( int a_iIndex1, int a_iIndex2 ) {
      int iWriteSequenceOffsetForLevel = GetWriteSequenceStringOffsetForLevel();
      string strWriteSequence = GetWriteSequence();
      if( String.IsNullOrEmpty( strWriteSequence ) )
        return;

      char[] achWriteSequence = strWriteSequence.ToCharArray();
      char cTmp = achWriteSequence[a_iIndex1];
      achWriteSequence[a_iIndex1] = achWriteSequence[a_iIndex2];
      achWriteSequence[a_iIndex2] = cTmp;
      char[] achWriteSequenceString = m_strWriteSequenceString.ToCharArray();
      achWriteSequence.CopyTo( achWriteSequenceString, iWriteSequenceOffsetForLevel * m_iPrinterWriteSequenceStringMaxLength );
      m_strWriteSequenceString = new string( achWriteSequenceString );
    }

    /// <summary>
    /// Gives the slot number for the current level. Alien/phoenix always use slot 0, and prism uses
    /// 0 to 3 for level1, level2, level3 and alllevels. An unknown level or mode logs a message and
    /// falls back to slot 0.
    /// </summary>
    private int GetWriteSequenceStringOffsetForLevel() {
      switch( m_strWriteSequenceType ) {
      case "alien":
      case "phoenix":
        return 0;
      // PRISM WRITE SEQUENCE
      case "prism":
        switch( m_strIALevel ) {
        case "level1":
          return 0;
        case "level2":
          return 1;
        case "level3":
          return 2;
        case "alllevels":
          return 3;
        default:
          Log.WriteMessage( "Unexpected imageaddresslevel: " + m_strIALevel );
          return 0;
        }
      default:
        Log.WriteMessage( "Unexpected type of printing: " + m_strWriteSequenceType );
        return 0;
      }
    }

    /// <summary>
    /// Tells whether a date format keeps the rendered text within MAX_PRINT_STRING characters. It
    /// swaps the format in and renders the current sequence, once per level in prism mode, where
    /// any overlong level fails the check. It then restores the format and level. An unknown mode,
    /// or a render that returns an empty string because of bad settings, passes.
    /// </summary>
    public bool CanUseDateFormat( string a_strDateFormat ) {
      bool bTooLong = false;

      string strDateFormat = m_strDateFormat;
      string strLevel = m_strIALevel;
      m_strDateFormat = a_strDateFormat;

      switch( m_strWriteSequenceType ) {
      case "alien":
      case "phoenix":
        bTooLong = GetPrintString().Length > MAX_PRINT_STRING;
        break;

      case "prism":
        m_strIALevel = "level1";
        // The |= operator keeps a failure found at an earlier level.
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        m_strIALevel = "level2";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        m_strIALevel = "level3";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        m_strIALevel = "alllevels";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        break;

      default:
        Log.WriteMessage( "Unexpected type of printing: " + m_strWriteSequenceType );
        break;
      }

      // Restores both fields that the trial changed, DateFormat and, for prism, IALevel, so the
      // object's settings end as they were.
      m_strDateFormat = strDateFormat;
      m_strIALevel = strLevel;

      return !bTooLong;
    }

    /// <summary>
    /// Runs the same trial as CanUseDateFormat, but for the delimiter. For example, "none" instead
    /// of "blank" shortens an mmddyyyy date by two characters.
    /// </summary>
    public bool CanUseDateDelimiter( string a_strDateDelimiter ) {
      bool bTooLong = false;

      string strDateDelimiter = m_strDateDelimiter;
      string strLevel = m_strIALevel;
      m_strDateDelimiter = a_strDateDelimiter;

      switch( m_strWriteSequenceType ) {
      case "alien":
      case "phoenix":
        bTooLong = GetPrintString().Length > MAX_PRINT_STRING;
        break;

      case "prism":
        m_strIALevel = "level1";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        m_strIALevel = "level2";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        m_strIALevel = "level3";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        m_strIALevel = "alllevels";
        bTooLong |= GetPrintString().Length > MAX_PRINT_STRING;
        break;

      default:
        Log.WriteMessage( "Unexpected type of printing: " + m_strWriteSequenceType );
        break;
      }

      m_strDateDelimiter = strDateDelimiter;
      m_strIALevel = strLevel;

      return !bTooLong;
    }

    public String DateDelimiter {
      get { return m_strDateDelimiter; }
      set { m_strDateDelimiter = value; }
    }

    public String DateFormat {
      get { return m_strDateFormat; }
      set { m_strDateFormat = value; }
    }

    public string IAFormat {
      get { return m_strIAFormat; }
      set { m_strIAFormat = value; }
    }

    public string IALevel {
      get { return m_strIALevel; }
      set { m_strIALevel = value; }
    }

    public string Index {
      get { return m_strIndex; }
      set { m_strIndex = value; }
    }

    public string IndexDigits {
      get { return m_strIndexDigits; }
      set { m_strIndexDigits = value; }
    }

    public string IndexFormat {
      get { return m_strIndexFormat; }
      set { m_strIndexFormat = value; }
    }

    public string SpecificDate {
      get { return m_strSpecificDate; }
      set { m_strSpecificDate = value; }
    }

    public string SpecificTime {
      get { return m_strSpecificTime; }
      set { m_strSpecificTime = value; }
    }

    public string Message1 {
      get { return m_strMessage1; }
      set { m_strMessage1 = value; }
    }

    public string Message2 {
      get { return m_strMessage2; }
      set { m_strMessage2 = value; }
    }

    public string Message3 {
      get { return m_strMessage3; }
      set { m_strMessage3 = value; }
    }

    public string Message4 {
      get { return m_strMessage4; }
      set { m_strMessage4 = value; }
    }

    public string Message5 {
      get { return m_strMessage5; }
      set { m_strMessage5 = value; }
    }

    public string Message6 {
      get { return m_strMessage6; }
      set { m_strMessage6 = value; }
    }

    /// <summary>
    /// Holds the whole row of level slots, not the sequence of a single level.
    /// </summary>
    public string WriteSequenceString {
      get { return m_strWriteSequenceString; }
      set { m_strWriteSequenceString = value; }
    }

    public string WriteSequenceType {
      get { return m_strWriteSequenceType; }
      set { m_strWriteSequenceType = value; }
    }
    
    public string ImageAddressA {
      get { return m_strImageAddressA; }
      set { m_strImageAddressA = value; }
    }

    public string ImageAddressB {
      get { return m_strImageAddressB; }
      set { m_strImageAddressB = value; }
    }

    public string ImageAddressC {
      get { return m_strImageAddressC; }
      set { m_strImageAddressC = value; }
    }

    public string ImageAddressD {
      get { return m_strImageAddressD; }
      set { m_strImageAddressD = value; }
    }

    /// <summary>
    /// Width of each level slot. GetWriteSequence and the edit methods use it as both the slot
    /// length and the stride between slots.
    /// </summary>
    public int PrinterWriteSequenceStringMaxLength {
      get { return m_iPrinterWriteSequenceStringMaxLength; }
      set { m_iPrinterWriteSequenceStringMaxLength = value; }
    }

    private string m_strDateDelimiter = "";
    private string m_strDateFormat = "";
    private string m_strIAFormat = "";
    private string m_strIALevel = "";
    private string m_strIndex = "";
    private string m_strIndexDigits = "";
    private string m_strIndexFormat = "";
    private string m_strSpecificDate = "";
    private string m_strSpecificTime = "";
    private string m_strMessage1 = "";
    private string m_strMessage2 = "";
    private string m_strMessage3 = "";
    private string m_strMessage4 = "";
    private string m_strMessage5 = "";
    private string m_strMessage6 = "";
    private string m_strWriteSequenceString = "";
    private string m_strWriteSequenceType = "";
    private string m_strImageAddressA = "";
    private string m_strImageAddressB = "";
    private string m_strImageAddressC = "";
    private string m_strImageAddressD = "";
    private int m_iPrinterWriteSequenceStringMaxLength;

    /// <summary>
    /// Prism codes. EMPTY is shared by both modes as the marker for a free position.
    /// </summary>
    private const char EMPTY = 'Z';
    private const char BLANK = ' ';
    private const char IMAGE_ADDRESS_A = 'A';
    private const char IMAGE_ADDRESS_B = 'B';
    private const char IMAGE_ADDRESS_C = 'C';
    private const char IMAGE_ADDRESS_D = 'D';
    private const char INDEX = 'S';
    private const char TIME = 'T';
    private const char DATE = 'Y';
    private const char MESSAGE_1 = '1';
    private const char MESSAGE_2 = '2';
    private const char MESSAGE_3 = '3';
    private const char MESSAGE_4 = '4';
    private const char MESSAGE_5 = '5';
    private const char MESSAGE_6 = '6';

    /// <summary>
    /// Alien/phoenix codes that differ from prism. TIME and MESSAGE_2 to MESSAGE_6 are shared, and
    /// several of these letters reuse prism letters with a different meaning.
    /// </summary>
    private const char ALIEN_BLANK = 'B';
    private const char ALIEN_INDEX = 'C';
    private const char ALIEN_DATE = 'D';
    private const char CDATE = 'E';
    private const char SOY = 'F';
    private const char DOY = 'H';
    private const char JDATE = 'J';
    private const char ALIEN_MESSAGE_1 = 'S';

    /// <summary>
    /// The largest rendered print string, in characters, that CanUseDateFormat and
    /// CanUseDateDelimiter accept.
    /// </summary>
    public static int MAX_PRINT_STRING = 40;
  }
}
