using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A text box; Browser and UGET_CODE are held only.
	/// </summary>
	public class WebTextBox : AComponent
	{
		private WebBrowser _Browser;
		private string _UGET_CODE = "";

		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			DrawInput(objWriter, bEdit, "");
		}

		public WebBrowser Browser
		{
			set { _Browser = value; }
			get { return _Browser; }
		}
		public string UGET_CODE
		{
			set { _UGET_CODE = value ?? ""; }
			get { return _UGET_CODE; }
		}
	}
}
