/*
 * Turns a list of Argument name/value pairs into eight typed settings, checking them as it goes.
 * The constructor passes the list to Parse, which resets every property and then walks the list
 * once. It matches each name exactly, rejects repeated names and null values, and converts
 * processId with int.Parse and the three flags from the literal strings "true" or "false". At the
 * end it requires all eight names to have appeared. Each failure is logged and then thrown, so a
 * caller either gets a fully populated object or an exception.
 */
using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// The ReportInquiryArgs class encapsulates parsing of arguments from the
	/// URL request
	/// </summary>
	public class ReportInquiryArgs
	{
		/// <summary>
		/// Parses the URL arguments contained in a_arraylistArgs
		/// </summary>
		/// <param name="a_arraylistArgs"></param>
		public ReportInquiryArgs(ArrayList a_arraylistArgs)
		{
			// Any exception thrown by Parse leaves the constructor, so no partly parsed instance
			// is ever returned to the caller.
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Parses the arguments
		/// </summary>
		/// <param name="a_arraylistArgs">a list of the URL arguments</param>
		private void Parse(ArrayList a_arraylistArgs)
		{
			// Make sure the object is in a well-known state
			ProcessId = 0;
			FrontSide = null;
			ModelName = null;
			EOLMode = null;
			IA = false;
			Printer = null;
			ACDDetectOnly = false;
			CriticalError = false;

			// This check runs after the reset, but because the exception escapes the constructor,
			// the reset values are never visible to a caller.
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			// Each flag serves two checks: it rejects a second occurrence of the same name inside
			// the loop, and it proves the name appeared at all in the completeness test after the
			// loop.
			bool blProcessIdSet = false;
			bool blFrontSideSet = false;
			bool blModelNameSet = false;
			bool blEOLModeSet = false;
			bool blIASet = false;
			bool blPrinterSet = false;
			bool blACDDetectOnlySet = false;
			bool blCriticalErrorSet = false;
			// The foreach casts every element to Argument, so an element of any other type throws
			// InvalidCastException rather than the logged ArgumentException.
			foreach (Argument argument in a_arraylistArgs)
			{
				// Names are compared case-sensitively, so "ProcessId" or "PROCESSID" do not match
				// here and fall through to the default branch.
				switch (argument.Name)
				{
					case "processid":
						if (blProcessIdSet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						// int.Parse can throw FormatException, as for "12a", or OverflowException,
						// as for "3000000000", and neither is logged here, unlike the other
						// failures.
						ProcessId = int.Parse(argument.Value);
						blProcessIdSet = true;
						break;
					case "frontside":
						if (blFrontSideSet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						// The value is only checked against null, so an empty string is accepted
						// and still counts as set.
						FrontSide = argument.Value;
						blFrontSideSet = true;
						break;
					case "modelname":
						if (blModelNameSet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						ModelName = argument.Value;
						blModelNameSet = true;
						break;
					case "eolmode":
						if (blEOLModeSet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						EOLMode = argument.Value;
						blEOLModeSet = true;
						break;
					case "ia":
						if (blIASet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						// Only the exact lowercase words are accepted, so "True", "1" or "yes" all
						// reach the default branch and throw.
						switch (argument.Value)
						{
							case "true":
								IA = true;
								break;
							case "false":
								IA = false;
								break;
							default:
								Log.WriteMessage("ia must be true or false");
								throw new ArgumentException();
						}
						blIASet = true;
						break;
					case "printer":
						if (blPrinterSet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						Printer = argument.Value;
						blPrinterSet = true;
						break;
					case "acddetectonly":
						if (blACDDetectOnlySet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						// This uses the same strict true/false rule as ia, and an explicit "false"
						// still counts as supplied for the completeness check.
						switch (argument.Value)
						{
							case "true":
								ACDDetectOnly = true;
								break;
							case "false":
								ACDDetectOnly = false;
								break;
							default:
								Log.WriteMessage("acddetectonly must be true or false");
								throw new ArgumentException();
						}
						blACDDetectOnlySet = true;
						break;
					case "criticalerror":
						if (blCriticalErrorSet)
						{
							Log.WriteMessage("Argument repeated: " + argument.Name);
							throw new ArgumentException();
						}
						if (argument.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + argument.Name);
							throw new ArgumentException();
						}
						// This uses the same strict true/false rule; passing "false" is required,
						// because leaving criticalerror out fails the final check.
						switch (argument.Value)
						{
							case "true":
								CriticalError = true;
								break;
							case "false":
								CriticalError = false;
								break;
							default:
								Log.WriteMessage("criticalerror must be true or false");
								throw new ArgumentException();
						}
						blCriticalErrorSet = true;
						break;
					default:
						// ignore other args
						Log.WriteDebugMessage("Unexpected argument: " + argument.Name);
						break;
				}
			}
			// All eight must be present, so a list with seven valid arguments and no printer still
			// throws here after the loop, even though every individual argument passed.
			if (!blProcessIdSet ||
				!blFrontSideSet ||
				!blModelNameSet ||
				!blEOLModeSet ||
				!blIASet ||
				!blPrinterSet ||
				!blACDDetectOnlySet ||
				!blCriticalErrorSet)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Contains the ProcessId value
		/// </summary>
		private int m_iProcessId;
		/// <summary>
		/// Contains the FrontSide value
		/// </summary>
		private string m_strFrontSide;
		/// <summary>
		/// Contains the ModelName value
		/// </summary>
		private string m_strModelName;
		/// <summary>
		/// Contains the EOLMode value
		/// </summary>
		private string m_strEolMode;
		/// <summary>
		/// Contains the IA value
		/// </summary>
		private bool m_blIA;
		/// <summary>
		/// Contains the Printer value
		/// </summary>
		private string m_strPrinter;
		/// <summary>
		/// Contains the ACDDetectOnly value
		/// </summary>
		private bool m_blACDDetectOnly;
		/// <summary>
		/// Boolean that indicates that there is a fatal error
		/// </summary>
		private bool m_blCriticalError;

		/// <summary>
		/// The setters do no validation, so values assigned after construction bypass every rule
		/// that Parse enforces.
		/// </summary>
		public int ProcessId
		{
			get
			{
				return m_iProcessId;
			}
			set
			{
				m_iProcessId = value;
			}
		}

		public string FrontSide
		{
			get
			{
				return m_strFrontSide;
			}
			set
			{
				m_strFrontSide = value;
			}
		}

		public string ModelName
		{
			get
			{
				return m_strModelName;
			}
			set
			{
				m_strModelName = value;
			}
		}

		public string EOLMode
		{
			get
			{
				return m_strEolMode;
			}
			set
			{
				m_strEolMode = value;
			}
		}

		public bool IA
		{
			get
			{
				return m_blIA;
			}
			set
			{
				m_blIA = value;
			}
		}

		public string Printer
		{
			get
			{
				return m_strPrinter;
			}
			set
			{
				m_strPrinter = value;
			}
		}
		
		public bool ACDDetectOnly
		{
			get
			{
				return m_blACDDetectOnly;
			}
			set
			{
				m_blACDDetectOnly = value;
			}
		}

		/// <summary>
		/// The value is true only when the request passed criticalerror=true; it is not derived
		/// from any parse failure, because a failure throws instead of setting this flag.
		/// </summary>
		public bool CriticalError
		{
			get
			{
				return m_blCriticalError;
			}
			set
			{
				m_blCriticalError = value;
			}
		}
	}
}
