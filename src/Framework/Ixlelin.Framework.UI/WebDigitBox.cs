using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A box for a whole number.
	/// </summary>
	public class WebDigitBox : AComponent
	{
		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			DrawInput(objWriter, bEdit, "");
		}
	}
}
