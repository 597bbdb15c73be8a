/*
 * Drives the whole screen through TestPage.Run, which sends name and value pairs as one request
 * and returns the rendered HTML. Line adds the postback fields for a given MR_DT. ZZEventArgs
 * carries the action, while ZZEventStatus and ZZVIEW_STATUS_CODE carry the mode. Results are read
 * back with Field from the page and with Scalar from the database, after the constructor restores
 * the seed for each test.
 */
using System;

using Xunit;

using static UID08029B.Tests.TestPage;

namespace UID08029B.Tests
{
	/// <summary>
	/// The screen's jobs in the browser: open, walk, add, save, edit, delete, cancel, function buttons, rights.
	/// </summary>
	public class ScreenTests
	{
		/// <summary>
		/// Alternating names and values for the entry fields of a new line. It has no quantity, so
		/// the successful save adds Txt_MRVDTLM_MR_REQ_QTY itself.
		/// </summary>
		private static readonly string[] NEW_LINE = { "Txt_MRVDTLM_ITEM_NO", "C-205", "Txt_MRVDTLM_MR_REQ_DATE", "2026/12/18", "Txt_MRVDTLM_REASN_CODE", "R01" };

		public ScreenTests()
		{
			// xUnit creates an instance per test, so every test starts from the seed's four lines
			// that the count checks expect.
			Reset();
		}

		[Fact]
		public void FirstLoadOpensTheFirstLineWithFormToolbarAndList()
		{
			// With no pairs there is no IsPostBack, so this is a first load that opens the first
			// line.
			string cPage = Run();
			Assert.Equal("MR20260010001", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Equal("主板", Field(cPage, "Txt_VARIABLE_ITEM_NAME01"));
			Assert.Equal("控制器总成", Field(cPage, "Txt_VARIABLE_ASSM_NAME01"));
			// Toolbar calls appear HTML-encoded, with &#39; for each quote.
			Assert.Contains("ZZPost(&#39;NEXT&#39;,&#39;VIEW&#39;)", cPage);
			Assert.Contains("class=\"current\"", cPage);
		}

		[Fact]
		public void NavigationWalksTheLinesAndSaysSoAtTheEnds()
		{
			Assert.Equal("MR20260010002", Field(Run(Line("MR20260010001", "ZZEventArgs", "NEXT")), "Txt_MRVDTLM_MR_DT"));
			Assert.Equal("MR20260010002", Field(Run(Line("MR20260010003", "ZZEventArgs", "PREV")), "Txt_MRVDTLM_MR_DT"));
			Assert.Equal("MR20260010004", Field(Run(Line("MR20260010001", "ZZEventArgs", "LAST")), "Txt_MRVDTLM_MR_DT"));
			Assert.Equal("MR20260010001", Field(Run(Line("MR20260010003", "ZZEventArgs", "FIRST")), "Txt_MRVDTLM_MR_DT"));
			// NEXT on the last line stays on that line and adds a message instead of moving.
			string cPage = Run(Line("MR20260010004", "ZZEventArgs", "NEXT"));
			Assert.Contains("Already at the last record", cPage);
			Assert.Equal("MR20260010004", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Contains("Already at the first record", Run(Line("MR20260010001", "ZZEventArgs", "PREV")));
			Sql("delete from MRVDTLM");
			// With the table emptied, FIRST has nothing to show and reports "No data".
			Assert.Contains("No data", Run(Line("", "ZZEventArgs", "FIRST")));
		}

		[Fact]
		public void AddEntersADDNEWWithTheHeaderAndFieldDefaults()
		{
			// DEFAULT with status ADDNEW fills the header and field defaults, and the toolbar
			// swaps navigation for SAVE.
			string cPage = Run(Line("", "ZZEventArgs", "DEFAULT", "ZZEventStatus", "ADDNEW"));
			Assert.Equal("ADDNEW", Field(cPage, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("WO2026001", Field(cPage, "Txt_MRVDTLM_WO_NO"));
			Assert.Equal("控制器总成", Field(cPage, "Txt_VARIABLE_ASSM_NAME01"));
			Assert.Equal("R01", Field(cPage, "Txt_MRVDTLM_REASN_CODE"));
			Assert.Contains("ZZPost(&#39;SAVE&#39;,&#39;VIEW&#39;)", cPage);
			Assert.DoesNotContain("ZZPost(&#39;NEXT&#39;", cPage);
		}

		[Fact]
		public void SaveOfANewLineWithoutQuantityShowsDataMissAndAddsNothing()
		{
			// SAVE with ZZVIEW_STATUS_CODE ADDNEW is the save of a new line. Without a quantity
			// the page stays in ADDNEW, keeps the entered item and inserts nothing, so the count
			// stays at 4.
			string[] objPost = Line("", "ZZEventArgs", "SAVE", "ZZEventStatus", "VIEW", "ZZVIEW_STATUS_CODE", "ADDNEW");
			string cPage = Run(Concat(objPost, NEW_LINE));
			Assert.Contains("Required value is missing", cPage);
			Assert.Equal("ADDNEW", Field(cPage, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("C-205", Field(cPage, "Txt_MRVDTLM_ITEM_NO"));
			Assert.Equal(4L, Scalar("select count(*) from MRVDTLM"));
		}

		[Fact]
		public void SaveOfANewLineAddsItWithItsSerialNamesAndStamps()
		{
			// The new line follows the four seeded ones, so it gets key MR20260010005 and serial
			// 5.
			string[] objPost = Line("", "ZZEventArgs", "SAVE", "ZZEventStatus", "VIEW", "ZZVIEW_STATUS_CODE", "ADDNEW", "Txt_MRVDTLM_MR_REQ_QTY", "3.5");
			string cPage = Run(Concat(objPost, NEW_LINE));
			Assert.Equal("VIEW", Field(cPage, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("MR20260010005", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Equal("5", Field(cPage, "Txt_MRVDTLM_SERIAL_NO"));
			Assert.Equal("连接线", Field(cPage, "Txt_VARIABLE_ITEM_NAME01"));
			// The quantity is stored as 3.50, and the add stamps the user, security code, right
			// and a non-null add date.
			Assert.Equal("3.50|2026-12-18|ADMIN|S1|90", Scalar("select MR_REQ_QTY || '|' || MR_REQ_DATE || '|' || ZADD_USER || '|' || ZSECURITY_CODE1"
				+ " || '|' || ZSECURITY_RIGHT from MRVDTLM where MR_DT = 'MR20260010005' and SERIAL_NO = 5 and ZADD_DATE is not null"));
		}

		[Fact]
		public void EditAndSaveChangeTheLine()
		{
			// A post with an empty action and status UPDATE only enters edit mode; the second post
			// saves.
			Assert.Equal("UPDATE", Field(Run(Line("MR20260010002", "ZZEventArgs", "", "ZZEventStatus", "UPDATE")), "ZZVIEW_STATUS_CODE"));
			string cPage = Run(Line("MR20260010002", "ZZEventArgs", "SAVE", "ZZEventStatus", "VIEW", "ZZVIEW_STATUS_CODE", "UPDATE",
				"Txt_MRVDTLM_ITEM_NO", "C-202", "Txt_MRVDTLM_MR_REQ_QTY", "7", "Txt_MRVDTLM_MR_REQ_DATE", "2026/12/19", "Txt_MRVDTLM_REASN_CODE", "R03"));
			Assert.Equal("VIEW", Field(cPage, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("返工用料", Field(cPage, "Txt_VARIABLE_REASN_NAME01"));
			// The change stamps ZCHG_USER with the logon user.
			Assert.Equal("7.00|R03|ADMIN", Scalar("select MR_REQ_QTY || '|' || REASN_CODE || '|' || ZCHG_USER from MRVDTLM where MR_DT = 'MR20260010002'"));
		}

		[Fact]
		public void DeleteRemovesTheLineAndShowsTheNext()
		{
			string cPage = Run(Line("MR20260010002", "ZZEventArgs", "DELETE", "ZZEventStatus", "VIEW"));
			Assert.Equal(0L, Scalar("select count(*) from MRVDTLM where MR_DT = 'MR20260010002'"));
			// After the delete the page shows the following line, 3.
			Assert.Equal("MR20260010003", Field(cPage, "Txt_MRVDTLM_MR_DT"));
		}

		[Fact]
		public void CancelReturnsToViewing()
		{
			// Cancelling from ADDNEW drops the entered values and returns to the first line
			// without inserting.
			string cPage = Run(Concat(Line("", "ZZEventArgs", "CANCEL", "ZZEventStatus", "VIEW", "ZZVIEW_STATUS_CODE", "ADDNEW"), NEW_LINE));
			Assert.Equal("VIEW", Field(cPage, "ZZVIEW_STATUS_CODE"));
			Assert.Equal("MR20260010001", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Equal(4L, Scalar("select count(*) from MRVDTLM"));
		}

		[Fact]
		public void FunctionAndPrintButtonsReachTheScreensUserDefine()
		{
			// The inserted button row gives the print button the action USERDEF;PRT01;PRINT.
			Sql("insert into ZZBTNS values ('ADVANCE', 'PRINT', 'PRT01', 'lbl_BTN_PRT01', 'USERDEF;PRT01;PRINT', 'VIEW', 'VIEW', '', '', 1)");
			string cPage = Run(Line("MR20260010003", "ZZEventArgs", "USERDEF;FUN01;REFRESH", "ZZEventStatus", "VIEW", "Txt_MRVDTLM_ITEM_NO", "C-209"));
			Assert.Contains("USERDEF;FUN01;REFRESH", cPage);
			Assert.Contains("USERDEF;PRT01;PRINT", cPage);
			// After the user-define event, the item field shows the posted value.
			Assert.Equal("C-209", Field(cPage, "Txt_MRVDTLM_ITEM_NO"));
		}

		[Fact]
		public void AuditCaptionsShowOnlyForAUserWithTheSecurityRight()
		{
			Assert.Contains("新增人员", Run());
			// The audit captions depend on the SECURITY_CODE row in ZZDOCSRIGHT.
			Sql("delete from ZZDOCSRIGHT where RIGHT_CODE = 'SECURITY_CODE'");
			Assert.DoesNotContain("新增人员", Run());
		}

		[Fact]
		public void AUserWithoutARightGetsItsMessageAndNothingChanges()
		{
			Sql("delete from ZZDOCSRIGHT where RIGHT_CODE = 'DELETE'");
			Assert.Contains("No right to delete", Run(Line("MR20260010002", "ZZEventArgs", "DELETE", "ZZEventStatus", "VIEW")));
			Assert.Equal(4L, Scalar("select count(*) from MRVDTLM"));
			// An unknown live block is refused outright with the access message.
			Assert.Contains("No access right", Run("ZZLiveBlock", "NO_SUCH_BLOCK"));
		}

		private static string[] Concat(string[] objFirst, string[] objSecond)
		{
			// Pairs keep their order, and Run assigns them into a dictionary, so a later pair with
			// the same name would win.
			string[] objAll = new string[objFirst.Length + objSecond.Length];
			objFirst.CopyTo(objAll, 0);
			objSecond.CopyTo(objAll, objFirst.Length);
			return objAll;
		}
	}
}
