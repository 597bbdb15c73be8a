/*
 * Lists the rows of a stored query a page at a time and draws them as a clickable table with page
 * links. OnInit reads the posted page, the where-clause calls queue filters, and Process runs the
 * query with them and fills a Wxf with the current page's rows only. Render draws from that Wxf,
 * so Process must run between the clauses and Render. Each row carries a PK_DATA key from its
 * primary-key columns, which a click sends back through ZZPick.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;

using Dot.StreamObject;
using Dot.StreamObject.Independent;
using Ixlelin.Framework.Entity;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A paged list of the rows of query USQL_CODE; VIEW_STATUS["PAGE"] is the page shown (posted as "Name.PAGE").
	/// </summary>
	public class WebCellsPanel
	{
		private VContexts _VIEW_STATUS = new VContexts();
		private string _ZZMUKI_EDITION = "";
		private string _Name = "";
		private string _UID_CODE = "";
		private string _USQL_CODE = "";
		private string _STATUS_CODE = "";
		private bool _IsRender = true;
		private string _DbName = "";
		private int _PageSize = 15;
		private bool _WxfLook_Up = false;
		private StreamContext _Trans;
		private string _VIEW_STATUS_CODE = "";
		private string _VIEW_STAGEU_CODE = "";
		private string _ZZEventArgs = "";
		private string _Pointer_Value = "";
		/// <summary>
		/// Filters queued until Process: "S" entries hold table, column and value, "X" entries hold
		/// mode, columns and text. They are applied in the order added.
		/// </summary>
		private List<string[]> _Clauses = new List<string[]>();
		private Wxf _Wxf;
		private int _ROW_COUNT = 0;

		public void OnInit(HttpContext objHttpContext)
		{
			// When the field is absent, PAGE keeps whatever VIEW_STATUS held; Process clamps it
			// either way.
			string cPage = Window.XPosted(objHttpContext, _Name + ".PAGE");
			if (cPage != null)
			{
				_VIEW_STATUS.setValue("PAGE", cPage);
			}
		}

		public void AddSimpleWhereClause(string cTable_Name, string cColumn_Name, string cValue)
		{
			_Clauses.Add(new string[] { "S", cTable_Name, cColumn_Name, cValue });
		}

		public void AddXWhereClause(string cMode, string cColumns, string cText)
		{
			_Clauses.Add(new string[] { "X", cMode, cColumns, cText });
		}

		/// <summary>
		/// Runs the query with the clauses, counts its rows and keeps the current page's rows (with PK_DATA) in a Wxf.
		/// </summary>
		public void Process()
		{
			ZZSQLStatement oSQL = new ZZSQLStatement();
			oSQL.Trans = _Trans;
			oSQL.UID_CODE = _UID_CODE;
			oSQL.Restrict = 0;
			oSQL.Process(_USQL_CODE);
			ZZQLite oQL = oSQL.oZZQLite;
			foreach (string[] cX in _Clauses)
			{
				if (cX[0] == "S")
				{
					oQL.AddSimpleWhereClause(cX[1], cX[2], cX[3]);
				}
				else
				{
					oQL.AddXWhereClause(cX[1], cX[2], cX[3]);
				}
			}
			oQL.Make();
			List<AttributeMapping> objColumns = new List<AttributeMapping>(oQL.AttributeMappings);
			List<object[]> objRows = new List<object[]>();
			QueryRows oRows = new QueryRows(_Trans);
			oRows.CommandText = oQL.SQLStatement;
			oRows.Open();
			// Every query row is read into memory to get the count; only one page of them is
			// copied into the Wxf.
			for (; !oRows.EOF; oRows.MoveNext())
			{
				object[] objRow = new object[objColumns.Count];
				for (int i = 0; i < objRow.Length; i++)
				{
					objRow[i] = oRows[i];
				}
				objRows.Add(objRow);
			}
			oRows.Close();
			_ROW_COUNT = objRows.Count;
			int nSize = Size;
			// Clamps the page to the range 1 to last page, and with 0 rows the last page is 1.
			// Example: 31 rows with size 15 give (31+14)/15 = 3 pages, so a posted 5 becomes 3 and
			// a missing page becomes 1.
			int nPage = Math.Min(Math.Max(1, _VIEW_STATUS.getInteger("PAGE")), Math.Max(1, (_ROW_COUNT + nSize - 1) / nSize));
			_VIEW_STATUS.setValue("PAGE", nPage.ToString());
			ZZCOLUMN oZZCOLUMN = new ZZCOLUMN();
			oZZCOLUMN.Trans = _Trans;
			List<bool> objKeys = new List<bool>();
			_Wxf = new Wxf();
			_Wxf.XDeclareStart();
			foreach (AttributeMapping objColumn in objColumns)
			{
				_Wxf.XDeclare(objColumn);
				oZZCOLUMN.getDefault(objColumn.TableName, objColumn.ColumnName);
				// The PK_COLUMN_BIT read after getDefault for this column decides whether the
				// column joins the row's PK_DATA.
				objKeys.Add(oZZCOLUMN.PK_COLUMN_BIT);
			}
			_Wxf.XDeclareFinal();
			// Copies rows from (page-1)*size up to page*size, cut at the row count. Example: page
			// 3 of 31 rows at size 15 copies only row index 30.
			for (int r = (nPage - 1) * nSize; r < Math.Min(_ROW_COUNT, nPage * nSize); r++)
			{
				string oPK_DATA = "";
				_Wxf.AddNew();
				for (int i = 0; i < objColumns.Count; i++)
				{
					_Wxf[objColumns[i].Name] = objRows[r][i];
					if (objKeys[i])
					{
						// Key columns add Base64("column=value") joined by "|", the form
						// VContexts.ToData writes. With no key columns PK_DATA stays empty.
						oPK_DATA += (oPK_DATA == "" ? "" : "|") + ZZGeneral.Base64Encoder(objColumns[i].ColumnName + "=" + objRows[r][i]);
					}
				}
				_Wxf.PK_DATA = oPK_DATA;
				_Wxf.Update();
			}
		}

		/// <summary>
		/// Writes the field "Name.PAGE" and, after Process, the table of the page's rows and the page links.
		/// </summary>
		internal void Render(HtmlTextWriter objWriter, ZZCaptions objCaptions)
		{
			// Reads PAGE again, so the page field is written even when Process never ran.
			int nPage = Math.Max(1, _VIEW_STATUS.getInteger("PAGE"));
			objWriter.Write("<input type=\"hidden\" name=\"" + Window.H(_Name + ".PAGE") + "\" value=\"" + nPage + "\">");
			// Without Process, or with IsRender false, only the hidden page field is drawn, so the
			// page number still survives the round trip.
			if (!_IsRender || _Wxf == null)
			{
				return;
			}
			objWriter.Write("<table class=\"list\" id=\"" + Window.H(_Name) + "\"><tr>");
			foreach (AttributeMapping objColumn in _Wxf.Columns)
			{
				objWriter.Write("<th>" + Window.H(objCaptions.Caption(_UID_CODE, "lbl_" + objColumn.Name)) + "</th>");
			}
			objWriter.Write("</tr>");
			foreach (VContexts objRow in _Wxf.Rows)
			{
				string cPK_DATA = objRow.getValue("PK_DATA");
				// The row whose PK_DATA equals Pointer_Value is marked current. A click posts
				// PICKUP with that key through ZZPick.
				objWriter.Write("<tr" + (cPK_DATA == _Pointer_Value ? " class=\"current\"" : "")
					+ " onclick=\"" + Window.H("ZZPick('" + Window.JS(cPK_DATA) + "')") + "\">");
				foreach (AttributeMapping objColumn in _Wxf.Columns)
				{
					objWriter.Write("<td>" + Window.H(objRow.getValue(objColumn.Name)) + "</td>");
				}
				objWriter.Write("</tr>");
			}
			objWriter.Write("</table>");
			int nPages = (_ROW_COUNT + Size - 1) / Size;
			// With one page no links are drawn. Otherwise the current page is bold and each other
			// page calls ZZPage, which sets Name.PAGE and reposts.
			if (nPages < 2)
			{
				return;
			}
			objWriter.Write("<div class=\"pages\">");
			for (int p = 1; p <= nPages; p++)
			{
				if (p == nPage)
				{
					objWriter.Write("<b>" + p + "</b> ");
				}
				else
				{
					objWriter.Write("<a href=\"#\" onclick=\"" + Window.H("ZZPage('" + Window.JS(_Name) + "'," + p + ");return false;") + "\">" + p + "</a> ");
				}
			}
			objWriter.Write("</div>");
		}

		/// <summary>
		/// Rows a page (all rows when PageSize is not positive).
		/// </summary>
		private int Size
		{
			// A PageSize of 0 or less makes a single page of all rows. Math.Max keeps the size at
			// 1 for an empty list, so the page arithmetic never divides by zero.
			get { return _PageSize > 0 ? _PageSize : Math.Max(1, _ROW_COUNT); }
		}

		public VContexts VIEW_STATUS
		{
			set { _VIEW_STATUS = value ?? new VContexts(); }
			get { return _VIEW_STATUS; }
		}
		public string ZZMUKI_EDITION
		{
			set { _ZZMUKI_EDITION = value ?? ""; }
			get { return _ZZMUKI_EDITION; }
		}
		public string Name
		{
			set { _Name = value ?? ""; }
			get { return _Name; }
		}
		public string UID_CODE
		{
			set { _UID_CODE = value ?? ""; }
			get { return _UID_CODE; }
		}
		public string USQL_CODE
		{
			set { _USQL_CODE = value ?? ""; }
			get { return _USQL_CODE; }
		}
		public string STATUS_CODE
		{
			set { _STATUS_CODE = value ?? ""; }
			get { return _STATUS_CODE; }
		}
		public bool IsRender
		{
			set { _IsRender = value; }
			get { return _IsRender; }
		}
		public string DbName
		{
			set { _DbName = value ?? ""; }
			get { return _DbName; }
		}
		public int PageSize
		{
			set { _PageSize = value; }
			get { return _PageSize; }
		}
		public bool WxfLook_Up
		{
			set { _WxfLook_Up = value; }
			get { return _WxfLook_Up; }
		}
		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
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
		public string ZZEventArgs
		{
			set { _ZZEventArgs = value ?? ""; }
			get { return _ZZEventArgs; }
		}
		public string Pointer_Value
		{
			set { _Pointer_Value = value ?? ""; }
			get { return _Pointer_Value; }
		}
	}
}
