using System;
using System.Collections.Generic;

using Ixlelin.Framework.Entity;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// Values by panel and name that travel with the page as fields "ZZPNL.panel.name".
	/// </summary>
	public class WebPanels
	{
		private Dictionary<string, string> _Values = new Dictionary<string, string>();

		/// <summary>
		/// Keyed "panel.name".
		/// </summary>
		internal Dictionary<string, string> Values
		{
			get { return _Values; }
		}

		public string this[string cPanel, string cName]
		{
			set { _Values[cPanel + "." + cName] = value ?? ""; }
			get
			{
				string cValue;
				return _Values.TryGetValue(cPanel + "." + cName, out cValue) ? cValue : "";
			}
		}

		public void setValue(string cPanel, string cName, VContexts objValue)
		{
			this[cPanel, cName] = objValue == null ? "" : objValue.ToData();
		}

		public VContexts getVContexts(string cPanel, string cName)
		{
			string cData = this[cPanel, cName];
			return cData == "" ? new VContexts() : VContexts.FromData(cData);
		}
	}
}
