/*
 * Collects panel values from the current request's keys that begin with "ZZPNL." into a fresh
 * WebPanels. The query string is read before the form, so a form value overwrites a query value
 * with the same key.
 */
using System;
using System.Web;
using System.Collections.Specialized;

using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// Builds the screen's panels from the request fields "ZZPNL.panel.name" (form before query string).
	/// </summary>
	public class dbTab
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;
		private WebPanels _Panels = new WebPanels();

		public void Create()
		{
			_Panels = new WebPanels();
			HttpContext objContext = HttpContext.Current;
			// Outside a request, Create leaves the panels empty.
			if (objContext == null)
			{
				return;
			}
			foreach (NameValueCollection objValues in new NameValueCollection[] { objContext.Request.QueryString, objContext.Request.Form })
			{
				foreach (string cKey in objValues.AllKeys)
				{
					if (cKey != null && cKey.StartsWith("ZZPNL."))
					{
						// Substring(6) drops "ZZPNL.", so "ZZPNL.UID08029B.lookup" is stored as
						// "UID08029B.lookup".
						_Panels.Values[cKey.Substring(6)] = objValues[cKey];
					}
				}
			}
		}

		public string UID_CODE
		{
			set { _UID_CODE = value; }
			get { return _UID_CODE; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public WebPanels Panels
		{
			set { _Panels = value; }
			get { return _Panels; }
		}
	}
}
