/*
 * Holds the quick lookup's state. Window.OnInit fills Text from the posted "ZZLookup" field and
 * the option's Text from that option's own field, and Window.Render draws both with a LOOKUP
 * button.
 */
using System;

using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The quick lookup: its text (field "ZZLookup") and its column choice.
	/// </summary>
	public class WebLookup
	{
		private string _Text = "";
		private string _UGET_CODE = "";
		private StreamContext _Trans;
		private string _DbName = "";
		/// <summary>
		/// May stay null; Window then draws and reads no column choice.
		/// </summary>
		private WebOption _XWebOption;

		public string Text
		{
			set { _Text = value ?? ""; }
			get { return _Text; }
		}
		public string UGET_CODE
		{
			set { _UGET_CODE = value ?? ""; }
			get { return _UGET_CODE; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string DbName
		{
			set { _DbName = value ?? ""; }
			get { return _DbName; }
		}
		public WebOption XWebOption
		{
			set { _XWebOption = value; }
			get { return _XWebOption; }
		}
	}
}
