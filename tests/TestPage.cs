using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;

using Npgsql;
using Xunit;

using Ixlelin.UserPanel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UID08029B.Tests
{
	/// <summary>
	/// Runs one request through UID08029BUI as the start handler does, on a database reset to db/seed.sql.
	/// </summary>
	public class TestPage
	{
		public const string MR_NO = "MR2026001";

		private static PageRunner _PageRunner;

		static TestPage()
		{
			// The page runs in an ASP.NET application domain hosted on tests/web, which reads tests/web/Web.config.
			string cWeb = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
			File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(cWeb, "Web.config"), true);
			_PageRunner = (PageRunner)ApplicationHost.CreateApplicationHost(typeof(PageRunner), "/", cWeb);
		}

		public static void Reset()
		{
			Sql("truncate MRVDTLM, MRVHDTM, WORHDTM, PARTBLM, REASNTM, ZZLIVEBLOCK, ZZDOCSRIGHT, ZZDATAAUTH, ZZSETTING, ZZDEFAULT,"
				+ " ZZCAPTION, ZZUSQL, ZZUSQLCOL, ZZCDF, ZZDEPEND, ZZBTNS;"
				+ File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../db/seed.sql")));
		}

		/// <summary>
		/// The page for the request with these name, value pairs (the seeded session and requisition unless given).
		/// </summary>
		public static string Run(params string[] objPairs)
		{
			Dictionary<string, string> objValues = new Dictionary<string, string>();
			objValues["ZZLiveBlock"] = "LB0001";
			objValues["ZZPNL.UID08029A.XMR_NO"] = MR_NO;
			for (int i = 0; i < objPairs.Length; i += 2)
			{
				objValues[objPairs[i]] = objPairs[i + 1];
			}
			List<string> objQuery = new List<string>();
			foreach (KeyValuePair<string, string> objPair in objValues)
			{
				objQuery.Add(Uri.EscapeDataString(objPair.Key) + "=" + Uri.EscapeDataString(objPair.Value));
			}
			return _PageRunner.Run(String.Join("&", objQuery));
		}

		/// <summary>
		/// The posted values of the line MR_DT as the page shows them, with these pairs added.
		/// </summary>
		public static string[] Line(string cMR_DT, params string[] objPairs)
		{
			List<string> objLine = new List<string> { "IsPostBack", "Y", "Txt_MRVDTLM_MR_NO", MR_NO, "Txt_MRVDTLM_MR_DT", cMR_DT };
			objLine.AddRange(objPairs);
			return objLine.ToArray();
		}

		public static void Sql(string cText, params object[] objValues)
		{
			Scalar(cText, objValues);
		}

		public static object Scalar(string cText, params object[] objValues)
		{
			using (NpgsqlConnection objConnection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["UID08029B"].ConnectionString))
			{
				objConnection.Open();
				using (NpgsqlCommand objCommand = new NpgsqlCommand(cText, objConnection))
				{
					for (int i = 0; i < objValues.Length; i++)
					{
						objCommand.Parameters.AddWithValue("p" + i, objValues[i]);
					}
					return objCommand.ExecuteScalar();
				}
			}
		}

		/// <summary>
		/// The value of the input named cName in the page.
		/// </summary>
		public static string Field(string cPage, string cName)
		{
			int i = cPage.IndexOf("name=\"" + cName + "\"");
			Assert.True(i >= 0, cName + " is not on the page");
			int j = cPage.IndexOf("value=\"", i) + 7;
			return WebUtility.HtmlDecode(cPage.Substring(j, cPage.IndexOf('"', j) - j));
		}
	}

	/// <summary>
	/// Runs UID08029BUI as the start handler does: OnInit, Process and Render on one request.
	/// </summary>
	public class PageRunner : MarshalByRefObject
	{
		public string Run(string cQuery)
		{
			StringWriter objWriter = new StringWriter();
			HttpContext.Current = new HttpContext(new SimpleWorkerRequest("UID08029B.ashx", cQuery, objWriter));
			UID08029BUI oUI = new UID08029BUI();
			oUI.OnInit(HttpContext.Current);
			oUI.Process();
			oUI.Render(new HtmlTextWriter(objWriter));
			return objWriter.ToString();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
