using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Turns a Task into its XML form and back. One task is one XML document:
	/// &lt;task id="12" replyid="0"&gt;&lt;command name="..."&gt;&lt;argument name="..." value="..."/&gt;
	/// &lt;/command&gt;&lt;/task&gt;. An argument without a value attribute has a null value. A
	/// stream of tasks is split after each closing task tag.
	/// </summary>
	public static class XmlInterface
	{
		#region public methods

		/// <summary>
		/// Builds the XML of a task
		/// </summary>
		/// <param name="a_task">the task</param>
		/// <returns>the XML, or null when the task cannot be written</returns>
		public static string ConstructXmlTask(Task a_task)
		{
			return Construct(a_task, null);
		}

		/// <summary>
		/// Builds the XML of a task that the driver hands on, unread, to the scanner's own
		/// component (marked passthrough="hippo")
		/// </summary>
		/// <param name="a_task">the task</param>
		/// <returns>the XML, or null when the task cannot be written</returns>
		public static string ConstructXmlTaskPassThroughHippo(Task a_task)
		{
			return Construct(a_task, "hippo");
		}

		/// <summary>
		/// Reads a task from its XML
		/// </summary>
		/// <param name="a_strXml">one task document</param>
		/// <returns>the task</returns>
		public static Task ParseXmlTask(string a_strXml)
		{
			XmlDocument xmldocument = new XmlDocument();
			xmldocument.LoadXml(a_strXml);
			XmlElement xmlelementTask = xmldocument.DocumentElement;
			if (xmlelementTask.Name != TASK)
			{
				Log.WriteMessage("Not a task: " + xmlelementTask.Name);
				throw new FormatException();
			}
			Task task = new Task(
				long.Parse(xmlelementTask.GetAttribute("id"), CultureInfo.InvariantCulture),
				long.Parse(xmlelementTask.GetAttribute("replyid"), CultureInfo.InvariantCulture));
			foreach (XmlNode xmlnodeCommand in xmlelementTask.SelectNodes("command"))
			{
				Command command = new Command(((XmlElement)xmlnodeCommand).GetAttribute("name"), null);
				foreach (XmlNode xmlnodeArgument in xmlnodeCommand.SelectNodes("argument"))
				{
					XmlElement xmlelementArgument = (XmlElement)xmlnodeArgument;
					command.Arguments.Add(new Argument(
						xmlelementArgument.GetAttribute("name"),
						xmlelementArgument.HasAttribute("value") ? xmlelementArgument.GetAttribute("value") : null));
				}
				task.Commands.Add(command);
			}
			return task;
		}

		/// <summary>
		/// Takes the first complete task document off the front of a stream buffer
		/// </summary>
		/// <param name="a_stringbuilder">text read so far; the task returned is removed from it</param>
		/// <returns>the XML of one task, or null when no complete task has arrived yet</returns>
		public static string ExtractXmlTask(StringBuilder a_stringbuilder)
		{
			string strBuffer = a_stringbuilder.ToString();
			int iEnd = strBuffer.IndexOf(TASK_END, StringComparison.Ordinal);
			if (iEnd < 0)
			{
				return null;
			}
			iEnd += TASK_END.Length;
			a_stringbuilder.Remove(0, iEnd);
			return strBuffer.Substring(0, iEnd).Trim();
		}
		#endregion public methods

		#region private methods
		private static string Construct(Task a_task, string a_strPassThrough)
		{
			if (a_task == null)
			{
				Log.WriteMessage("Null argument: a_task");
				return null;
			}
			StringWriter stringwriter = new StringWriter(CultureInfo.InvariantCulture);
			XmlWriterSettings xmlwritersettings = new XmlWriterSettings();
			xmlwritersettings.OmitXmlDeclaration = true;
			using (XmlWriter xmlwriter = XmlWriter.Create(stringwriter, xmlwritersettings))
			{
				xmlwriter.WriteStartElement(TASK);
				xmlwriter.WriteAttributeString("id", a_task.Id.ToString(CultureInfo.InvariantCulture));
				xmlwriter.WriteAttributeString("replyid", a_task.ReplyId.ToString(CultureInfo.InvariantCulture));
				if (a_strPassThrough != null)
				{
					xmlwriter.WriteAttributeString("passthrough", a_strPassThrough);
				}
				foreach (Command command in a_task.Commands)
				{
					xmlwriter.WriteStartElement("command");
					xmlwriter.WriteAttributeString("name", command.Name);
					foreach (Argument argument in command.Arguments)
					{
						xmlwriter.WriteStartElement("argument");
						xmlwriter.WriteAttributeString("name", argument.Name);
						if (argument.Value != null)
						{
							xmlwriter.WriteAttributeString("value", argument.Value);
						}
						xmlwriter.WriteEndElement();
					}
					xmlwriter.WriteFullEndElement();
				}
				// The full end tag is what a reader splits the stream on.
				xmlwriter.WriteFullEndElement();
			}
			return stringwriter.ToString();
		}
		#endregion private methods

		#region private data
		private const string TASK = "task";
		private const string TASK_END = "</task>";
		#endregion private data
	}
}
