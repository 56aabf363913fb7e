/*
 * Checks the argument parsers for the driver's task commands by giving them lists built from a
 * compact "name=value;name" string. Parsers maps each command name to a constructor that takes an
 * ArrayList of Argument, so the table-driven tests can pick a parser by name. Args turns a test
 * string into that list, and Join flattens a parsed result into one "|"-separated string that can
 * be compared. The tests cover null input, badly formed lists (ArgumentException), numbers that
 * cannot be parsed (FormatException), lists that must be accepted, and the way parsed items are
 * grouped and ordered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The parsers of the commands the driver sends, keyed by command name as in the ExecuteTask switch
	/// of DriverFormMain. Argument lists are written "name=value;name;..." where a name without "="
	/// has a null value and "name=" an empty one.
	/// </summary>
	public class ArgsTests
	{
		/// <summary>
		/// Wrapping each constructor in a lambda gives every parser the same signature. The
		/// theories index this dictionary by their first InlineData string, so a command missing
		/// here throws KeyNotFoundException instead of the expected exception, and that row fails.
		/// </summary>
		private static readonly Dictionary<string, Func<ArrayList, object>> Parsers = new Dictionary<string, Func<ArrayList, object>>
		{
			{ "dialogclear", a => new DialogClearArgs(a) },
			{ "dialogupdate", a => new DialogUpdateArgs(a) },
			{ "messageshow", a => new MessageShowArgs(a) },
			{ "reportaccesses", a => new ReportAccessesArgs(a) },
			{ "reportallcamerawindowvalues", a => new ReportAllCameraWindowValuesArgs(a) },
			{ "reportallversions", a => new ReportAllVersionsArgs(a) },
			{ "reportdeviceselection", a => new ReportDeviceSelectionArgs(a) },
			{ "reportecdo", a => new ReportEcdoArgs(a) },
			{ "reportecdocustommultiple", a => new ReportEcdoCustomMultipleArgs(a) },
			{ "reportenum", a => new ReportEnumArgs(a) },
			{ "reportimage", a => new ReportImageArgs(a) },
			{ "reportlabels", a => new ReportLabelsArgs(a) },
			{ "reportlog", a => new ReportLogArgs(a) },
			{ "reportlogdirectory", a => new ReportLogDirectoryArgs(a) },
			{ "reportprofiles", a => new ReportProfilesArgs(a) },
			{ "reportrange", a => new ReportRangeArgs(a) },
			{ "reportsimulation", a => new ReportSimulationArgs(a) },
			{ "reportsimulationflatbed", a => new ReportSimulationFlatbedArgs(a) },
			{ "reportsimulationinquiry", a => new ReportSimulationInquiryArgs(a) },
			{ "reportstatus", a => new ReportStatusArgs(a) },
			{ "reportstring", a => new ReportStringArgs(a) },
			{ "reportundefines", a => new ReportUndefinesArgs(a) },
			{ "reportvalues", a => new ReportValuesArgs(a) },
			{ "reportwindows", a => new ReportWindowsArgs(a) },
			{ "setcontext", a => new SetContextArgs(a) },
			{ "uicreate", a => new UICreateArgs(a) },
		};

		/// <summary>
		/// This loops over every registered entry instead of being a theory, so any parser added to
		/// Parsers falls under this check without a new row.
		/// </summary>
		[Fact]
		public void EveryParserRejectsANullList()
		{
			foreach (KeyValuePair<string, Func<ArrayList, object>> parser in Parsers)
			{
				// The lambda passes null straight to the constructor, so the constructor itself
				// must be the one that throws.
				Assert.Throws<ArgumentNullException>(() => parser.Value(null));
			}
		}

		/// <summary>
		/// Each row must be rejected with ArgumentException. For example, "reportvalues" with
		/// "id=a;value=1;value=2;text=2" repeats value before the first group has its text, so it
		/// fails even though every field is present.
		/// </summary>
		[Theory]
		// one required value: missing, repeated, null
		[InlineData("dialogclear", "other=x")]
		[InlineData("dialogclear", "dialogtype=a;dialogtype=b")]
		[InlineData("dialogclear", "dialogtype")]
		[InlineData("reportstatus", "")]
		[InlineData("reportstatus", "status=success;status=fail")]
		[InlineData("reportstatus", "status")]
		[InlineData("reportlogdirectory", "")]
		[InlineData("reportlogdirectory", "directory=/a;directory=/b")]
		[InlineData("reportlogdirectory", "directory")]
		// the dialog family: all five needed (messageshow: timeout optional), two reject null
		[InlineData("dialogupdate", "dialogtype=scanning;messagetype=m;buttons;messagetimeout")]
		[InlineData("dialogupdate", "dialogtype=scanning;messagetype=m;text;buttons;messagetimeout;buttons=ok")]
		[InlineData("dialogupdate", "dialogtype;messagetype=m;text;buttons;messagetimeout")]
		[InlineData("dialogupdate", "dialogtype=scanning;messagetype;text;buttons;messagetimeout")]
		[InlineData("messageshow", "messagetype=m;text=t")]
		[InlineData("messageshow", "messagetype=m;text=t;buttons=ok;messagetimeout=1;messagetimeout=2")]
		[InlineData("messageshow", "messagetype;text=t;buttons=ok")]
		// fixed sets of required values, booleans and numbers
		[InlineData("uicreate", "modal=true")]
		[InlineData("uicreate", "modal=true;uimode=scan;uimode=setup")]
		[InlineData("uicreate", "modal;uimode=scan")]
		[InlineData("uicreate", "modal=yes;uimode=scan")]
		[InlineData("reportrange", "id=a;min=0;max=9;step=1")]
		[InlineData("reportrange", "id=a;min=0;max=9;step=1;disable=0;min=1")]
		[InlineData("reportrange", "id=a;min=0;max=9;step;disable=0")]
		[InlineData("reportimage", "totalbytes=10")]
		[InlineData("reportimage", "totalbytes=10;blankimagecontent=1;totalbytes=10")]
		[InlineData("reportimage", "totalbytes=10;blankimagecontent")]
		[InlineData("reportlog", "totalbytes=5;logfilename=x")]
		[InlineData("reportlog", "logtype=info;logfilename=a;logfilename=b")]
		[InlineData("reportlog", "logtype=info;logfilename")]
		[InlineData("reportallversions", "driverversion=1;firmwareversionadf=2;firmwareversionflatbed=;hippoversionadf=;hippoversionflatbed=")]
		[InlineData("reportallversions", "driverversion=;driverversion=1;firmwareversionadf=2;firmwareversionflatbed=;hippoversionadf=;hippoversionflatbed=;allversions=")]
		[InlineData("reportallversions", "driverversion;firmwareversionadf=2;firmwareversionflatbed=;hippoversionadf=;hippoversionflatbed=;allversions=")]
		// field-complete groups: a group left open, a field repeated before its group is complete, a null field
		[InlineData("reportvalues", "id=a;value=1;text=1;id=b;value=2")]
		[InlineData("reportvalues", "id=a;value=1;value=2;text=2")]
		[InlineData("reportvalues", "id=a;value;text=1")]
		[InlineData("reportlabels", "id=a")]
		[InlineData("reportlabels", "text=x;text=y;id=a")]
		[InlineData("reportlabels", "id=a;text")]
		[InlineData("reportaccesses", "access=readwrite")]
		[InlineData("reportaccesses", "id=a;id=b;access=disabled")]
		[InlineData("reportaccesses", "id=a;access")]
		[InlineData("reportprofiles", "id=a;text=A;value=a")]
		[InlineData("reportprofiles", "id=a;id=b;text=A;value=a;readonly=true")]
		[InlineData("reportprofiles", "id=a;text=A;value=a;readonly=no")]
		[InlineData("reportecdo", "ecdo=red")]
		[InlineData("reportecdo", "ecdo=red;ecdo=blue;text=Red")]
		[InlineData("reportecdo", "ecdo=red;text")]
		[InlineData("reportsimulation", "id=simulation")]
		[InlineData("reportsimulation", "id=simmodel;value=a;value=b")]
		[InlineData("reportsimulationinquiry", "id=simulation;text")]
		[InlineData("reportsimulationinquiry", "text=Sim")]
		// enums: the id is required once, options are value/text pairs
		[InlineData("reportenum", "value=a;text=A")]
		[InlineData("reportenum", "id=e;value=a;text=A;id=f")]
		[InlineData("reportenum", "id=e;value=a;text=A;value=b")]
		[InlineData("reportenum", "id=e;value=a;value=b;text=B")]
		[InlineData("reportenum", "id")]
		// opener groups: the next opener or the end closes a group, which then must be complete
		[InlineData("reportallcamerawindowvalues", "id=grayscale;value=true;id=windowenabled;value=true;cameratype=rear")]
		[InlineData("reportallcamerawindowvalues", "id=grayscale;value=true;cameratype=front;cameratype=rear")]
		[InlineData("reportallcamerawindowvalues", "id=grayscale;cameratype=front")]
		[InlineData("reportallcamerawindowvalues", "id=grayscale;value=true;cameratype=front;windowtype")]
		[InlineData("reportecdocustommultiple", "ecdo=1;ecdosingle=2;ecdo=3;text=M")]
		[InlineData("reportecdocustommultiple", "ecdo=1;text=M;text=N")]
		[InlineData("reportecdocustommultiple", "ecdo=1;text=M;ecdosingle")]
		[InlineData("reportecdocustommultiple", "ecdosingle=2")]
		[InlineData("reportwindows", "window=0;imageoffsetx=0;imageoffsety=0;imagewidth=1;window=1;imageoffsetx=0;imageoffsety=0;imagewidth=1;imageheight=1")]
		[InlineData("reportwindows", "window=0;imageoffsetx=0;imageoffsety=0;imagewidth=1;imageheight=1;imageheight=2")]
		[InlineData("reportwindows", "window=0;imageoffsetx=0;imageoffsety=0;imagewidth=1;imageheight=1;imageskewangle")]
		[InlineData("reportwindows", "imageskewangle=5")]
		// plain lists of ids: a null id
		[InlineData("reportundefines", "id=a;id")]
		[InlineData("reportsimulationflatbed", "id")]
		public void RejectsBadLists(string a_strCommand, string a_strArgs)
		{
			// Assert.Throws in xUnit matches the exact type. A parser that threw a subclass such
			// as ArgumentNullException for a bare name like "dialogtype" (a null value) would
			// therefore fail these rows.
			Assert.Throws<ArgumentException>(() => Parsers[a_strCommand](Args(a_strArgs)));
		}

		/// <summary>
		/// Number fields are parsed from their text. A value that is not a number, including the
		/// empty value of "totalbytes=", must come out as FormatException and must not be turned
		/// into ArgumentException.
		/// </summary>
		[Theory]
		[InlineData("reportrange", "id=a;min=0;max=x;step=1;disable=0")]
		[InlineData("reportimage", "totalbytes=;blankimagecontent=0")]
		[InlineData("reportlog", "logtype=info;totalbytes=many")]
		public void RejectsBadNumbers(string a_strCommand, string a_strArgs)
		{
			Assert.Throws<FormatException>(() => Parsers[a_strCommand](Args(a_strArgs)));
		}

		/// <summary>
		/// These rows must construct without throwing. The last three commands are given made-up
		/// names and still succeed, so those parsers accept any list.
		/// </summary>
		[Theory]
		// null where allowed, optional arguments left out, unknown names skipped, empty lists
		[InlineData("dialogupdate", "dialogtype=scanning;messagetype=m;text;buttons;messagetimeout;extra")]
		[InlineData("messageshow", "messagetype=m;text;buttons")]
		[InlineData("reportlog", "logtype=info")]
		[InlineData("reportallversions", "driverversion=1;firmwareversionadf=2;firmwareversionflatbed=;hippoversionadf=;hippoversionflatbed=;allversions=")]
		[InlineData("reportwindows", "window=0;imageoffsetx=0;imageoffsety=0;imagewidth=1;imageheight=1;window=1;imageoffsetx=0;imageoffsety=0;imagewidth=1;imageheight=1;imageskewangle=5")]
		[InlineData("reportwindows", "")]
		[InlineData("reportecdocustommultiple", "")]
		[InlineData("reportallcamerawindowvalues", "")]
		[InlineData("reportvalues", "other")]
		[InlineData("reportstring", "anything;at=all")]
		[InlineData("reportdeviceselection", "anything;at=all")]
		[InlineData("setcontext", "anything;at=all")]
		public void AcceptsGoodLists(string a_strCommand, string a_strArgs)
		{
			// Only a non-null result is checked here; the contents of parsed objects are checked
			// by the Fact tests below.
			Assert.NotNull(Parsers[a_strCommand](Args(a_strArgs)));
		}

		/// <summary>
		/// An item's fields may arrive in any order, and the item is complete once each of its
		/// fields has been seen; unknown names such as skip are passed over. Trace: id=language,
		/// value=en and text=English complete the first item, skip is ignored, and then text=
		/// (empty), value=300 and id=imageresolutionx complete the second. The empty text shows as
		/// the trailing comma.
		/// </summary>
		[Fact]
		public void ValueLabelAndAccessGroupsParseInAnyOrder()
		{
			ReportValuesArgs values = new ReportValuesArgs(Args("id=language;value=en;text=English;skip=1;text=;value=300;id=imageresolutionx"));
			// The lambda flattens each ValueItem to "id,value,text", so a single string compares
			// the whole list in order.
			Assert.Equal("language,en,English|imageresolutionx,300,", Join(values.ValueItems, o => { ValueItem v = (ValueItem)o; return v.ID + "," + v.Value + "," + v.Text; }));

			// The second label's text comes before its id, and the {0} placeholder is kept
			// verbatim.
			ReportLabelsArgs labels = new ReportLabelsArgs(Args("id=mainform;text=Settings;text={0} sheets;id=batchcount_sheets"));
			Assert.Equal("mainform,Settings|batchcount_sheets,{0} sheets", Join(labels.LabelItems, o => ((LabelItem)o).ID + "," + ((LabelItem)o).Text));

			// For the second item, access=undefined comes before id=b and still forms
			// "b,undefined".
			ReportAccessesArgs accesses = new ReportAccessesArgs(Args("id=a;access=readwrite;access=undefined;id=b"));
			Assert.Equal("a,readwrite|b,undefined", Join(accesses.AccessItems, o => ((AccessItem)o).ID + "," + ((AccessItem)o).Access));
		}

		/// <summary>
		/// An enum takes its id once and pairs each value with a text in either order, so
		/// text=Pixels followed by value=pixels still yields "pixels,Pixels". An enum with only an
		/// id parses with no options.
		/// </summary>
		[Fact]
		public void EnumRangeAndProfilesParse()
		{
			EnumItem enumitem = new ReportEnumArgs(Args("value=inches;text=Inches;id=units;text=Pixels;value=pixels")).EnumItem;
			Assert.Equal("units", enumitem.ID);
			Assert.Equal("inches,Inches|pixels,Pixels", Join(enumitem.Options, o => ((ValueItem)o).Value + "," + ((ValueItem)o).Text));
			Assert.Empty(new ReportEnumArgs(Args("id=units")).EnumItem.Options);

			// Range fields are named, so their order does not matter. ToString lists them as id,
			// min, max, step, disable, and min=-10 shows that negative numbers parse.
			RangeItem rangeitem = new ReportRangeArgs(Args("disable=0;step=5;max=300;min=-10;id=adftimeout")).RangeItem;
			Assert.Equal("{adftimeout,-10,300,5,0}", rangeitem.ToString());

			// readonly=true and readonly=false belong to different profiles. The first profile is
			// complete after id, text, value and readonly=true, so readonly=false starts the
			// second profile, which finishes with id=mine. readonly parses to a bool and prints as
			// True or False.
			ArrayList profiles = new ReportProfilesArgs(Args(
				"id=default;text=Default;value=p0;readonly=true;readonly=false;value=p1;text=Mine;id=mine")).Profiles;
			Assert.Equal("default,Default,p0,True|mine,Mine,p1,False",
				Join(profiles, o => { Profile p = (Profile)o; return p.Id + "," + p.Text + "," + p.Value + "," + p.ReadOnly; }));
			// An empty list gives a Profiles list that is empty but not null.
			Assert.Empty(new ReportProfilesArgs(Args("")).Profiles);
		}

		/// <summary>
		/// One key opens each group: a second id (or ecdo) starts a new item even when it repeats
		/// the previous value. The fields that follow belong to that item in any order, and fields
		/// left out, such as windowtype in the second camera item, come out empty in the joined
		/// string.
		/// </summary>
		[Fact]
		public void OpenerGroupsSplitOnTheirKey()
		{
			ReportAllCameraWindowValuesArgs values = new ReportAllCameraWindowValuesArgs(Args(
				"id=grayscale;value=true;cameratype=front;windowtype=color;id=grayscale;cameratype=rear;value=false;text=No"));
			Assert.Equal("grayscale,true,front,color,|grayscale,false,rear,,No", Join(values.ValueItems, o =>
			{
				ValueItem v = (ValueItem)o;
				return v.ID + "," + v.Value + "," + v.Camera + "," + v.Window + "," + v.Text;
			}));

			// ecdosingle may repeat within a group and collects into EcdoSingleArray. The second
			// group has none, so its array joins to an empty string after the last comma.
			ReportEcdoCustomMultipleArgs multiple = new ReportEcdoCustomMultipleArgs(Args(
				"ecdo=10;text=Set;ecdosingle=1;ecdosingle=2;ecdo=11;text=Empty"));
			Assert.Equal("10,Set,1+2|11,Empty,", Join(multiple.EcdoCustomMultipleArray, o =>
			{
				EcdoCustomMultiple m = (EcdoCustomMultiple)o;
				// The singles are joined with "+" so they stay distinct from the comma-separated
				// fields.
				return m.Ecdo + "," + m.Text + "," + string.Join("+", m.EcdoSingleArray.Cast<string>());
			}));
		}

		/// <summary>
		/// Splits on ";" and drops empty pieces, so "" gives an empty list. Only the first "="
		/// separates name from value: "a=b=c" gives name a and value "b=c". "name=" gives an empty
		/// value and a bare "name" gives a null one, which is how the rows tell null from empty.
		/// </summary>
		private static ArrayList Args(string a_strArgs)
		{
			ArrayList arraylist = new ArrayList();
			foreach (string str in a_strArgs.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int i = str.IndexOf('=');
				arraylist.Add((i < 0) ? new Argument(str, null) : new Argument(str.Substring(0, i), str.Substring(i + 1)));
			}
			return arraylist;
		}

		private static string Join(ArrayList a_arraylist, Func<object, string> a_func)
		{
			// The cast lets LINQ project the non-generic ArrayList with a_func; an empty list
			// gives an empty string.
			return string.Join("|", a_arraylist.Cast<object>().Select(a_func));
		}
	}
}
