/*
 * Tests the model object directly against the seeded database rather than through the page. Each
 * test gets a fresh instance, so the constructor resets the data and hands a writable
 * StreamContext to UID08029BM, together with a live block and a logon id, before Initialize runs,
 * and Dispose closes the context afterwards. Entity, Text and Retrieve keep the cases short: they
 * build a line on the seeded requisition, flatten an exception to one string and return the MR_DT
 * that a navigation step lands on.
 */
using System;
using System.Collections.Generic;

using Xunit;

using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;

using static UID08029B.Tests.TestPage;

namespace UID08029B.Tests
{
	/// <summary>
	/// The model's jobs that the page does not reach (Search, the list forms of Verify and Default) and the
	/// rules under every retrieve: data permission and the order setting.
	/// </summary>
	public class ModelTests : IDisposable
	{
		private StreamContext Trans;
		private UID08029BM _UID08029BM = new UID08029BM();

		public ModelTests()
		{
			// The data is reset before the context opens, so the model reads only the seeded rows.
			Reset();
			Trans = new StreamContext(ZZGeneral.DbName());
			Trans.Writeable = true;
			_UID08029BM.Trans = Trans;
			_UID08029BM.ZZLiveBlock = "LB0001";
			// The ADMIN logon id is the user that the ZZSETTING row inserted by the order test is
			// keyed to.
			_UID08029BM.ZZLOGON_ID = "ADMIN";
			_UID08029BM.Initialize();
		}

		public void Dispose()
		{
			Trans.Close();
		}

		/// <summary>
		/// The quantity and request date are fixed, so only the date key, item and reason vary
		/// between cases; an empty MR_DT stands for a line not yet saved.
		/// </summary>
		private static UID08029BE Entity(string cMR_DT, string cITEM_NO, string cREASN_CODE)
		{
			return new UID08029BE { MR_NO = MR_NO, MR_DT = cMR_DT, ITEM_NO = cITEM_NO, REASN_CODE = cREASN_CODE, MR_REQ_QTY = 1, MR_REQ_DATE = DateTime.Today };
		}

		private static string Text(LogisticException objException)
		{
			// An empty Refx leaves a trailing space, which is why expected strings such as
			// "ITEM_NO DataMiss " end with one.
			return objException.Name + " " + objException.Logistic + " " + objException.Refx;
		}

		private string Retrieve(string cUDEF_CODE, string cMR_DT)
		{
			// UDEF_CODE picks the step (FIRST, NEXT, PREV) and the MR_DT given below is the line
			// the step starts from.
			XEventArgs objArgs = new XEventArgs();
			objArgs.UDEF_CODE = cUDEF_CODE;
			return _UID08029BM.Retrieves(objArgs, new UID08029BE { MR_NO = MR_NO, MR_DT = cMR_DT }).MR_DT;
		}

		[Fact]
		public void SearchReturnsTheQueryRowsWithTheirKeyData()
		{
			XEventArgs objArgs = new XEventArgs();
			objArgs.Top = 10;
			// Each condition pairs a column name under Tn with its value under Vn.
			objArgs.Data["T1"] = "MRVDTLM.ITEM_NO";
			objArgs.Data["V1"] = "c-20";
			objArgs.Data["T2"] = "REASN_CODE";
			objArgs.Data["V2"] = "R01";
			Wxf oWxf = _UID08029BM.Search(objArgs, new UID08029BE()).Wxf;
			Assert.Equal(11, oWxf.Columns.Count);
			Assert.Equal(3, oWxf.Rows.Count);
			// PK_DATA is the Base64 of "MR_DT=" plus the key, so the first row is the first seeded
			// line.
			Assert.Equal(ZZGeneral.Base64Encoder("MR_DT=MR20260010001"), oWxf.Rows[0].getValue("PK_DATA"));
			Assert.Equal("主板", oWxf.Rows[0].getValue("ITEM_NAME01"));
		}

		[Fact]
		public void VerifyOfAListChecksEachLine()
		{
			List<UID08029BE> objLines = _UID08029BM.Verify(new List<UID08029BE> {
				Entity("", "C-201", "R01"), Entity("", "C-201", "R99"), Entity("", "", "R01"), Entity("", "C-999", "R01") });
			Assert.Empty(objLines[0].Exceptions);
			Assert.Equal("REASN_CODE DataNotFd R99", Text(objLines[1].Exceptions[0]));
			Assert.Equal("ITEM_NO DataMiss ", Text(objLines[2].Exceptions[0]));
			Assert.Equal("ITEM_NO DataNotFd C-999", Text(objLines[3].Exceptions[0]));
		}

		[Fact]
		public void DefaultOfAListFillsTheWorkOrderComponentAndFieldDefaults()
		{
			UID08029BE oLine = _UID08029BM.Default(new List<UID08029BE> { new UID08029BE { MR_NO = MR_NO } })[0];
			Assert.Equal("WO2026001|A-100|SET|2026/12/20|R01", oLine.WO_NO + "|" + oLine.ASSM_NO + "|" + oLine.ASSM_UOM + "|"
				+ new XConvert().ToString(oLine.ASSM_REQ_DATE) + "|" + oLine.REASN_CODE);
			// A reason code already on the line is kept, not replaced by the default R01.
			Assert.Equal("R03", _UID08029BM.Default(Entity("", "", "R03")).REASN_CODE);
		}

		[Fact]
		public void AddNewGivesARequisitionsFirstLineSerialOne()
		{
			// A second header with no lines makes AddNew start at serial 1, and MR_DT becomes
			// MR_NO plus the serial in four digits: MR2026002 + 0001.
			Sql("insert into MRVHDTM values ('MR2026002', 'WO2026001')");
			UID08029BE oLine = Entity("", "C-201", "R01");
			oLine.MR_NO = "MR2026002";
			oLine = _UID08029BM.AddNew(oLine);
			Assert.Empty(oLine.Exceptions);
			Assert.Equal("MR20260020001|1", oLine.MR_DT + "|" + oLine.SERIAL_NO);
		}

		[Fact]
		public void ALineAboveTheUsersSecurityRightIsNotReadChangedOrDeleted()
		{
			Sql("update MRVDTLM set ZSECURITY_RIGHT = 95 where MR_DT = 'MR20260010002'");
			Assert.Equal("MR20260010003", Retrieve("NEXT", "MR20260010001"));
			Assert.Equal("MR_DT DataNotFd ", Text(_UID08029BM.Update(Entity("MR20260010002", "C-202", "R01")).Exceptions[0]));
			Assert.Equal("MR_DT DataNotFd ", Text(_UID08029BM.Delete(Entity("MR20260010002", "C-202", "R01")).Exceptions[0]));
		}

		[Fact]
		public void TheUsersOrderSettingComesBeforeTheGeneralOne()
		{
			// With this row the order is descending: FIRST gives the highest key, NEXT from 3
			// gives 2 and PREV from 3 gives 4.
			Sql("insert into ZZSETTING values ('ZZOrderByAsc', 'ADMIN', 'NO')");
			Assert.Equal("MR20260010004", Retrieve("FIRST", ""));
			Assert.Equal("MR20260010002", Retrieve("NEXT", "MR20260010003"));
			Assert.Equal("MR20260010004", Retrieve("PREV", "MR20260010003"));
		}
	}
}
