using System;
using System.Configuration;
using System.Text;
using System.Web;

namespace Ixlelin.Framework.Util
{
	public class ZZGeneral
	{
		public static string Base64Encoder(string cText)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText ?? ""));
		}

		/// <summary>
		/// The DbName setting in the program's config.
		/// </summary>
		public static string DbName()
		{
			return ConfigurationManager.AppSettings["DbName"] ?? "";
		}

		/// <summary>
		/// The current request's value, "" when none or no request.
		/// </summary>
		public static string XRequest(string cName)
		{
			return HttpContext.Current == null ? "" : XRequest(HttpContext.Current, cName);
		}

		internal static string XRequest(HttpContext objHttpContext, string cName)
		{
			return objHttpContext.Request.Form[cName] ?? objHttpContext.Request.QueryString[cName] ?? "";
		}
	}
}
