using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A form control: its settings, its Text and how XForm lays it out; each subclass draws itself.
	/// </summary>
	public abstract class AComponent
	{
		private string _Name = "";
		private string _OnBlurEvents = "";
		private int _Length = 0;
		private int _Height = 0;
		private int _Decimal_Point = 0;
		private string _STATUS_CODE = "";
		private bool _Compulsory = false;
		private string _Caption = "";
		private int _COLSPAN = 1;
		private int _ROWSPAN = 1;
		private int _Index = 0;
		private bool _NEW_LINE = false;
		private bool _NEW_CELL = false;
		private bool _LINE_REVEAL = false;
		private string _Text = "";

		/// <summary>
		/// Draws the control, editable or read-only.
		/// </summary>
		internal abstract void Draw(HtmlTextWriter objWriter, bool bEdit);

		/// <summary>
		/// The text as drawn.
		/// </summary>
		internal virtual string Value
		{
			get { return _Text; }
		}

		/// <summary>
		/// True when drawn as a hidden field.
		/// </summary>
		internal virtual bool IsHidden
		{
			get { return _STATUS_CODE == "HIDDEN"; }
		}

		/// <summary>
		/// True when cStatus is listed in STATUS_CODE.
		/// </summary>
		internal bool IsEditable(string cStatus)
		{
			foreach (string cX in _STATUS_CODE.Split(','))
			{
				if (cX.Trim() == cStatus)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// name, id and onblur; readonly when not editable; data-keep when compulsory and never entered on ADDNEW (ZZPost keeps it).
		/// </summary>
		internal string Attributes(bool bEdit)
		{
			string cX = " name=\"" + Window.H(_Name) + "\" id=\"" + Window.H(_Name) + "\"";
			if (_OnBlurEvents != "")
			{
				cX += " onblur=\"" + Window.H(_OnBlurEvents) + "\"";
			}
			if (!bEdit)
			{
				cX += " readonly";
			}
			if (_Compulsory && !IsEditable("ADDNEW"))
			{
				cX += " data-keep=\"Y\"";
			}
			return cX;
		}

		internal void DrawInput(HtmlTextWriter objWriter, bool bEdit, string cTitle)
		{
			string cX = "<input type=\"text\"" + Attributes(bEdit);
			if (_Length > 0)
			{
				cX += " size=\"" + Math.Min(_Length, 60) + "\" maxlength=\"" + _Length + "\"";
			}
			if (cTitle != "")
			{
				cX += " title=\"" + Window.H(cTitle) + "\"";
			}
			objWriter.Write(cX + " value=\"" + Window.H(Value) + "\">");
		}

		internal void DrawHidden(HtmlTextWriter objWriter)
		{
			objWriter.Write("<input type=\"hidden\" name=\"" + Window.H(_Name) + "\" id=\"" + Window.H(_Name) + "\" value=\"" + Window.H(Value) + "\">");
		}

		public string Name
		{
			set { _Name = value ?? ""; }
			get { return _Name; }
		}
		public string OnBlurEvents
		{
			set { _OnBlurEvents = value ?? ""; }
			get { return _OnBlurEvents; }
		}
		public int Length
		{
			set { _Length = value; }
			get { return _Length; }
		}
		public int Height
		{
			set { _Height = value; }
			get { return _Height; }
		}
		public int Decimal_Point
		{
			set { _Decimal_Point = value; }
			get { return _Decimal_Point; }
		}
		public string STATUS_CODE
		{
			set { _STATUS_CODE = value ?? ""; }
			get { return _STATUS_CODE; }
		}
		public bool Compulsory
		{
			set { _Compulsory = value; }
			get { return _Compulsory; }
		}
		public string Caption
		{
			set { _Caption = value ?? ""; }
			get { return _Caption; }
		}
		public int COLSPAN
		{
			set { _COLSPAN = value; }
			get { return _COLSPAN; }
		}
		public int ROWSPAN
		{
			set { _ROWSPAN = value; }
			get { return _ROWSPAN; }
		}
		public int Index
		{
			set { _Index = value; }
			get { return _Index; }
		}
		public bool NEW_LINE
		{
			set { _NEW_LINE = value; }
			get { return _NEW_LINE; }
		}
		public bool NEW_CELL
		{
			set { _NEW_CELL = value; }
			get { return _NEW_CELL; }
		}
		public bool LINE_REVEAL
		{
			set { _LINE_REVEAL = value; }
			get { return _LINE_REVEAL; }
		}
		public string Text
		{
			set { _Text = value ?? ""; }
			get { return _Text; }
		}
	}
}
