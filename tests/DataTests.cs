/*
 * Tests against the database named by the DbName setting. They check commit and close, NULL dates,
 * conditions that drop unknown names, and the XConvert, Spliter and ZZCaptions fallbacks.
 */
using System;

using Xunit;

using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;

using static UID08029B.Tests.TestPage;

namespace UID08029B.Tests
{
	/// <summary>
	/// The data layer's transactions, NULL dates and conditions, and the conversions and captions the screen reads through.
	/// </summary>
	public class DataTests
	{
		/// <summary>
		/// xUnit creates a new instance for every test, so Reset runs before each one.
		/// </summary>
		public DataTests()
		{
			Reset();
		}

		private static StreamContext Writeable()
		{
			StreamContext Trans = new StreamContext(ZZGeneral.DbName());
			Trans.Writeable = true;
			return Trans;
		}

		[Fact]
		public void AWriteableContextKeepsOnlyWhatItCommitted()
		{
			StreamContext Trans = Writeable();
			Trans.SaveChanges(new REASNTMEntity { REASN_CODE = "R10" });
			Trans.Commit();
			Trans.SaveChanges(new REASNTMEntity { REASN_CODE = "R11" });
			Trans.Close();
			// R11 was saved after the last Commit, so only R10 may remain once Close runs.
			Assert.Equal("R10", Scalar("select string_agg(REASN_CODE, ',') from REASNTM where REASN_CODE > 'R09'"));
		}

		[Fact]
		public void AnUnsetDateIsNullInTheTableAndReadsBackUnset()
		{
			StreamContext Trans = Writeable();
			MRVDTLMEntity oLine = new MRVDTLMEntity { MR_DT = "MR20260019999", MR_NO = MR_NO };
			Trans.SaveChanges(oLine);
			oLine.MR_DT_RMKS = "changed";
			// Saving the same entity twice must update one row, not add a second; the count checks
			// for exactly 1.
			Trans.SaveChanges(oLine);
			Trans.Commit();
			Assert.Equal("changed|1", Scalar("select max(MR_DT_RMKS) || '|' || count(*) from MRVDTLM where MR_DT = 'MR20260019999' and MR_REQ_DATE is null"));
			MRVDTLMEntity oRead = new MRVDTLMEntity { MR_DT = "MR20260019999" };
			Trans.RetrieveEntity(oRead);
			Trans.Close();
			Assert.True(oRead.Verified);
			// A NULL date maps back to MinValue, the same unset value that XConvert prints as "".
			Assert.Equal(DateTime.MinValue, oRead.MR_REQ_DATE);
		}

		[Fact]
		public void AConditionLeavesOutNamesThatAreNotColumns()
		{
			CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(MRVDTLMEntity));
			Condition objCondition = objCriteria.NewCondition();
			objCondition.Equals("MRVDTLM.MR_NO", MR_NO);
			objCondition.Expression("NO_SUCH_COLUMN", "x");
			// An empty name in a nested condition must be left out as well.
			objCondition.NewCondition().Expression("", "y");
			objCriteria.OrderBy("MR_DT", false);
			// With false, the four lines must come back with MR20260010004 first, which means
			// descending order.
			Assert.Equal("MR20260010004", new StreamContext(ZZGeneral.DbName()).RetrieveEntitys<MRVDTLMEntity>(objCriteria)[0].MR_DT);
			Assert.Equal(4, new StreamContext(ZZGeneral.DbName()).RetrieveEntitys(objCriteria).Count);
		}

		[Fact]
		public void ConvertersReadOneFixedFormAndGiveZeroOrUnsetForTheRest()
		{
			XConvert objConvert = new XConvert();
			Assert.Equal(new DateTime(2026, 12, 18), objConvert.ToDateTime("2026/12/18"));
			Assert.Equal(DateTime.MinValue, objConvert.ToDateTime("18.12.2026"));
			Assert.Equal("", objConvert.ToString(DateTime.MinValue));
			Assert.Equal(3.5m, objConvert.ToDecimal("3.5"));
			Assert.Equal(0, objConvert.ToInt("x"));
			// The first pair contains a second '=', which must stay in the value.
			Spliter oSpliter = new Spliter(ZZGeneral.Base64Encoder("MR_DT=A=B") + "|" + ZZGeneral.Base64Encoder("MR_NO=C"));
			oSpliter.DecodeBase64 = true;
			oSpliter.Split();
			Assert.Equal("A=B|C|", oSpliter["MR_DT"] + "|" + oSpliter["MR_NO"] + "|" + oSpliter["NONE"]);
		}

		[Fact]
		public void CaptionsFallBackFromTheScreenToTheGeneralOneToTheLabel()
		{
			Sql("insert into ZZCAPTION values ('UID08029B', 'DataMiss', 'Fill it in')");
			ZZCaptions objCaptions = new ZZCaptions();
			objCaptions.DbName = ZZGeneral.DbName();
			// Only the screen caption is inserted here. "Required value is missing" must already
			// exist under UID_CODE '', and lbl_NONE has no row at all.
			Assert.Equal("Fill it in|Required value is missing|lbl_NONE", objCaptions.Caption("UID08029B", "DataMiss") + "|"
				+ objCaptions.Caption("DataMiss") + "|" + objCaptions.Caption("UID08029B", "lbl_NONE"));
		}
	}
}
