using System;

using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The screen's option settings (held only).
	/// </summary>
	public class XOption
	{
		private string _UID_CODE = "";
		private StreamContext _Trans;

		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
	}
}
