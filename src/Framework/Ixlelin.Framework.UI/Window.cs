/*
 * Builds a screen's single HTML page and reads its post back. OnInit copies posted values into the
 * form controls, the lookup text and its column choice. Render writes the page state as hidden
 * fields, then panel values, toolbars filtered by view status, messages, the lookup bar, the XForm
 * and the list panel. Every event goes through the script's ZZPost, which fills the ZZEvent fields
 * and submits to the request path. The Add methods only attach parts, and Render skips any part
 * left null.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// The screen's page: reads the posted control values back (OnInit) and writes one HTML form posting to itself (Render).
	/// </summary>
	public class Window
	{
		/// <summary>
		/// ZZPost blanks every XForm input not marked data-keep when switching into ADDNEW, then
		/// sets the four ZZEvent fields and submits. RefreshData posts DEFAULT only when a field
		/// changed while adding or updating. ZZPage sets a list's page field and reposts. ZZPick
		/// posts PICKUP with a row key, using VIEW when no status is set.
		/// </summary>
		private const string SCRIPT = "function ZZForm(){return document.getElementById('ZZMain');}\n"
			+ "function ZZPost(a,s,o){var f=ZZForm(),x=document.getElementById('ZZXForm');"
			+ "if(s=='ADDNEW'&&f.ZZVIEW_STATUS_CODE.value!='ADDNEW'&&x){var e=x.querySelectorAll('input,textarea,select');"
			+ "for(var i=0;i<e.length;i++){if(e[i].getAttribute('data-keep'))continue;if(e[i].type=='checkbox')e[i].checked=false;else e[i].value='';}}"
			+ "f.ZZEventArgs.value=a;f.ZZEventStatus.value=s;f.ZZEventOpts.value=o||'';f.ZZEventStage.value=f.ZZVIEW_STAGEU_CODE.value;f.submit();}\n"
			+ "function RefreshData(c,m,n){var f=ZZForm(),e=f.elements[n],v=f.ZZVIEW_STATUS_CODE.value;"
			+ "if(e&&e.value!=e.defaultValue&&(v=='ADDNEW'||v=='UPDATE'))ZZPost('DEFAULT',v);}\n"
			+ "function ZZPage(n,p){var f=ZZForm();f.elements[n+'.PAGE'].value=p;ZZPost('',f.ZZVIEW_STATUS_CODE.value);}\n"
			+ "function ZZPick(d){ZZPost('PICKUP',ZZForm().ZZVIEW_STATUS_CODE.value||'VIEW',d);}\n";
		private const string STYLE = "body{font:13px sans-serif}th{text-align:left;font-weight:normal;color:#444}.msg{color:#b00}"
			+ ".list{border-collapse:collapse;margin-top:8px}.list td,.list th{border:1px solid #ccc;padding:2px 6px}.list tr{cursor:pointer}.current{background:#fe9}";
		private WebPanels _Panels = new WebPanels();
		private WebLookup _LookUp;
		private XForm _XForm;
		private WebCellsPanel _WxfPanel;
		private List<WebBTNS> _ToolBars = new List<WebBTNS>();
		private StreamContext _Trans;
		private string _ZZLiveBlock = "";
		private string _LOGON_LANG = "";
		private string _DbName = "";
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private XStatus _WindowsStatus = new XStatus();
		private string _UID_CODE = "";
		private string _Template = "";
		private List<LogisticException> _Exceptions = new List<LogisticException>();
		private string _ACTION = "";

		public void AddPanels(WebPanels objPanels)
		{
			// Replaces the panel set rather than merging into it; a null set makes Render write no
			// panel fields.
			_Panels = objPanels;
		}
		public void AddLookUp(WebLookup objLookUp)
		{
			_LookUp = objLookUp;
		}
		public void AddWebForm(XForm objXForm)
		{
			_XForm = objXForm;
		}
		public void AddWxfPanel(WebCellsPanel objWxfPanel)
		{
			_WxfPanel = objWxfPanel;
		}
		public void AddToolBar(WebBTNS objBTNS)
		{
			if (objBTNS != null)
			{
				_ToolBars.Add(objBTNS);
			}
		}

		/// <summary>
		/// Puts each posted control value into its Text (an unchecked box posts nothing: on a post its Text becomes "").
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			if (objHttpContext == null)
			{
				return;
			}
			// The form's action is this request's path, so the page posts back to itself.
			_ACTION = objHttpContext.Request.Path;
			// Render always writes IsPostBack as "Y", so a non-empty value marks a post from this
			// page rather than a first request.
			bool bPost = (XPosted(objHttpContext, "IsPostBack") ?? "") != "";
			string cValue;
			if (_XForm != null)
			{
				foreach (AComponent objComponent in _XForm.Objects)
				{
					cValue = XPosted(objHttpContext, objComponent.Name);
					// A check box is set even when absent, because an unchecked box posts nothing.
					// On a first request, and for other controls, Text is kept unless a value was
					// posted.
					if (objComponent is WebCheckBox && bPost)
					{
						objComponent.Text = cValue ?? "";
					}
					else if (cValue != null)
					{
						objComponent.Text = cValue;
					}
				}
			}
			if (_LookUp == null)
			{
				return;
			}
			cValue = XPosted(objHttpContext, "ZZLookup");
			if (cValue != null)
			{
				_LookUp.Text = cValue;
			}
			cValue = _LookUp.XWebOption == null ? null : XPosted(objHttpContext, _LookUp.XWebOption.Name);
			if (cValue != null)
			{
				_LookUp.XWebOption.Text = cValue;
			}
		}

		/// <summary>
		/// Writes the page: state fields, panels, script, toolbars, messages, lookup bar, form and list.
		/// </summary>
		public void Render(HtmlTextWriter objWriter)
		{
			// An empty view status counts as VIEW for toolbar filtering and form drawing.
			string cStatus = _VIEW_STATUS_CODE == "" ? "VIEW" : _VIEW_STATUS_CODE;
			ZZCaptions objCaptions = new ZZCaptions();
			objCaptions.DbName = _DbName;
			objCaptions.LoadCaption();
			// onsubmit returns false, so Enter in a field does not post. Only ZZPost's f.submit(),
			// which skips onsubmit, sends the form.
			objWriter.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + H(_UID_CODE) + "</title><style>" + STYLE
				+ "</style><script>\n" + SCRIPT + "</script></head><body>\n<form id=\"ZZMain\" method=\"post\" action=\"" + H(_ACTION) + "\" onsubmit=\"return false;\">\n");
			// The page state travels back; the ZZEvent... fields stay empty until the script posts an event.
			foreach (string cName in XStatus.FIELDS)
			{
				Hidden(objWriter, cName, cName == "IsPostBack" ? "Y" : cName.StartsWith("ZZEvent") ? "" : _WindowsStatus[cName]);
			}
			if (_Panels != null)
			{
				foreach (KeyValuePair<string, string> objPair in _Panels.Values)
				{
					Hidden(objWriter, "ZZPNL." + objPair.Key, objPair.Value);
				}
			}
			foreach (WebBTNS objBTNS in _ToolBars)
			{
				string cButtons = "";
				foreach (Ixlelin.Framework.Entity.VContexts objRow in objBTNS.Rows)
				{
					// A button shows only when the status is in its comma list SHOW_STATUS, with
					// spaces removed. Example: "VIEW, UPDATE" shows in VIEW and UPDATE but not
					// ADDNEW. A bar with no visible buttons writes nothing.
					if (Array.IndexOf(objRow.getValue("SHOW_STATUS").Replace(" ", "").Split(','), cStatus) < 0)
					{
						continue;
					}
					// Args and status pass through JS and then H, because they sit in a JavaScript
					// string inside an HTML attribute.
					cButtons += "<input type=\"button\" value=\"" + H(objCaptions.Caption(_UID_CODE, objRow.getValue("LABEL_ID"))) + "\" onclick=\""
						+ H("ZZPost('" + JS(objRow.getValue("EVENT_ARGS")) + "','" + JS(objRow.getValue("EVENT_STATUS")) + "')") + "\"> ";
				}
				if (cButtons != "")
				{
					objWriter.Write("\n<div class=\"bar\">" + cButtons + "</div>");
				}
			}
			if (_Exceptions != null)
			{
				foreach (LogisticException objException in _Exceptions)
				{
					string cLabel = "lbl_" + objException.Name;
					string cMessage = objCaptions.Caption(_UID_CODE, objException.Logistic ?? "");
					// A Caption equal to its own key is taken as no caption, so the label prefix
					// is added only when one exists. Example: "Amount: message (refx)".
					if (objCaptions.Caption(_UID_CODE, cLabel) != cLabel)
					{
						cMessage = objCaptions.Caption(_UID_CODE, cLabel) + ": " + cMessage;
					}
					if (!string.IsNullOrEmpty(objException.Refx))
					{
						cMessage += " (" + objException.Refx + ")";
					}
					objWriter.Write("\n<div class=\"msg\">" + H(cMessage) + "</div>");
				}
			}
			if (_LookUp != null)
			{
				objWriter.Write("\n<div class=\"lookup\"><input type=\"text\" name=\"ZZLookup\" id=\"ZZLookup\" value=\"" + H(_LookUp.Text)
					+ "\" onkeydown=\"if(event.keyCode==13){ZZPost('LOOKUP','VIEW');return false;}\"> ");
				WebOption objOption = _LookUp.XWebOption;
				// A HIDDEN option travels as a hidden field so the choice survives. Otherwise a
				// select marks the pair equal to Text, which defaults to the first pair.
				if (objOption != null && objOption.STATUS_CODE == "HIDDEN")
				{
					Hidden(objWriter, objOption.Name, objOption.Text);
				}
				else if (objOption != null)
				{
					objWriter.Write("<select name=\"" + H(objOption.Name) + "\" id=\"" + H(objOption.Name) + "\">");
					foreach (string[] cPair in objOption.Options)
					{
						objWriter.Write("<option value=\"" + H(cPair[0]) + "\"" + (cPair[0] == objOption.Text ? " selected" : "") + ">" + H(cPair[1]) + "</option>");
					}
					objWriter.Write("</select> ");
				}
				objWriter.Write("<input type=\"button\" value=\"" + H(objCaptions.Caption(_UID_CODE, "lbl_BTN_LOOKUP")) + "\" onclick=\"ZZPost('LOOKUP','VIEW')\"></div>");
			}
			objWriter.Write("\n");
			if (_XForm != null)
			{
				_XForm.Render(objWriter, cStatus);
			}
			objWriter.Write("\n");
			if (_WxfPanel != null)
			{
				_WxfPanel.Render(objWriter, objCaptions);
			}
			objWriter.Write("\n</form></body></html>\n");
			objWriter.Flush();
		}

		/// <summary>
		/// HTML-encodes a value ("" for null).
		/// </summary>
		internal static string H(string cText)
		{
			return HttpUtility.HtmlEncode(cText ?? "");
		}

		/// <summary>
		/// Escapes a value for a quoted JavaScript string.
		/// </summary>
		internal static string JS(string cText)
		{
			// Backslashes are escaped first, so the backslashes added for quotes and line breaks
			// are not doubled.
			return (cText ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		/// <summary>
		/// The posted value of a field (form, then query string), null when not posted.
		/// </summary>
		internal static string XPosted(HttpContext objHttpContext, string cName)
		{
			if (objHttpContext == null)
			{
				return null;
			}
			// Form fields win over query-string values of the same name. Null means absent from
			// both, which callers treat differently from an empty value.
			return objHttpContext.Request.Form[cName] ?? objHttpContext.Request.QueryString[cName];
		}

		private static void Hidden(HtmlTextWriter objWriter, string cName, string cValue)
		{
			objWriter.Write("<input type=\"hidden\" name=\"" + H(cName) + "\" id=\"" + H(cName) + "\" value=\"" + H(cValue) + "\">");
		}

		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string ZZLiveBlock
		{
			set { _ZZLiveBlock = value ?? ""; }
			get { return _ZZLiveBlock; }
		}
		public string LOGON_LANG
		{
			set { _LOGON_LANG = value ?? ""; }
			get { return _LOGON_LANG; }
		}
		public string DbName
		{
			set { _DbName = value ?? ""; }
			get { return _DbName; }
		}
		public string VIEW_STATUS_CODE
		{
			set { _VIEW_STATUS_CODE = value ?? ""; }
			get { return _VIEW_STATUS_CODE; }
		}
		public string VIEW_STAGEU_CODE
		{
			set { _VIEW_STAGEU_CODE = value ?? ""; }
			get { return _VIEW_STAGEU_CODE; }
		}
		public XStatus WindowsStatus
		{
			set { _WindowsStatus = value; }
			get { return _WindowsStatus; }
		}
		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public string Template
		{
			set { _Template = value ?? ""; }
			get { return _Template; }
		}
		public List<LogisticException> Exceptions
		{
			set { _Exceptions = value; }
			get { return _Exceptions; }
		}
	}
}
