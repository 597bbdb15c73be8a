using System;
using System.Web;
using System.Collections.Generic;

using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The page state that travels in hidden fields; "" for a name never set.
	/// </summary>
	public class XStatus
	{
		/// <summary>
		/// The state fields read from the request.
		/// </summary>
		internal static readonly string[] FIELDS = { "ZZLiveBlock", "LOGON_LANG", "ZZEventArgs", "ZZEventOpts", "ZZEventStatus",
			"ZZEventStage", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "IsPostBack" };
		private Dictionary<string, string> _Values = new Dictionary<string, string>();

		public void OnInit(HttpContext objHttpContext)
		{
			foreach (string cName in FIELDS)
			{
				_Values[cName] = ZZGeneral.XRequest(objHttpContext, cName);
			}
		}

		public string this[string cName]
		{
			set { _Values[cName] = value ?? ""; }
			get
			{
				string cValue;
				return _Values.TryGetValue(cName, out cValue) ? cValue : "";
			}
		}
	}
}
