/*
 * End-to-end tests of the screen's list page. Each test builds request fields with Run or Line and
 * inspects the page text that Run returns. They cover paging, picking, the quick lookup with and
 * without any-column search, the ZZPNL fields that restore the tab, and custom fields from ZZCDF
 * rows.
 */
using System;
using System.Text.RegularExpressions;

using Xunit;

using Ixlelin.Framework.Util;

using static UID08029B.Tests.TestPage;

namespace UID08029B.Tests
{
	/// <summary>
	/// The list of lines, the quick lookup, picking from the list, returning to the tab, custom fields.
	/// </summary>
	public class ListTests
	{
		public ListTests()
		{
			Reset();
		}

		private static void AddLines(int iCount)
		{
			for (int i = 5; i < 5 + iCount; i++)
			{
				Sql("insert into MRVDTLM (MR_DT, MR_NO, SERIAL_NO, ITEM_NO, MR_REQ_QTY, REASN_CODE, ZSECURITY_RIGHT) values (@p0, @p1, @p2, 'C-205', 1, 'R01', 50)",
					MR_NO + i.ToString("D4"), MR_NO, i);
			}
		}

		private static int Rows(string cPage)
		{
			// Each list row carries one ZZPick(' call with the quote HTML-encoded as &#39;, so the
			// match count is the row count.
			return Regex.Matches(cPage, "ZZPick\\(&#39;").Count;
		}

		[Fact]
		public void TheListShowsFifteenLinesAPageAndMarksTheShownLine()
		{
			AddLines(16);
			string cPage = Run();
			// The 16 added lines plus the 4 existing ones make 20, which gives 15 rows on page 1
			// and 5 on page 2.
			Assert.Equal(15, Rows(cPage));
			Assert.Matches("class=\"current\"[^>]*" + Regex.Escape(ZZGeneral.Base64Encoder("MR_DT=MR20260010001")), cPage);
			Assert.Equal(5, Rows(Run(Line("MR20260010001", "Wxf.PAGE", "2"))));
		}

		[Fact]
		public void PickingARowShowsThatLine()
		{
			string cPage = Run(Line("MR20260010001", "ZZEventArgs", "PICKUP", "ZZEventOpts", ZZGeneral.Base64Encoder("MR_DT=MR20260010003")));
			Assert.Equal("MR20260010003", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Equal("外壳", Field(cPage, "Txt_VARIABLE_ITEM_NAME01"));
		}

		[Fact]
		public void ALookupFindsTheFirstMatchWithinTheRequisitionAndFiltersTheList()
		{
			Sql("insert into MRVHDTM values ('MR2026000', 'WO2026001');"
				+ "insert into MRVDTLM (MR_DT, MR_NO, SERIAL_NO, ITEM_NO, ZSECURITY_RIGHT) values ('MR20260000001', 'MR2026000', 1, 'C-203', 50)");
			// The lookup ignores case ("c-203" finds C-203) and must skip the C-203 line of
			// requisition MR2026000.
			string cPage = Run(Line("MR20260010001", "ZZEventArgs", "LOOKUP", "ZZEventStatus", "VIEW", "ZZLookup", "c-203"));
			Assert.Equal("MR20260010003", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Equal(1, Rows(cPage));
			Assert.Equal("MR20260010004", Field(Run(Line("MR20260010001", "ZZEventArgs", "LOOKUP", "ZZLookup", "损耗")), "Txt_MRVDTLM_MR_DT"));
		}

		[Fact]
		public void WithoutTheAnyColumnSettingALookupSearchesTheChosenColumnOnly()
		{
			// With ZZLOOKUP_ANY_COLUMN set to NO, only the column chosen in Txt_Quick_Field is
			// searched.
			Sql("update ZZSETTING set SETTING_VALUE = 'NO' where SETTING_CODE = 'ZZLOOKUP_ANY_COLUMN'");
			string cPage = Run(Line("MR20260010001", "ZZEventArgs", "LOOKUP", "ZZLookup", "R02", "Txt_Quick_Field", "MRVDTLM.ITEM_NO"));
			Assert.Contains("<select name=\"Txt_Quick_Field\"", cPage);
			Assert.Equal(0, Rows(cPage));
			Assert.Equal("MR20260010001", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			cPage = Run(Line("MR20260010001", "ZZEventArgs", "LOOKUP", "ZZLookup", "R02", "Txt_Quick_Field", "MRVDTLM.REASN_CODE"));
			Assert.Equal("MR20260010004", Field(cPage, "Txt_MRVDTLM_MR_DT"));
			Assert.Equal(1, Rows(cPage));
		}

		[Fact]
		public void ReturningToTheTabRestoresTheLookupColumnStageAndPage()
		{
			AddLines(16);
			// All 16 added lines have C-205, so page 2 of this lookup holds only the 16th.
			string cPage = Run(Line("MR20260010001", "ZZEventArgs", "LOOKUP", "ZZEventStage", "S2", "ZZLookup", "C-205", "Wxf.PAGE", "2"));
			Assert.Equal(1, Rows(cPage));
			// This request carries only the ZZPNL fields echoed by the first page, so the lookup,
			// stage and page must be restored from them.
			cPage = Run("IsPostBack", "Y", "ZZEventArgs", "ACTIVETAB",
				"ZZPNL.UID08029B.lookup", Field(cPage, "ZZPNL.UID08029B.lookup"),
				"ZZPNL.UID08029B.column", Field(cPage, "ZZPNL.UID08029B.column"),
				"ZZPNL.UID08029B.stage", Field(cPage, "ZZPNL.UID08029B.stage"),
				"ZZPNL.UID08029B.view_status", Field(cPage, "ZZPNL.UID08029B.view_status"));
			Assert.Equal("C-205", Field(cPage, "ZZLookup"));
			Assert.Equal("S2", Field(cPage, "ZZVIEW_STAGEU_CODE"));
			Assert.Equal("2", Field(cPage, "Wxf.PAGE"));
			Assert.Equal(1, Rows(cPage));
		}

		[Fact]
		public void EachCustomFieldRowShowsItsControlWithItsCaption()
		{
			// NOTE has an empty name but a LABEL_ID, so its caption must come from the caption
			// table.
			Sql("insert into ZZCDF values ('UID08029B', 'DUE', 'D', 10, 0, 'ADDNEW,UPDATE', 'YES', '', 'Due date', 1),"
				+ " ('UID08029B', 'URGENT', 'L', 1, 0, 'ADDNEW,UPDATE', 'YES', '', 'Urgent', 2),"
				+ " ('UID08029B', 'WEIGHT', 'N', 10, 3, 'ADDNEW,UPDATE', 'NO', '', 'Weight', 3),"
				+ " ('UID08029B', 'NOTE', 'T', 20, 0, 'ADDNEW,UPDATE', 'YES', 'lbl_MR_DT_RMKS', '', 4)");
			string cPage = Run();
			Assert.Matches("Due date.*name=\"Txt_CDF_DUE\"", cPage);
			Assert.Matches("Urgent.*name=\"Txt_CDF_URGENT\"[^<]*<input type=\"checkbox\"", cPage);
			// WEIGHT's nullable flag is NO, so its caption carries the " *" that XForm.Layout adds
			// for a compulsory control.
			Assert.Matches("Weight \\*.*name=\"Txt_CDF_WEIGHT\"", cPage);
			Assert.Matches("备注, 说明.*name=\"Txt_CDF_NOTE\"", cPage);
		}
	}
}
