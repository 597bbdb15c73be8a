using System;
using System.Web.UI;
using System.Globalization;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A box for a decimal number, drawn with Decimal_Point decimals (invariant); text that is no number is drawn as it is.
	/// </summary>
	public class WebFloatBox : AComponent
	{
		internal override string Value
		{
			get
			{
				decimal nValue;
				if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out nValue))
				{
					return Text;
				}
				return nValue.ToString("F" + Math.Max(0, Decimal_Point), CultureInfo.InvariantCulture);
			}
		}

		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			DrawInput(objWriter, bEdit, "");
		}
	}
}
