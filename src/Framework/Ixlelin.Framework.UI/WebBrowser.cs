using System;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The picker settings of a text box (held only).
	/// </summary>
	public class WebBrowser
	{
		private string _UGET_CODE = "";
		private string _Data_Viewer = "";
		private string _ACTIVE_FIELD = "";

		public string UGET_CODE
		{
			set { _UGET_CODE = value ?? ""; }
			get { return _UGET_CODE; }
		}
		public string Data_Viewer
		{
			set { _Data_Viewer = value ?? ""; }
			get { return _Data_Viewer; }
		}
		public string ACTIVE_FIELD
		{
			set { _ACTIVE_FIELD = value ?? ""; }
			get { return _ACTIVE_FIELD; }
		}
	}
}
