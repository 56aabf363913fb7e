/*
 * Checks the XML task format: output of ConstructXmlTask must parse back unchanged, and
 * ExtractXmlTask takes only whole tasks off the front of a growing stream. Parallel runs are
 * turned off for the whole assembly, which keeps the start-up tests' environment variables from
 * overlapping other tests.
 */
using System.Collections;
using System.Text;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velneto.LorsaTix.Tests
{
	public class TaskXmlTests
	{
		[Fact]
		public void TaskRoundTripKeepsIdsCommandsAndArguments()
		{
			Task task = new Task(12, 7);
			// Plain, null, empty and escaped values, including a literal closing tag, must stay
			// distinct after the round trip.
			task.Commands.Add(new Command("reportvalues", new ArrayList {
				new Argument("id", "language"), new Argument("value", null), new Argument("text", ""),
				new Argument("note", "a<b & \"c\" > 'd'\n</task>") }));
			// A null argument list comes back as an empty one.
			task.Commands.Add(new Command("uiready", null));

			Task parsed = XmlInterface.ParseXmlTask(XmlInterface.ConstructXmlTask(task));

			Assert.Equal(12, parsed.Id);
			Assert.Equal(7, parsed.ReplyId);
			Assert.Equal(2, parsed.Commands.Count);
			Command command = (Command)parsed.Commands[0];
			Assert.Equal("reportvalues", command.Name);
			Assert.Equal(new[] { "id", "value", "text", "note" }, Names(command));
			Assert.Equal("language", ((Argument)command.Arguments[0]).Value);
			Assert.Null(((Argument)command.Arguments[1]).Value);
			Assert.Equal("", ((Argument)command.Arguments[2]).Value);
			Assert.Equal("a<b & \"c\" > 'd'\n</task>", ((Argument)command.Arguments[3]).Value);
			Assert.Empty(((Command)parsed.Commands[1]).Arguments);
		}

		[Fact]
		public void StreamSplitsIntoWholeTasksOnly()
		{
			Task empty = new Task(1, 0);
			Task second = new Task(2, 1);
			// The escaped closing tag in this value must not end the task early when the stream is
			// split.
			second.Commands.Add(new Command("text", new ArrayList { new Argument("value", "</task>") }));
			string strSecond = XmlInterface.ConstructXmlTask(second);
			StringBuilder stream = new StringBuilder(XmlInterface.ConstructXmlTask(empty) + strSecond.Substring(0, 20));

			Assert.Equal(1, XmlInterface.ParseXmlTask(XmlInterface.ExtractXmlTask(stream)).Id);
			// A partial task yields null and stays in the stream for the next call.
			Assert.Null(XmlInterface.ExtractXmlTask(stream));

			stream.Append(strSecond.Substring(20));
			Task parsed = XmlInterface.ParseXmlTask(XmlInterface.ExtractXmlTask(stream));
			Assert.Equal("</task>", ((Argument)((Command)parsed.Commands[0]).Arguments[0]).Value);
			// Extraction removes the text it takes, so nothing remains.
			Assert.Equal(0, stream.Length);
		}

		private static string[] Names(Command a_command)
		{
			string[] astr = new string[a_command.Arguments.Count];
			for (int i = 0; i < astr.Length; i++)
			{
				astr[i] = ((Argument)a_command.Arguments[i]).Name;
			}
			return astr;
		}
	}
}
