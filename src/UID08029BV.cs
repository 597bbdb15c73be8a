/*
 * Builds and drives one web entry screen for a detail record keyed by MR_NO. It moves values
 * between its input controls and a UID08029BE entity, and renders them with a paged grid, a lookup
 * box and toolbars. OnInit must run first: it reads the request status into _STATUS_DATA, opens a
 * StreamContext that the helpers share as Trans, and builds and configures each control. It then
 * appends any user-defined fields, adds the security and audit captions when the logon has the
 * right, and registers the form, lookup and grid panel with the window. setValue copies control
 * text into the entity, and getValue copies the entity back into the controls and the shared panel
 * values. Render builds the button sets, writes the view codes back into _STATUS_DATA, filters the
 * grid by the MR_NO held under panel UID08029A and by any lookup text, and has the window emit the
 * HTML.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;

using Dot.StreamObject;

using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Entity;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Holds one screen's state for a single request: the controls, the entity they map to, and the
	/// window that renders them. Call OnInit first, then setValue or getValue as needed, then
	/// Render.
	/// </summary>
	public class UID08029BV
	{
        /// <summary>
        /// Source name passed to ZZTrace for this class's debug and error traces.
        /// </summary>
        private const string ZFILE_NAME = "UID08029BV";
        /// <summary>
        /// Edition string given to the grid panel as ZZMUKI_EDITION in OnInit.
        /// </summary>
        private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// Created in OnInit; every fixed control, user-defined field and authorised caption is
		/// added to it there.
		/// </summary>
		private XForm oXForm;
        /// <summary>
        /// Null until OnInit opens it on DbName; the same instance is handed to the converter,
        /// permissions, lookup, window, toolbars and grid.
        /// </summary>
        private StreamContext Trans;
        /// <summary>
        /// OnInit replaces this with the panels dbTab creates for UID_CODE, so anything stored in
        /// the initial instance before then is lost.
        /// </summary>
        private WebPanels objWebPanels = new WebPanels();
        private XEventArgs objXEventArgs = new XEventArgs();
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        /// <summary>
        /// Request status store, filled by its own OnInit from the HttpContext. setValue reads
        /// IsPostBack from it, and Render writes the view codes back into it.
        /// </summary>
        private XStatus _STATUS_DATA = new XStatus();
        /// <summary>
        /// The lookup search text and the quick-field option below are combined in Render into an
        /// extra where clause on the grid.
        /// </summary>
        private WebLookup _WebLookup = new WebLookup();
        private WebOption _WebOption = new WebOption();
        private Window oWindow = new Window();
        private WebBTNS objWebBTNS = new WebBTNS();
        /// <summary>
        /// Grid panel listing MRVDTLM rows, configured in OnInit and filtered and processed in
        /// Render.
        /// </summary>
        private WebCellsPanel _WebCellsPanel = new WebCellsPanel();
        /// <summary>
        /// Security, right, stage and audit captions; getValue fills them from the entity, but
        /// OnInit puts them on the form only when the logon has the SECURITY_CODE right.
        /// </summary>
        private WebCaption objMRVDTLM_USECURITY_CODE1 = new WebCaption();
        private WebCaption objMRVDTLM_USECURITY_CODE2 = new WebCaption();
        private WebCaption objMRVDTLM_USECURITY_CODE3 = new WebCaption();
        private WebCaption objMRVDTLM_USECURITY_CODE4 = new WebCaption();
        private WebCaption objMRVDTLM_USECURITY_CODE5 = new WebCaption();
        private WebCaption objMRVDTLM_USECURITY_CODE6 = new WebCaption();
        private WebCaption objMRVDTLM_UZADD_DATE = new WebCaption();
        private WebCaption objMRVDTLM_UZADD_USER = new WebCaption();
        private WebCaption objMRVDTLM_UZCHG_DATE = new WebCaption();
        private WebCaption objMRVDTLM_UZCHG_USER = new WebCaption();
        private WebCaption objMRVDTLM_USECURITY_RIGHT = new WebCaption();
        private WebCaption objMRVDTLM_USTAGE_CODE = new WebCaption();
        /// <summary>
        /// Hidden box added with Index 102002, which falls between MR_NO (102000) and MR_DT
        /// (103000).
        /// </summary>
        private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
        private WebCaption objMRVDTLM_XUID_CODE = new WebCaption();
        /// <summary>
        /// Collects each component created for a user-defined field in OnInit, in the order objCDF
        /// returns the rows.
        /// </summary>
        private List<AComponent> _ZZCDFElect = new List<AComponent>();
	    /// <summary>
	    /// Passed to the window in Render together with the other render settings.
	    /// </summary>
	    public List<LogisticException> Exceptions = new List<LogisticException>();
		private String _ATVT_CODE					 = "";
		/// <summary>
		/// Reset to the same value at the start of OnInit; it keys captions, panels, toolbars and
		/// permissions.
		/// </summary>
		private String UID_CODE						 = "UID08029B";
		private String _DbName						 = "";
		/// <summary>
		/// Exposed through DATA_STATUS_CODE; the toolbars in Render take their status from the
		/// entity instead.
		/// </summary>
		private String _DATA_STATUS_CODE			 = "NONE";
		private String _LOGON_LANG					 = "";
		private String _ZZLiveBlock 			 	 = "";
		private String _ZZEventOpts 				 = "";
		private String _ZZVIEW_STATUS_CODE 		 	 = "";
		private String _ZZVIEW_STAGEU_CODE 		 	 = "";
		private String _ZZEventStatus 				 = "";
		private String _ZZEventStage 				 = "";
		private String _ZZEventArgs 				 = "";
		private String _ZZLOGON_ID 			 		 = "";
		/// <summary>
		/// Receives the live block and Trans in OnInit, so conversions done before OnInit run
		/// without them.
		/// </summary>
		private XConvert _Convert					 = new XConvert();
	    private ZZCaptions _Captions                 = new ZZCaptions();
		private UID08029BE _UID08029BEntity			 = new UID08029BE();
		/// <summary>
		/// Each WebBrowser field is attached in OnInit as the Browser of the text box declared just
		/// before it.
		/// </summary>
		private WebTextBox objMRVDTLM_MR_NO = new WebTextBox();
		private WebBrowser objMRVDTLM_MR_NOBrw = new WebBrowser();
		private WebTextBox objMRVDTLM_MR_DT = new WebTextBox();
		private WebDigitBox objMRVDTLM_SERIAL_NO = new WebDigitBox();
		private WebTextBox objMRVDTLM_WO_NO = new WebTextBox();
		private WebBrowser objMRVDTLM_WO_NOBrw = new WebBrowser();
		private WebFloatBox objVARIABLE_ASSM_REQ_QTY = new WebFloatBox();
		private WebDateBox objVARIABLE_ASSM_REQ_DATE = new WebDateBox();
		private WebTextBox objVARIABLE_ASSM_NO = new WebTextBox();
		private WebBrowser objVARIABLE_ASSM_NOBrw = new WebBrowser();
		private WebTextBox objVARIABLE_ASSM_NAME01 = new WebTextBox();
		private WebTextBox objVARIABLE_ASSM_UOM = new WebTextBox();
		private WebTextBox objVARIABLE_ASSM_NAME02 = new WebTextBox();
		private WebTextBox objMRVDTLM_ITEM_NO = new WebTextBox();
		private WebBrowser objMRVDTLM_ITEM_NOBrw = new WebBrowser();
		private WebTextBox objVARIABLE_ITEM_NAME01 = new WebTextBox();
		private WebTextBox objVARIABLE_UOM_CODE = new WebTextBox();
		private WebTextBox objVARIABLE_ITEM_NAME02 = new WebTextBox();
		private WebFloatBox objMRVDTLM_MR_REQ_QTY = new WebFloatBox();
		private WebDateBox objMRVDTLM_MR_REQ_DATE = new WebDateBox();
		private WebTextBox objMRVDTLM_REASN_CODE = new WebTextBox();
		private WebBrowser objMRVDTLM_REASN_CODEBrw = new WebBrowser();
		private WebTextBox objVARIABLE_REASN_NAME01 = new WebTextBox();
		private WebMemoBox objMRVDTLM_MR_DT_RMKS = new WebMemoBox();
	/// <summary>
	/// Does no setup; the controls stay unconfigured and Trans stays null until OnInit runs.
	/// </summary>
	public UID08029BV()
		{
		}

		/// <summary>
		/// Copies each control's text into the entity through _Convert: SERIAL_NO becomes an int,
		/// the two quantities become decimals, the two dates become DateTime values and the rest
		/// stay strings. It reads IsPostBack from _STATUS_DATA, so OnInit must run first. The
		/// security and audit captions are not read back.
		/// </summary>
		public void setValue()
		{
			_UID08029BEntity.MR_NO = _Convert.ToString(objMRVDTLM_MR_NO.Text);
			_UID08029BEntity.MR_DT = _Convert.ToString(objMRVDTLM_MR_DT.Text);
			// On a request with no IsPostBack value, a non-empty lnk_MRVDTLM_MR_DT request value
			// replaces what the hidden MR_DT box held. On postbacks, or when that value is empty,
			// the box's text stands.
			if (_STATUS_DATA["IsPostBack"] == "")
			{
			    if (ZZGeneral.XRequest("lnk_MRVDTLM_MR_DT") != "")
			    {
					_UID08029BEntity.MR_DT = ZZGeneral.XRequest("lnk_MRVDTLM_MR_DT");
				}
			}
			_UID08029BEntity.SERIAL_NO = _Convert.ToInt(objMRVDTLM_SERIAL_NO.Text);
			_UID08029BEntity.WO_NO = _Convert.ToString(objMRVDTLM_WO_NO.Text);
			_UID08029BEntity.ASSM_REQ_QTY = _Convert.ToDecimal(objVARIABLE_ASSM_REQ_QTY.Text);
			_UID08029BEntity.ASSM_REQ_DATE = _Convert.ToDateTime(objVARIABLE_ASSM_REQ_DATE.Text);
			_UID08029BEntity.ASSM_NO = _Convert.ToString(objVARIABLE_ASSM_NO.Text);
			_UID08029BEntity.ASSM_NAME01 = _Convert.ToString(objVARIABLE_ASSM_NAME01.Text);
			_UID08029BEntity.ASSM_UOM = _Convert.ToString(objVARIABLE_ASSM_UOM.Text);
			_UID08029BEntity.ASSM_NAME02 = _Convert.ToString(objVARIABLE_ASSM_NAME02.Text);
			_UID08029BEntity.ITEM_NO = _Convert.ToString(objMRVDTLM_ITEM_NO.Text);
			_UID08029BEntity.ITEM_NAME01 = _Convert.ToString(objVARIABLE_ITEM_NAME01.Text);
			_UID08029BEntity.UOM_CODE = _Convert.ToString(objVARIABLE_UOM_CODE.Text);
			_UID08029BEntity.ITEM_NAME02 = _Convert.ToString(objVARIABLE_ITEM_NAME02.Text);
			_UID08029BEntity.MR_REQ_QTY = _Convert.ToDecimal(objMRVDTLM_MR_REQ_QTY.Text);
			_UID08029BEntity.MR_REQ_DATE = _Convert.ToDateTime(objMRVDTLM_MR_REQ_DATE.Text);
			_UID08029BEntity.REASN_CODE = _Convert.ToString(objMRVDTLM_REASN_CODE.Text);
			_UID08029BEntity.REASN_NAME01 = _Convert.ToString(objVARIABLE_REASN_NAME01.Text);
			_UID08029BEntity.MR_DT_RMKS = _Convert.ToString(objMRVDTLM_MR_DT_RMKS.Text);
		}

		/// <summary>
		/// Reverse of setValue: every entity value is turned back into control text. In addition,
		/// MR_NO and MR_DT are stored in the shared panel values under UID08029B with the keys
		/// XMR_NO and XMR_DT.
		/// </summary>
		public void getValue()
		{
			objWebPanels["UID08029B", "XMR_NO"] = _Convert.ToString(_UID08029BEntity.MR_NO);
			objWebPanels["UID08029B", "XMR_DT"] = _Convert.ToString(_UID08029BEntity.MR_DT);
			objMRVDTLM_MR_NO.Text = _Convert.ToString(_UID08029BEntity.MR_NO);
			objMRVDTLM_MR_DT.Text = _Convert.ToString(_UID08029BEntity.MR_DT);
			objMRVDTLM_SERIAL_NO.Text = _Convert.ToString(_UID08029BEntity.SERIAL_NO);
			objMRVDTLM_WO_NO.Text = _Convert.ToString(_UID08029BEntity.WO_NO);
			objVARIABLE_ASSM_REQ_QTY.Text = _Convert.ToString(_UID08029BEntity.ASSM_REQ_QTY);
			objVARIABLE_ASSM_REQ_DATE.Text = _Convert.ToString(_UID08029BEntity.ASSM_REQ_DATE);
			objVARIABLE_ASSM_NO.Text = _Convert.ToString(_UID08029BEntity.ASSM_NO);
			objVARIABLE_ASSM_NAME01.Text = _Convert.ToString(_UID08029BEntity.ASSM_NAME01);
			objVARIABLE_ASSM_UOM.Text = _Convert.ToString(_UID08029BEntity.ASSM_UOM);
			objVARIABLE_ASSM_NAME02.Text = _Convert.ToString(_UID08029BEntity.ASSM_NAME02);
			objMRVDTLM_ITEM_NO.Text = _Convert.ToString(_UID08029BEntity.ITEM_NO);
			objVARIABLE_ITEM_NAME01.Text = _Convert.ToString(_UID08029BEntity.ITEM_NAME01);
			objVARIABLE_UOM_CODE.Text = _Convert.ToString(_UID08029BEntity.UOM_CODE);
			objVARIABLE_ITEM_NAME02.Text = _Convert.ToString(_UID08029BEntity.ITEM_NAME02);
			objMRVDTLM_MR_REQ_QTY.Text = _Convert.ToString(_UID08029BEntity.MR_REQ_QTY);
			objMRVDTLM_MR_REQ_DATE.Text = _Convert.ToString(_UID08029BEntity.MR_REQ_DATE);
			objMRVDTLM_REASN_CODE.Text = _Convert.ToString(_UID08029BEntity.REASN_CODE);
			objVARIABLE_REASN_NAME01.Text = _Convert.ToString(_UID08029BEntity.REASN_NAME01);
			objMRVDTLM_MR_DT_RMKS.Text = _Convert.ToString(_UID08029BEntity.MR_DT_RMKS);
			// The security and audit captions take the entity strings directly without _Convert,
			// and USECURITY_RIGHT is made text with ToString. They are filled even when OnInit
			// left them off the form.
			objMRVDTLM_USECURITY_CODE1.Text = _UID08029BEntity.USECURITY_CODE1;
			objMRVDTLM_USECURITY_CODE2.Text = _UID08029BEntity.USECURITY_CODE2;
			objMRVDTLM_USECURITY_CODE3.Text = _UID08029BEntity.USECURITY_CODE3;
			objMRVDTLM_USECURITY_CODE4.Text = _UID08029BEntity.USECURITY_CODE4;
			objMRVDTLM_USECURITY_CODE5.Text = _UID08029BEntity.USECURITY_CODE5;
			objMRVDTLM_USECURITY_CODE6.Text = _UID08029BEntity.USECURITY_CODE6;
			objMRVDTLM_USECURITY_RIGHT.Text = _UID08029BEntity.USECURITY_RIGHT.ToString();
			objMRVDTLM_UZADD_DATE.Text = _UID08029BEntity.UZADD_DATE;
			objMRVDTLM_UZADD_USER.Text = _UID08029BEntity.UZADD_USER;
			objMRVDTLM_UZCHG_DATE.Text = _UID08029BEntity.UZCHG_DATE;
			objMRVDTLM_UZCHG_USER.Text = _UID08029BEntity.UZCHG_USER;
		}

		/// <summary>
		/// Sets up everything the other methods use, in an order the code depends on. It goes:
		/// status, then DbName and Trans, then the helpers that take Trans, then controls,
		/// user-defined fields, optional security captions, dependencies, and finally the grid
		/// panel and oWindow.OnInit. It must run before setValue, getValue or Render.
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			UID_CODE = "UID08029B";
			DbName = ZZGeneral.DbName();
			// The status store must be initialised from the context before any key is read; the
			// two codes written next name this screen and its query to the store.
			_STATUS_DATA.OnInit(objHttpContext);
			_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"] = "QID08029B";
			// Copies the event and view state carried by the status store into the properties;
			// Render writes the two view codes back under the same keys.
			ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
			ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
			ZZEventStage = _STATUS_DATA["ZZEventStage"];
			ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];
			// Trans is opened on the database name resolved just above, so DbName must be set
			// first.
			Trans = new StreamContext(DbName);
			ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);
			// The live-management instance gets DbName before the live block is looked up. That
			// block supplies LOGON_ID and, only when the status store had no language, LOGON_LANG.
			XLiveManagement objLiveManagement = XLiveManagement.getInstance();
			objLiveManagement.DbName = DbName;
			ZZLOGON_ID = objLiveManagement[ZZLiveBlock].getValue("LOGON_ID");
			if (LOGON_LANG == "") LOGON_LANG = objLiveManagement[ZZLiveBlock].getValue("LOGON_LANG");
			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			_Captions = new ZZCaptions();
			_Captions.DbName = DbName;
			_DocsPermission.Trans = Trans;
			// dbTab builds the panel set for UID_CODE; its Panels replace the field's initial
			// instance and are what getValue and Render then use.
			dbTab dbt = new dbTab();
			dbt.UID_CODE = UID_CODE;
			dbt.Trans = Trans;
			dbt.Create();
			objWebPanels = dbt.Panels;
			oWindow.AddPanels(objWebPanels);
			oWindow.Trans = Trans;
			oWindow.ZZLiveBlock = ZZLiveBlock;
			oWindow.LOGON_LANG = LOGON_LANG;
			ZZSetting objSetting = new ZZSetting();
			objSetting.Trans = Trans;
			// Captions are loaded here, before any Caption call below.
			_Captions.LoadCaption();
			_WebOption.Name = "Txt_Quick_Field";
			_WebOption.STATUS_CODE = "VIEW";
			_WebOption.VIEW_STATUS_CODE = "VIEW";
			// The ZZLOOKUP_ANY_COLUMN setting defaults to YES when absent. When true, the option
			// list starts with an any-column entry, the option control's STATUS_CODE changes from
			// VIEW to HIDDEN, and its VIEW_STAGEU_CODE is set to HIDDEN.
			bool zLookupAnyColumn = objSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
			if (zLookupAnyColumn)
			{
				_WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
				_WebOption.STATUS_CODE = "HIDDEN";
				_WebOption.VIEW_STAGEU_CODE = "HIDDEN";
			}
			// Each option key is a table.column name; Render searches the chosen key, or the same
			// six names together for the any-column entry.
			_WebOption.Add("MRVDTLM.MR_NO", _Captions.Caption(UID_CODE, "lbl_MR_NO"));
			_WebOption.Add("MRVDTLM.MR_DT", _Captions.Caption(UID_CODE, "lbl_MR_DT"));
			_WebOption.Add("MRVDTLM.WO_NO", _Captions.Caption(UID_CODE, "lbl_WO_NO"));
			_WebOption.Add("MRVDTLM.ITEM_NO", _Captions.Caption(UID_CODE, "lbl_ITEM_NO"));
			_WebOption.Add("MRVDTLM.REASN_CODE", _Captions.Caption(UID_CODE, "lbl_REASN_CODE"));
			_WebOption.Add("MRVDTLM.MR_DT_RMKS", _Captions.Caption(UID_CODE, "lbl_MR_DT_RMKS"));
			// The lookup receives its query code, Trans, database and option control before it is
			// registered with the window.
			_WebLookup.UGET_CODE = "QDD08029B";
			_WebLookup.Trans = Trans;
			_WebLookup.DbName = DbName;
			_WebLookup.XWebOption = _WebOption;
			oWindow.AddLookUp(_WebLookup);
			XOption objXOption = new XOption();
			objXOption.UID_CODE = UID_CODE;
			objXOption.Trans = Trans;
			XDepend objDepend = new XDepend();
			objDepend.UID_CODE = UID_CODE;
			objDepend.Trans = Trans;
			ZZCDF objCDF = new ZZCDF();
			objCDF.UID_CODE = UID_CODE;
			objCDF.Trans = Trans;
			// Index values for the fixed controls run from 102000 to 120000 in steps of 1000 in
			// declaration order. The hidden UXDIR box uses 102002, and user-defined fields take
			// their Index from each row's ORDINAL.
			oXForm = new XForm();
			oXForm.UID_CODE = UID_CODE;
			oXForm.DbName = DbName;
			// MR_NO is compulsory, 12 characters long, with an empty status list.
			objMRVDTLM_MR_NO.Name = "Txt_MRVDTLM_MR_NO";
			objMRVDTLM_MR_NO.OnBlurEvents = "";
			objMRVDTLM_MR_NO.Length = 12;
			objMRVDTLM_MR_NO.Height = 0;
			objMRVDTLM_MR_NO.Decimal_Point = 0;
			objMRVDTLM_MR_NO.STATUS_CODE = "";
			objMRVDTLM_MR_NO.Compulsory = true;
			objMRVDTLM_MR_NO.Caption = _Captions.Caption(UID_CODE, "lbl_MR_NO");
			objMRVDTLM_MR_NO.COLSPAN = 1;
			objMRVDTLM_MR_NO.ROWSPAN = 1;
			objMRVDTLM_MR_NO.Index = 102000;
			objMRVDTLM_MR_NO.NEW_LINE = true;
			objMRVDTLM_MR_NO.NEW_CELL = true;
			objMRVDTLM_MR_NO.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_MR_NO);
			// The browser is attached after AddObject. Its UGET_CODE matches the refresh calls
			// below, and its ACTIVE_FIELD evaluates to a single dot.
			objMRVDTLM_MR_NO.Browser = objMRVDTLM_MR_NOBrw;
			objMRVDTLM_MR_NOBrw.UGET_CODE = "BXD20155A";
			objMRVDTLM_MR_NOBrw.Data_Viewer = "";
			objMRVDTLM_MR_NOBrw.ACTIVE_FIELD = "" + ".";
			// JavaScript Event ==================================
			objMRVDTLM_MR_NO.OnBlurEvents= "RefreshData('BXD20155A','XREF','Txt_MRVDTLM_MR_NO');";
			// This assignment replaces the one just above, so the handler left on MR_NO is the
			// VIEW refresh for BXD20155A. The same two-step pattern repeats for WO_NO, ASSM_NO,
			// ITEM_NO and REASN_CODE.
			objMRVDTLM_MR_NO.OnBlurEvents= "RefreshData('BXD20155A','VIEW','Txt_MRVDTLM_MR_NO');";
			objMRVDTLM_MR_NO.UGET_CODE = "BXD20155A";
			objMRVDTLM_MR_DT.Name = "Txt_MRVDTLM_MR_DT";
			objMRVDTLM_MR_DT.OnBlurEvents = "";
			objMRVDTLM_MR_DT.Length = 16;
			objMRVDTLM_MR_DT.Height = 0;
			objMRVDTLM_MR_DT.Decimal_Point = 0;
			// MR_DT is hidden and optional; setValue may fill it from the request on a first load.
			objMRVDTLM_MR_DT.STATUS_CODE = "HIDDEN";
			objMRVDTLM_MR_DT.Compulsory = false;
			objMRVDTLM_MR_DT.Caption = _Captions.Caption(UID_CODE, "lbl_MR_DT");
			objMRVDTLM_MR_DT.COLSPAN = 1;
			objMRVDTLM_MR_DT.ROWSPAN = 1;
			objMRVDTLM_MR_DT.Index = 103000;
			objMRVDTLM_MR_DT.NEW_LINE = true;
			objMRVDTLM_MR_DT.NEW_CELL = true;
			objMRVDTLM_MR_DT.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_MR_DT);
			// A digit box of length 5; NEW_LINE false keeps it on the same line as MR_DT.
			objMRVDTLM_SERIAL_NO.Name = "Txt_MRVDTLM_SERIAL_NO";
			objMRVDTLM_SERIAL_NO.OnBlurEvents = "";
			objMRVDTLM_SERIAL_NO.Length = 5;
			objMRVDTLM_SERIAL_NO.Height = 0;
			objMRVDTLM_SERIAL_NO.Decimal_Point = 0;
			objMRVDTLM_SERIAL_NO.STATUS_CODE = "";
			objMRVDTLM_SERIAL_NO.Compulsory = false;
			objMRVDTLM_SERIAL_NO.Caption = _Captions.Caption(UID_CODE, "lbl_SERIAL_NO");
			objMRVDTLM_SERIAL_NO.COLSPAN = 1;
			objMRVDTLM_SERIAL_NO.ROWSPAN = 1;
			objMRVDTLM_SERIAL_NO.Index = 104000;
			objMRVDTLM_SERIAL_NO.NEW_LINE = false;
			objMRVDTLM_SERIAL_NO.NEW_CELL = true;
			objMRVDTLM_SERIAL_NO.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_SERIAL_NO);
			objMRVDTLM_WO_NO.Name = "Txt_MRVDTLM_WO_NO";
			objMRVDTLM_WO_NO.OnBlurEvents = "";
			objMRVDTLM_WO_NO.Length = 12;
			objMRVDTLM_WO_NO.Height = 0;
			objMRVDTLM_WO_NO.Decimal_Point = 0;
			objMRVDTLM_WO_NO.STATUS_CODE = "";
			objMRVDTLM_WO_NO.Compulsory = false;
			objMRVDTLM_WO_NO.Caption = _Captions.Caption(UID_CODE, "lbl_WO_NO");
			objMRVDTLM_WO_NO.COLSPAN = 1;
			objMRVDTLM_WO_NO.ROWSPAN = 1;
			objMRVDTLM_WO_NO.Index = 105000;
			objMRVDTLM_WO_NO.NEW_LINE = true;
			objMRVDTLM_WO_NO.NEW_CELL = true;
			objMRVDTLM_WO_NO.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_WO_NO);
			objMRVDTLM_WO_NO.Browser = objMRVDTLM_WO_NOBrw;
			objMRVDTLM_WO_NOBrw.UGET_CODE = "BXD20156A";
			objMRVDTLM_WO_NOBrw.Data_Viewer = "";
			// The work-order browser marks WORHDTM.WO_NO as its active field; the blur handler
			// left on the box is the VIEW refresh for BXD20156A.
			objMRVDTLM_WO_NOBrw.ACTIVE_FIELD = "WORHDTM.WO_NO";
			// JavaScript Event ==================================
			objMRVDTLM_WO_NO.OnBlurEvents= "RefreshData('BXD20156A','XREF','Txt_MRVDTLM_WO_NO');";
			objMRVDTLM_WO_NO.OnBlurEvents= "RefreshData('BXD20156A','VIEW','Txt_MRVDTLM_WO_NO');";
			objMRVDTLM_WO_NO.UGET_CODE = "BXD20156A";
			// Two decimals; NEW_LINE false keeps this quantity and the date after it on the WO_NO
			// line.
			objVARIABLE_ASSM_REQ_QTY.Name = "Txt_VARIABLE_ASSM_REQ_QTY";
			objVARIABLE_ASSM_REQ_QTY.OnBlurEvents = "";
			objVARIABLE_ASSM_REQ_QTY.Length = 10;
			objVARIABLE_ASSM_REQ_QTY.Height = 0;
			objVARIABLE_ASSM_REQ_QTY.Decimal_Point = 2;
			objVARIABLE_ASSM_REQ_QTY.STATUS_CODE = "";
			objVARIABLE_ASSM_REQ_QTY.Compulsory = false;
			objVARIABLE_ASSM_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_REQ_QTY");
			objVARIABLE_ASSM_REQ_QTY.COLSPAN = 1;
			objVARIABLE_ASSM_REQ_QTY.ROWSPAN = 1;
			objVARIABLE_ASSM_REQ_QTY.Index = 106000;
			objVARIABLE_ASSM_REQ_QTY.NEW_LINE = false;
			objVARIABLE_ASSM_REQ_QTY.NEW_CELL = true;
			objVARIABLE_ASSM_REQ_QTY.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ASSM_REQ_QTY);
			objVARIABLE_ASSM_REQ_DATE.Name = "Txt_VARIABLE_ASSM_REQ_DATE";
			objVARIABLE_ASSM_REQ_DATE.OnBlurEvents = "";
			objVARIABLE_ASSM_REQ_DATE.Length = 10;
			objVARIABLE_ASSM_REQ_DATE.Height = 0;
			objVARIABLE_ASSM_REQ_DATE.Decimal_Point = 0;
			objVARIABLE_ASSM_REQ_DATE.STATUS_CODE = "";
			objVARIABLE_ASSM_REQ_DATE.Compulsory = false;
			objVARIABLE_ASSM_REQ_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_REQ_DATE");
			objVARIABLE_ASSM_REQ_DATE.COLSPAN = 1;
			objVARIABLE_ASSM_REQ_DATE.ROWSPAN = 1;
			objVARIABLE_ASSM_REQ_DATE.Index = 107000;
			objVARIABLE_ASSM_REQ_DATE.NEW_LINE = false;
			objVARIABLE_ASSM_REQ_DATE.NEW_CELL = true;
			objVARIABLE_ASSM_REQ_DATE.LINE_REVEAL = false;
			// The date column title is looked up without UID_CODE, unlike the field captions.
			objVARIABLE_ASSM_REQ_DATE.Title = _Captions.Caption("lbl_Date_Column_Title");
			oXForm.AddObject(objVARIABLE_ASSM_REQ_DATE);
			objVARIABLE_ASSM_NO.Name = "Txt_VARIABLE_ASSM_NO";
			objVARIABLE_ASSM_NO.OnBlurEvents = "";
			objVARIABLE_ASSM_NO.Length = 18;
			objVARIABLE_ASSM_NO.Height = 0;
			objVARIABLE_ASSM_NO.Decimal_Point = 0;
			objVARIABLE_ASSM_NO.STATUS_CODE = "";
			objVARIABLE_ASSM_NO.Compulsory = false;
			objVARIABLE_ASSM_NO.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_NO");
			objVARIABLE_ASSM_NO.COLSPAN = 1;
			objVARIABLE_ASSM_NO.ROWSPAN = 1;
			objVARIABLE_ASSM_NO.Index = 108000;
			objVARIABLE_ASSM_NO.NEW_LINE = true;
			objVARIABLE_ASSM_NO.NEW_CELL = true;
			objVARIABLE_ASSM_NO.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ASSM_NO);
			objVARIABLE_ASSM_NO.Browser = objVARIABLE_ASSM_NOBrw;
			// The ASSM_NO browser uses BXD20157A and, like the ITEM_NO browser, marks
			// PARTBLM.ITEM_NO as its active field.
			objVARIABLE_ASSM_NOBrw.UGET_CODE = "BXD20157A";
			objVARIABLE_ASSM_NOBrw.Data_Viewer = "";
			objVARIABLE_ASSM_NOBrw.ACTIVE_FIELD = "PARTBLM.ITEM_NO";
			// JavaScript Event ==================================
			objVARIABLE_ASSM_NO.OnBlurEvents= "RefreshData('BXD20157A','XREF','Txt_VARIABLE_ASSM_NO');";
			objVARIABLE_ASSM_NO.OnBlurEvents= "RefreshData('BXD20157A','VIEW','Txt_VARIABLE_ASSM_NO');";
			objVARIABLE_ASSM_NO.UGET_CODE = "BXD20157A";
			objVARIABLE_ASSM_NAME01.Name = "Txt_VARIABLE_ASSM_NAME01";
			objVARIABLE_ASSM_NAME01.OnBlurEvents = "";
			objVARIABLE_ASSM_NAME01.Length = 40;
			objVARIABLE_ASSM_NAME01.Height = 0;
			objVARIABLE_ASSM_NAME01.Decimal_Point = 0;
			objVARIABLE_ASSM_NAME01.STATUS_CODE = "";
			objVARIABLE_ASSM_NAME01.Compulsory = false;
			objVARIABLE_ASSM_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_NAME01");
			// Each NAME field spans four columns and stays on the line of the code before it.
			objVARIABLE_ASSM_NAME01.COLSPAN = 4;
			objVARIABLE_ASSM_NAME01.ROWSPAN = 1;
			objVARIABLE_ASSM_NAME01.Index = 109000;
			objVARIABLE_ASSM_NAME01.NEW_LINE = false;
			objVARIABLE_ASSM_NAME01.NEW_CELL = true;
			objVARIABLE_ASSM_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ASSM_NAME01);
			objVARIABLE_ASSM_UOM.Name = "Txt_VARIABLE_ASSM_UOM";
			objVARIABLE_ASSM_UOM.OnBlurEvents = "";
			objVARIABLE_ASSM_UOM.Length = 6;
			objVARIABLE_ASSM_UOM.Height = 0;
			objVARIABLE_ASSM_UOM.Decimal_Point = 0;
			objVARIABLE_ASSM_UOM.STATUS_CODE = "";
			objVARIABLE_ASSM_UOM.Compulsory = false;
			objVARIABLE_ASSM_UOM.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_UOM");
			objVARIABLE_ASSM_UOM.COLSPAN = 1;
			objVARIABLE_ASSM_UOM.ROWSPAN = 1;
			objVARIABLE_ASSM_UOM.Index = 110000;
			objVARIABLE_ASSM_UOM.NEW_LINE = true;
			objVARIABLE_ASSM_UOM.NEW_CELL = true;
			objVARIABLE_ASSM_UOM.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ASSM_UOM);
			objVARIABLE_ASSM_NAME02.Name = "Txt_VARIABLE_ASSM_NAME02";
			objVARIABLE_ASSM_NAME02.OnBlurEvents = "";
			objVARIABLE_ASSM_NAME02.Length = 40;
			objVARIABLE_ASSM_NAME02.Height = 0;
			objVARIABLE_ASSM_NAME02.Decimal_Point = 0;
			objVARIABLE_ASSM_NAME02.STATUS_CODE = "";
			objVARIABLE_ASSM_NAME02.Compulsory = false;
			objVARIABLE_ASSM_NAME02.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_NAME02");
			objVARIABLE_ASSM_NAME02.COLSPAN = 4;
			objVARIABLE_ASSM_NAME02.ROWSPAN = 1;
			objVARIABLE_ASSM_NAME02.Index = 111000;
			objVARIABLE_ASSM_NAME02.NEW_LINE = false;
			objVARIABLE_ASSM_NAME02.NEW_CELL = true;
			objVARIABLE_ASSM_NAME02.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ASSM_NAME02);
			objMRVDTLM_ITEM_NO.Name = "Txt_MRVDTLM_ITEM_NO";
			objMRVDTLM_ITEM_NO.OnBlurEvents = "";
			objMRVDTLM_ITEM_NO.Length = 18;
			objMRVDTLM_ITEM_NO.Height = 0;
			objMRVDTLM_ITEM_NO.Decimal_Point = 0;
			// ITEM_NO, the required quantity, the required date and the reason code are compulsory
			// and carry the status list ADDNEW,UPDATE. The remarks field carries the same list but
			// is optional.
			objMRVDTLM_ITEM_NO.STATUS_CODE = "ADDNEW,UPDATE";
			objMRVDTLM_ITEM_NO.Compulsory = true;
			objMRVDTLM_ITEM_NO.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NO");
			objMRVDTLM_ITEM_NO.COLSPAN = 1;
			objMRVDTLM_ITEM_NO.ROWSPAN = 1;
			objMRVDTLM_ITEM_NO.Index = 112000;
			objMRVDTLM_ITEM_NO.NEW_LINE = true;
			objMRVDTLM_ITEM_NO.NEW_CELL = true;
			// Of the fixed controls, only ITEM_NO sets LINE_REVEAL to true.
			objMRVDTLM_ITEM_NO.LINE_REVEAL = true;
			oXForm.AddObject(objMRVDTLM_ITEM_NO);
			objMRVDTLM_ITEM_NO.Browser = objMRVDTLM_ITEM_NOBrw;
			objMRVDTLM_ITEM_NOBrw.UGET_CODE = "ITEM_NO";
			objMRVDTLM_ITEM_NOBrw.Data_Viewer = "";
			objMRVDTLM_ITEM_NOBrw.ACTIVE_FIELD = "PARTBLM.ITEM_NO";
			// JavaScript Event ==================================
			objMRVDTLM_ITEM_NO.OnBlurEvents= "RefreshData('ITEM_NO','XREF','Txt_MRVDTLM_ITEM_NO');";
			// The blur refresh left on ITEM_NO uses BXD20134A, while its browser and UGET_CODE use
			// ITEM_NO.
			objMRVDTLM_ITEM_NO.OnBlurEvents= "RefreshData('BXD20134A','VIEW','Txt_MRVDTLM_ITEM_NO');";
			objMRVDTLM_ITEM_NO.UGET_CODE = "ITEM_NO";
			objVARIABLE_ITEM_NAME01.Name = "Txt_VARIABLE_ITEM_NAME01";
			objVARIABLE_ITEM_NAME01.OnBlurEvents = "";
			objVARIABLE_ITEM_NAME01.Length = 40;
			objVARIABLE_ITEM_NAME01.Height = 0;
			objVARIABLE_ITEM_NAME01.Decimal_Point = 0;
			objVARIABLE_ITEM_NAME01.STATUS_CODE = "";
			objVARIABLE_ITEM_NAME01.Compulsory = false;
			objVARIABLE_ITEM_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME01");
			objVARIABLE_ITEM_NAME01.COLSPAN = 4;
			objVARIABLE_ITEM_NAME01.ROWSPAN = 1;
			objVARIABLE_ITEM_NAME01.Index = 113000;
			objVARIABLE_ITEM_NAME01.NEW_LINE = false;
			objVARIABLE_ITEM_NAME01.NEW_CELL = true;
			objVARIABLE_ITEM_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ITEM_NAME01);
			objVARIABLE_UOM_CODE.Name = "Txt_VARIABLE_UOM_CODE";
			objVARIABLE_UOM_CODE.OnBlurEvents = "";
			objVARIABLE_UOM_CODE.Length = 6;
			objVARIABLE_UOM_CODE.Height = 0;
			objVARIABLE_UOM_CODE.Decimal_Point = 0;
			objVARIABLE_UOM_CODE.STATUS_CODE = "";
			objVARIABLE_UOM_CODE.Compulsory = false;
			objVARIABLE_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOM_CODE");
			objVARIABLE_UOM_CODE.COLSPAN = 1;
			objVARIABLE_UOM_CODE.ROWSPAN = 1;
			objVARIABLE_UOM_CODE.Index = 114000;
			objVARIABLE_UOM_CODE.NEW_LINE = true;
			objVARIABLE_UOM_CODE.NEW_CELL = true;
			objVARIABLE_UOM_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_UOM_CODE);
			objVARIABLE_ITEM_NAME02.Name = "Txt_VARIABLE_ITEM_NAME02";
			objVARIABLE_ITEM_NAME02.OnBlurEvents = "";
			objVARIABLE_ITEM_NAME02.Length = 40;
			objVARIABLE_ITEM_NAME02.Height = 0;
			objVARIABLE_ITEM_NAME02.Decimal_Point = 0;
			objVARIABLE_ITEM_NAME02.STATUS_CODE = "";
			objVARIABLE_ITEM_NAME02.Compulsory = false;
			objVARIABLE_ITEM_NAME02.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME02");
			objVARIABLE_ITEM_NAME02.COLSPAN = 4;
			objVARIABLE_ITEM_NAME02.ROWSPAN = 1;
			objVARIABLE_ITEM_NAME02.Index = 115000;
			objVARIABLE_ITEM_NAME02.NEW_LINE = false;
			objVARIABLE_ITEM_NAME02.NEW_CELL = true;
			objVARIABLE_ITEM_NAME02.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_ITEM_NAME02);
			objMRVDTLM_MR_REQ_QTY.Name = "Txt_MRVDTLM_MR_REQ_QTY";
			objMRVDTLM_MR_REQ_QTY.OnBlurEvents = "";
			objMRVDTLM_MR_REQ_QTY.Length = 18;
			objMRVDTLM_MR_REQ_QTY.Height = 0;
			// Length 18 with two decimals, on its own line.
			objMRVDTLM_MR_REQ_QTY.Decimal_Point = 2;
			objMRVDTLM_MR_REQ_QTY.STATUS_CODE = "ADDNEW,UPDATE";
			objMRVDTLM_MR_REQ_QTY.Compulsory = true;
			objMRVDTLM_MR_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_MR_REQ_QTY");
			objMRVDTLM_MR_REQ_QTY.COLSPAN = 1;
			objMRVDTLM_MR_REQ_QTY.ROWSPAN = 1;
			objMRVDTLM_MR_REQ_QTY.Index = 116000;
			objMRVDTLM_MR_REQ_QTY.NEW_LINE = true;
			objMRVDTLM_MR_REQ_QTY.NEW_CELL = true;
			objMRVDTLM_MR_REQ_QTY.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_MR_REQ_QTY);
			objMRVDTLM_MR_REQ_DATE.Name = "Txt_MRVDTLM_MR_REQ_DATE";
			objMRVDTLM_MR_REQ_DATE.OnBlurEvents = "";
			// Length is 0 here, whereas ASSM_REQ_DATE uses 10.
			objMRVDTLM_MR_REQ_DATE.Length = 0;
			objMRVDTLM_MR_REQ_DATE.Height = 0;
			objMRVDTLM_MR_REQ_DATE.Decimal_Point = 0;
			objMRVDTLM_MR_REQ_DATE.STATUS_CODE = "ADDNEW,UPDATE";
			objMRVDTLM_MR_REQ_DATE.Compulsory = true;
			objMRVDTLM_MR_REQ_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_MR_REQ_DATE");
			objMRVDTLM_MR_REQ_DATE.COLSPAN = 1;
			objMRVDTLM_MR_REQ_DATE.ROWSPAN = 1;
			objMRVDTLM_MR_REQ_DATE.Index = 117000;
			objMRVDTLM_MR_REQ_DATE.NEW_LINE = false;
			objMRVDTLM_MR_REQ_DATE.NEW_CELL = true;
			objMRVDTLM_MR_REQ_DATE.LINE_REVEAL = false;
			objMRVDTLM_MR_REQ_DATE.Title = _Captions.Caption("lbl_Date_Column_Title");
			oXForm.AddObject(objMRVDTLM_MR_REQ_DATE);
			objMRVDTLM_REASN_CODE.Name = "Txt_MRVDTLM_REASN_CODE";
			objMRVDTLM_REASN_CODE.OnBlurEvents = "";
			objMRVDTLM_REASN_CODE.Length = 8;
			objMRVDTLM_REASN_CODE.Height = 0;
			objMRVDTLM_REASN_CODE.Decimal_Point = 0;
			objMRVDTLM_REASN_CODE.STATUS_CODE = "ADDNEW,UPDATE";
			objMRVDTLM_REASN_CODE.Compulsory = true;
			objMRVDTLM_REASN_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_REASN_CODE");
			objMRVDTLM_REASN_CODE.COLSPAN = 1;
			objMRVDTLM_REASN_CODE.ROWSPAN = 1;
			objMRVDTLM_REASN_CODE.Index = 118000;
			objMRVDTLM_REASN_CODE.NEW_LINE = true;
			objMRVDTLM_REASN_CODE.NEW_CELL = true;
			objMRVDTLM_REASN_CODE.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_REASN_CODE);
			objMRVDTLM_REASN_CODE.Browser = objMRVDTLM_REASN_CODEBrw;
			objMRVDTLM_REASN_CODEBrw.UGET_CODE = "REASN_CODE";
			objMRVDTLM_REASN_CODEBrw.Data_Viewer = "";
			objMRVDTLM_REASN_CODEBrw.ACTIVE_FIELD = "REASNTM.REASN_CODE";
			// JavaScript Event ==================================
			objMRVDTLM_REASN_CODE.OnBlurEvents= "RefreshData('REASN_CODE','XREF','Txt_MRVDTLM_REASN_CODE');";
			// The blur refresh left on REASN_CODE uses BXD20154A, while its browser and UGET_CODE
			// use REASN_CODE; the reason name follows on the same line.
			objMRVDTLM_REASN_CODE.OnBlurEvents= "RefreshData('BXD20154A','VIEW','Txt_MRVDTLM_REASN_CODE');";
			objMRVDTLM_REASN_CODE.UGET_CODE = "REASN_CODE";
			objVARIABLE_REASN_NAME01.Name = "Txt_VARIABLE_REASN_NAME01";
			objVARIABLE_REASN_NAME01.OnBlurEvents = "";
			objVARIABLE_REASN_NAME01.Length = 40;
			objVARIABLE_REASN_NAME01.Height = 0;
			objVARIABLE_REASN_NAME01.Decimal_Point = 0;
			objVARIABLE_REASN_NAME01.STATUS_CODE = "";
			objVARIABLE_REASN_NAME01.Compulsory = false;
			objVARIABLE_REASN_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_REASN_NAME01");
			objVARIABLE_REASN_NAME01.COLSPAN = 4;
			objVARIABLE_REASN_NAME01.ROWSPAN = 1;
			objVARIABLE_REASN_NAME01.Index = 119000;
			objVARIABLE_REASN_NAME01.NEW_LINE = false;
			objVARIABLE_REASN_NAME01.NEW_CELL = true;
			objVARIABLE_REASN_NAME01.LINE_REVEAL = false;
			oXForm.AddObject(objVARIABLE_REASN_NAME01);
			objMRVDTLM_MR_DT_RMKS.Name = "Txt_MRVDTLM_MR_DT_RMKS";
			objMRVDTLM_MR_DT_RMKS.OnBlurEvents = "";
			// A memo box of length 80 spanning four columns, starting its own line.
			objMRVDTLM_MR_DT_RMKS.Length = 80;
			objMRVDTLM_MR_DT_RMKS.Height = 0;
			objMRVDTLM_MR_DT_RMKS.Decimal_Point = 0;
			objMRVDTLM_MR_DT_RMKS.STATUS_CODE = "ADDNEW,UPDATE";
			objMRVDTLM_MR_DT_RMKS.Compulsory = false;
			objMRVDTLM_MR_DT_RMKS.Caption = _Captions.Caption(UID_CODE, "lbl_MR_DT_RMKS");
			objMRVDTLM_MR_DT_RMKS.COLSPAN = 4;
			objMRVDTLM_MR_DT_RMKS.ROWSPAN = 1;
			objMRVDTLM_MR_DT_RMKS.Index = 120000;
			objMRVDTLM_MR_DT_RMKS.NEW_LINE = true;
			objMRVDTLM_MR_DT_RMKS.NEW_CELL = true;
			objMRVDTLM_MR_DT_RMKS.LINE_REVEAL = false;
			oXForm.AddObject(objMRVDTLM_MR_DT_RMKS);
			//-----------------------------------------------------------------
			//建立自定義欄位
			//-----------------------------------------------------------------
			objCDF.Process();
			// Each row from objCDF becomes one control named Txt_CDF_ plus its CDF_CODE, added
			// both to _ZZCDFElect and to the form; when there are no rows, nothing is added.
			foreach(VContexts Vrow in objCDF.ZZCDFS)
			{
				AComponent objComponent;
				// The type code picks the control: D gives a date box, L a check box, N a float
				// box, and any other code, including empty or lower-case, a text box. For example,
				// a row with CDF_TP_CODE N, CDF_CODE QC and DECIMAL_POINT 3 yields a WebFloatBox
				// named Txt_CDF_QC with 3 decimals.
				if (Vrow.getValue("CDF_TP_CODE")=="D")
				{
					objComponent = new WebDateBox();
				}
				else if (Vrow.getValue("CDF_TP_CODE")=="L") 
				{
					objComponent = new WebCheckBox();
				}
				else if (Vrow.getValue("CDF_TP_CODE")=="N") 
				{
					objComponent = new WebFloatBox();
				}
				else
				{
					objComponent = new WebTextBox();
				}
				objComponent.Name = "Txt_CDF_" + Vrow.getValue("CDF_CODE");
				objComponent.Length = Vrow.getInteger("CDF_LENGTH");
				// User-defined fields use Height 1, whereas the fixed fields use 0.
				objComponent.Height = 1;
				objComponent.Decimal_Point = Vrow.getInteger("DECIMAL_POINT"); 
				objComponent.STATUS_CODE = Vrow.getValue("STATUS_CODE");
				// Compulsory is the inverse of the row's nullability, so a column with
				// COLUMN_NULLABLE false must be filled.
				objComponent.Compulsory = !Vrow.getBoolean("COLUMN_NULLABLE"); 
				// A non-empty LABEL_ID is resolved through the caption table; otherwise the row's
				// CDF_NAME01 is shown as it is.
				if (Vrow.getValue("LABEL_ID") != "") objComponent.Caption = _Captions.Caption(UID_CODE,Vrow.getValue("LABEL_ID"));
				else objComponent.Caption = Vrow.getValue("CDF_NAME01"); 
				objComponent.COLSPAN = 1;
				objComponent.ROWSPAN = 1;
				// The row's ORDINAL becomes the Index, placing the field among the fixed controls'
				// 102000-120000 values.
				objComponent.Index = Vrow.getInteger("ORDINAL"); 
				objComponent.NEW_LINE = true;
			    objComponent.NEW_CELL = true;
			    objComponent.LINE_REVEAL = false;
			    _ZZCDFElect.Add(objComponent);
				oXForm.AddObject(objComponent);
			}

			// The security codes, right, stage and audit captions go on the form through
			// AuthObject only when the logon has the SECURITY_CODE right here; otherwise they
			// exist but are not added. NEW_LINE is set true on codes 1, 3 and 5 and left at its
			// default on 2, 4 and 6.
			if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
			{
				objMRVDTLM_USECURITY_CODE1.NEW_LINE						= true;
				objMRVDTLM_USECURITY_CODE1.Name = "Txt_MRVDTLM_USECURITY_CODE1";
				objMRVDTLM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
				oXForm.AuthObject(objMRVDTLM_USECURITY_CODE1);
				objMRVDTLM_USECURITY_CODE2.Name = "Txt_MRVDTLM_USECURITY_CODE2";
				objMRVDTLM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
				oXForm.AuthObject(objMRVDTLM_USECURITY_CODE2);
				objMRVDTLM_USECURITY_CODE3.NEW_LINE						= true;
				objMRVDTLM_USECURITY_CODE3.Name = "Txt_MRVDTLM_USECURITY_CODE3";
				objMRVDTLM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
				oXForm.AuthObject(objMRVDTLM_USECURITY_CODE3);
				objMRVDTLM_USECURITY_CODE4.Name = "Txt_MRVDTLM_USECURITY_CODE4";
				objMRVDTLM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
				oXForm.AuthObject(objMRVDTLM_USECURITY_CODE4);
				objMRVDTLM_USECURITY_CODE5.NEW_LINE						= true;
				objMRVDTLM_USECURITY_CODE5.Name = "Txt_MRVDTLM_USECURITY_CODE5";
				objMRVDTLM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
				oXForm.AuthObject(objMRVDTLM_USECURITY_CODE5);
				objMRVDTLM_USECURITY_CODE6.Name = "Txt_MRVDTLM_USECURITY_CODE6";
				objMRVDTLM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
				oXForm.AuthObject(objMRVDTLM_USECURITY_CODE6);
				objMRVDTLM_USECURITY_RIGHT.NEW_LINE						= true;
				objMRVDTLM_USECURITY_RIGHT.Name = "Txt_MRVDTLM_USECURITY_RIGHT";
				objMRVDTLM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
				oXForm.AuthObject(objMRVDTLM_USECURITY_RIGHT);
				// The stage caption stays on the right's line; Render sets its text to the current
				// view stage.
				objMRVDTLM_USTAGE_CODE.NEW_LINE							= false;
				objMRVDTLM_USTAGE_CODE.Name = "Txt_MRVDTLM_USTAGE_CODE";
				objMRVDTLM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
				oXForm.AuthObject(objMRVDTLM_USTAGE_CODE);
				objMRVDTLM_UZADD_DATE.NEW_LINE							= true;
				objMRVDTLM_UZADD_DATE.Name = "Txt_MRVDTLM_UZADD_DATE";
				objMRVDTLM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
				oXForm.AuthObject(objMRVDTLM_UZADD_DATE);
				objMRVDTLM_UZADD_USER.Name = "Txt_MRVDTLM_UZADD_USER";
				objMRVDTLM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");
				oXForm.AuthObject(objMRVDTLM_UZADD_USER);
				objMRVDTLM_UZCHG_DATE.NEW_LINE							= true;
				objMRVDTLM_UZCHG_DATE.Name = "Txt_MRVDTLM_UZCHG_DATE";
				objMRVDTLM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
				oXForm.AuthObject(objMRVDTLM_UZCHG_DATE);
				objMRVDTLM_UZCHG_USER.Name = "Txt_MRVDTLM_UZCHG_USER";
				objMRVDTLM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
				oXForm.AuthObject(objMRVDTLM_UZCHG_USER);
			}

			// The UXDIR box is hidden and added with AddObject whatever the access right.
			objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
			objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
			objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
			objDATA_VFS_UXDIR_CODE.Index = 102002;
			objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
			// The screen-id caption shows the fixed text UID08029B and is added through AuthObject
			// outside the access check.
			objMRVDTLM_XUID_CODE.NEW_LINE							= true;
			objMRVDTLM_XUID_CODE.Name = "Txt_MRVDTLM_XUID_CODE";
			objMRVDTLM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			objMRVDTLM_XUID_CODE.Text = "UID08029B";
			oXForm.AuthObject(objMRVDTLM_XUID_CODE);
			_Captions.Caption(UID_CODE, "lbl_XUID_CODE");
			// Dependencies are processed and attached to the form before the form is handed to the
			// window.
			objDepend.Process();
			oXForm.AddXDepend(objDepend.Depends);
			// The form is added to the window only after all of its controls are in place.
			oWindow.AddWebForm(oXForm);
			// The grid panel runs query QID08029B for this screen, starting in VIEW status.
			_WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
			_WebCellsPanel.Name = "Wxf";
			_WebCellsPanel.UID_CODE = UID_CODE;
			_WebCellsPanel.USQL_CODE = "QID08029B";
			_WebCellsPanel.STATUS_CODE = "VIEW";
			_WebCellsPanel.IsRender = true;
			_WebCellsPanel.DbName = DbName;
			// The grid shows 15 rows per page.
			_WebCellsPanel.PageSize = 15;
			_WebCellsPanel.OnInit(objHttpContext);
			// WxfLook_Up is set after the panel's own OnInit, which therefore ran without it.
			_WebCellsPanel.WxfLook_Up = true;
			// The panel is registered with the window only if its query code is still non-empty
			// after its OnInit.
			if (_WebCellsPanel.USQL_CODE != "")
			{
				oWindow.AddWxfPanel(_WebCellsPanel);
			}
			oWindow.DbName = DbName;
			// The window's OnInit runs last, once the panels, lookup, form and grid are
			// registered.
			oWindow.OnInit(objHttpContext);
		}

		/// <summary>
		/// Adds the toolbars, syncs the view codes, filters and processes the grid, then writes the
		/// window's HTML. It relies on oWindow, _WebCellsPanel and Trans from OnInit, and reads
		/// DATA_STATUS_CODE and PK_DATA from the entity, so the entity must be set or loaded first.
		/// </summary>
		public void Render(HtmlTextWriter objTextWriter)
		{
			// The grid's view status and the current stage are stored under panel UID08029B.
			objWebPanels.setValue("UID08029B", "view_status", _WebCellsPanel.VIEW_STATUS);
			objWebPanels["UID08029B", "stage"] = ZZVIEW_STAGEU_CODE;
			// dbTool builds the BASIC button set for the entity's status; its buttons are kept in
			// objWebBTNS and added to the window last.
			dbToolbar dbTool			= new dbToolbar();
			dbTool.BTNS_CODE			= "BASIC;";
			dbTool.UID_CODE 			= UID_CODE;
			dbTool.Trans    			= Trans;
			dbTool.DATA_STATUS_CODE		= _UID08029BEntity.DATA_STATUS_CODE;
			dbTool.Process();
			objWebBTNS                  = dbTool.XWebBTNS;
			ZZBTNS objBTNS				= new ZZBTNS();
			// The function and print button sets are processed here, and each one that is defined
			// is added to the window ahead of the basic toolbar from dbTool.
			objBTNS.BTNS_CODE			= "UID08029B_FUNS;" + "Basic_VFS";

			
			// The FUNS request names two sets joined by a semicolon, UID08029B_FUNS and Basic_VFS.
			objBTNS.UID_CODE 			= UID_CODE;
			objBTNS.BTN_CLASS_CODE 		= "FUNS";
			objBTNS.Trans    			= Trans;
			objBTNS.DATA_STATUS_CODE	= _UID08029BEntity.DATA_STATUS_CODE;
			objBTNS.Process();
			// A null BTNS result is skipped rather than passed to AddToolBar.
			if (objBTNS.BTNS != null)
			{
				oWindow.AddToolBar(objBTNS.BTNS);
			}
			// A fresh ZZBTNS instance is used for the print set, which alone also receives the
			// view stage.
			objBTNS						= new ZZBTNS();
			objBTNS.BTNS_CODE			= "ADVANCE;" + "UID08029B";
			objBTNS.UID_CODE 			= UID_CODE;
			objBTNS.BTN_CLASS_CODE 		= "PRINT";
			objBTNS.VIEW_STAGEU_CODE 	= ZZVIEW_STAGEU_CODE;
			objBTNS.Trans    			= Trans;
			objBTNS.DATA_STATUS_CODE	= _UID08029BEntity.DATA_STATUS_CODE;
			objBTNS.Process();
			if (objBTNS.BTNS != null)
			{
				oWindow.AddToolBar(objBTNS.BTNS);
			}
			// The basic buttons are added after the FUNS and PRINT sets.
			oWindow.AddToolBar(objWebBTNS);
			//------------------------------------------------------------
			objMRVDTLM_USTAGE_CODE.Text				= ZZVIEW_STAGEU_CODE;
			// The view codes are written back under the keys OnInit reads them from; the window
			// receives this same store below. The stage caption is set to the same stage just
			// above.
			_STATUS_DATA["ZZVIEW_STATUS_CODE"] 		= ZZVIEW_STATUS_CODE;
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"] 		= ZZVIEW_STAGEU_CODE;
			oWindow.VIEW_STATUS_CODE 				= ZZVIEW_STATUS_CODE;
			oWindow.VIEW_STAGEU_CODE 				= ZZVIEW_STAGEU_CODE;
			// The grid gets Trans again, the view codes, the event arguments and, as its pointer,
			// the entity's PK_DATA.
			_WebCellsPanel.Trans 					= Trans;
			_WebCellsPanel.VIEW_STATUS_CODE 	    = ZZVIEW_STATUS_CODE;
			_WebCellsPanel.VIEW_STAGEU_CODE 		= ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.ZZEventArgs 				= ZZEventArgs;
			_WebCellsPanel.Pointer_Value 			= _UID08029BEntity.PK_DATA;
			if (_WebCellsPanel.USQL_CODE != "" )
			{
				// Inside this branch the grid is limited to MRVDTLM rows whose MR_NO equals the
				// XMR_NO stored under panel UID08029A; getValue writes its own copy under
				// UID08029B.
				_WebCellsPanel.AddSimpleWhereClause("MRVDTLM","MR_NO", objWebPanels["UID08029A","XMR_NO"]);
			    // The extra lookup filter is added only when both an option and a search text are
			    // present.
			    if (_WebOption.Text != "" && _WebLookup.Text != "")
			    {
					// Builds the any-column list with a leading semicolon:
					// ;MRVDTLM.MR_NO;MRVDTLM.MR_DT;MRVDTLM.WO_NO;MRVDTLM.ITEM_NO;MRVDTLM.REASN_CODE;MRVDTLM.MR_DT_RMKS.
					string option = "";
					option   = option + ";MRVDTLM.MR_NO";
					option   = option + ";MRVDTLM.MR_DT";
					option   = option + ";MRVDTLM.WO_NO";
					option   = option + ";MRVDTLM.ITEM_NO";
					option   = option + ";MRVDTLM.REASN_CODE";
					option   = option + ";MRVDTLM.MR_DT_RMKS";
					ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);
					// An option text containing a semicolon is already a column list and is passed
					// as given. The bare key ZZLOOKUP_ANY_COLUMN is replaced by the six-column
					// list. Anything else is a single column: for example, option MRVDTLM.WO_NO
					// with text W01 becomes AddXWhereClause with an empty key, MRVDTLM.WO_NO and
					// W01.
					if (_WebOption.Text.IndexOf(";")>=0)
					{
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
					}
					else if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN")
					{
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", option, _WebLookup.Text);
					}
					else
					{
						_WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
					}
				}
			}
			// The grid is processed only after all of its where clauses are added.
			_WebCellsPanel.Process();
			// Before rendering, the window gets the status store, the screen id, an empty
			// template, Trans and the exceptions list.
			oWindow.WindowsStatus = _STATUS_DATA;
			oWindow.UID_CODE 	  = "UID08029B";
			oWindow.Template 	  = "";
			oWindow.Trans 	      = Trans;
			oWindow.Exceptions	  = Exceptions;
			oWindow.Render(objTextWriter);
		}

		/// <summary>
		/// Setting the entity replaces the instance that setValue fills and that getValue and
		/// Render read; the old instance is not copied.
		/// </summary>
		public UID08029BE Entity
		{
			get { return _UID08029BEntity; }
			set { _UID08029BEntity = value; }
		}
		/// <summary>
		/// Reads and writes the lookup control's text, which Render uses as the search value.
		/// </summary>
		public String ZZLookup
		{
			get { return _WebLookup.Text; }
			set { _WebLookup.Text = value; }
		}
		/// <summary>
		/// Reads and writes the option control's text: a single column, the any-column key, or a
		/// semicolon list, as handled in Render.
		/// </summary>
		public String ZZWebOption
		{
			get { return _WebOption.Text; }
			set { _WebOption.Text = value; }
		}
		/// <summary>
		/// Read-only access to the grid panel configured in OnInit.
		/// </summary>
		public WebCellsPanel ZZWxfPanel
		{
			get { return _WebCellsPanel; }
		}
		/// <summary>
		/// OnInit overwrites this with dbTab's panels, so a value set before OnInit does not
		/// survive it.
		/// </summary>
		public WebPanels ZZPanels
		{
			get { return objWebPanels; }
			set { objWebPanels = value; }
		}
		/// <summary>
		/// OnInit assigns ZZGeneral.DbName() here, overriding any earlier value.
		/// </summary>
		public String DbName
		{
			get { return _DbName;}
			set { _DbName = value;}
		}
		/// <summary>
		/// Read from the status store in OnInit; it selects the live-management block and is also
		/// given to the converter and the window.
		/// </summary>
		public String ZZLiveBlock
		{
			get { return _ZZLiveBlock;}
			set { _ZZLiveBlock = value;}
		}
		/// <summary>
		/// Taken from the live block in OnInit and used for the SECURITY_CODE access check.
		/// </summary>
		public String ZZLOGON_ID
		{
			get { return _ZZLOGON_ID;}
			set { _ZZLOGON_ID = value;}
		}
		/// <summary>
		/// The event options, status, stage and arguments are copied from the status store in
		/// OnInit; of these, only ZZEventArgs is passed on, to the grid in Render.
		/// </summary>
		public String ZZEventOpts
		{
			get { return _ZZEventOpts; }
			set { _ZZEventOpts = value; }
		}
		/// <summary>
		/// The view status and stage are read in OnInit and written back to the store, window and
		/// grid in Render.
		/// </summary>
		public String ZZVIEW_STATUS_CODE
		{
			get { return _ZZVIEW_STATUS_CODE;}
			set { _ZZVIEW_STATUS_CODE = value;}
		}
		public String ZZVIEW_STAGEU_CODE
		{
			get { return _ZZVIEW_STAGEU_CODE;}
			set { _ZZVIEW_STAGEU_CODE = value;}
		}
		public String ZZEventStatus
		{
			get { return _ZZEventStatus; }
			set { _ZZEventStatus = value; }
		}
		public String ZZEventStage
		{
			get { return _ZZEventStage; }
			set { _ZZEventStage = value; }
		}
		public String ZZEventArgs
		{
			get { return _ZZEventArgs; }
			set { _ZZEventArgs = value; }
		}
		/// <summary>
		/// Taken from the status store, falling back to the live block when it is empty; the window
		/// receives it in OnInit.
		/// </summary>
		public String  LOGON_LANG
		{
			get { return _LOGON_LANG; }
			set { _LOGON_LANG = value; }
		}
		public String  ATVT_CODE
		{
			get { return _ATVT_CODE; }
			set { _ATVT_CODE = value; }
		}
		/// <summary>
		/// Defaults to NONE; the toolbars take their status from the entity, not from this
		/// property.
		/// </summary>
		public String  DATA_STATUS_CODE
		{
			get { return _DATA_STATUS_CODE; }
			set { _DATA_STATUS_CODE = value; }
		}
	}
}
