using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A box for a date; Title is its tooltip.
	/// </summary>
	public class WebDateBox : AComponent
	{
		private string _Title = "";

		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			DrawInput(objWriter, bEdit, _Title);
		}

		public string Title
		{
			set { _Title = value ?? ""; }
			get { return _Title; }
		}
	}
}
