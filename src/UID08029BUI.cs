/*
 * Handles the events of one web panel: it sends each request's retrieve, default, add, update,
 * delete and user-defined actions to the model object, and moves entities between the model and
 * the view object that holds page state. OnInit takes the database name, event arguments, view
 * status and logon id from the view. Process then opens a writeable stream context, shares it with
 * the model and runs the base dispatch inside rollback handling. Add, update, delete and default
 * commit and show the returned entity only when it carries no exceptions, and every handler copies
 * the entity's exceptions to the view so errors reach the page.
 */
using System;

using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Summary description for UI
	/// This Class File UID08029BUI.cs
	/// <define date="2020/09/15" mtn_id="20150915_1055" class_id="UID08029BUI" UI_name="用户界面">用户界面类</define>
	/// </summary>
	public class UID08029BUI : BaseAction
	{
		/// <summary>
		/// Tag passed to every trace call in this class.
		/// </summary>
		private const string ZFILE_NAME = "UID08029BC";
		private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// One argument object kept for the life of the instance; OnRetrieve and OnUserDef fill its
		/// fields before passing it to the model.
		/// </summary>
		private XEventArgs _XEventArgs = new XEventArgs();

		private UID08029BM _UID08029BM = new UID08029BM();

		private WebLookup objWebLookup = new WebLookup();
		private WebOption objWebOption = new WebOption();
		private WebCellsPanel oWebWxfPanel = new WebCellsPanel();

		private ZZCaptions _Captions = new ZZCaptions();
		private UID08029BV _UID08029BV = new UID08029BV();

		public UID08029BUI()
		{
		}

		#region [ ON USER EVENT ]
		/// <summary>
		/// Prepares the view's entity according to cDefined_Code, then asks the model for the
		/// record. Any other code, such as "NEXT" from OnDelete, skips the three branches and only
		/// sets the parent key before retrieving.
		/// </summary>
		public override void OnRetrieve(string cDefined_Code)
		{
			_XEventArgs.UDEF_CODE = cDefined_Code;

			UID08029BE objEntity = _UID08029BV.Entity;
			if (cDefined_Code == "LOOKUP")
			{
				String oData;
        // An empty option searches by MR_DT alone, ZZLOOKUP_ANY_COLUMN searches a fixed set of
        // columns, and any other value is passed through as the single column name.
        if (_UID08029BV.ZZWebOption != "")
        {
          if (_UID08029BV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
          {
            _XEventArgs.Data["LOOKUP_DATA"] = _UID08029BV.ZZLookup;
            _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID08029BV.ZZWebOption;
            // Storing the search text and column in the panel store lets a later ACTIVETAB restore
            // them.
            _UID08029BV.ZZPanels["UID08029B", "lookup"] = _UID08029BV.ZZLookup;
            _UID08029BV.ZZPanels["UID08029B", "column"] = _UID08029BV.ZZWebOption;
          }
          else
          {
            // The list starts with a separator, so it becomes
            // ";MRVDTLM.MR_NO;MRVDTLM.MR_DT;MRVDTLM.WO_NO;MRVDTLM.ITEM_NO;MRVDTLM.REASN_CODE;MRVDTLM.MR_DT_RMKS".
            oData = "";
            oData = oData + ";" + "MRVDTLM.MR_NO";
            oData = oData + ";" + "MRVDTLM.MR_DT";
            oData = oData + ";" + "MRVDTLM.WO_NO";
            oData = oData + ";" + "MRVDTLM.ITEM_NO";
            oData = oData + ";" + "MRVDTLM.REASN_CODE";
            oData = oData + ";" + "MRVDTLM.MR_DT_RMKS";
            _XEventArgs.Data["LOOKUP_DATA"] = _UID08029BV.ZZLookup;
            _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = oData;
            _UID08029BV.ZZPanels["UID08029B", "lookup"] = _UID08029BV.ZZLookup;
            _UID08029BV.ZZPanels["UID08029B", "column"] = "ZZLOOKUP_ANY_COLUMN";
          }
        }
        else
        {
          _XEventArgs.Data["LOOKUP_DATA"] = _UID08029BV.ZZLookup;
          _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "MR_DT";
          _UID08029BV.ZZPanels["UID08029B", "lookup"] = _UID08029BV.ZZLookup;
          // The store keeps the empty option rather than "MR_DT", so after ACTIVETAB restores it
          // the next lookup takes this default branch again.
          _UID08029BV.ZZPanels["UID08029B", "column"] = _UID08029BV.ZZWebOption;
				}
			}
			else if (cDefined_Code == "PICKUP")
			{
				// ZZEventOpts holds "key=value" pairs split on "|", with Base64 decoding. This is
				// the form that PK_DATA on the entity produces from "MR_DT=" plus the line key.
				Spliter oSpliter = new Spliter(_UID08029BV.ZZEventOpts);
				oSpliter.Separator = '|';
				oSpliter.Separatorb = '=';
				oSpliter.DecodeBase64 = true;
				oSpliter.Split();

				objEntity.MR_DT = oSpliter["MR_DT"];
			}
			else if (cDefined_Code == "ACTIVETAB")
			{
				// Restores the search text, column, stage and view status kept under the
				// "UID08029B" key of the panel store by earlier requests.
				_UID08029BV.ZZLookup = _UID08029BV.ZZPanels["UID08029B", "lookup"];
				_UID08029BV.ZZWebOption = _UID08029BV.ZZPanels["UID08029B", "column"];
				_UID08029BV.ZZEventStage = _UID08029BV.ZZPanels["UID08029B", "stage"];
				_UID08029BV.ZZWxfPanel.VIEW_STATUS = _UID08029BV.ZZPanels.getVContexts("UID08029B", "view_status");
				objEntity.MR_NO = _UID08029BV.ZZPanels["UID08029A", "XMR_NO"];
			}
			// Runs for every code, so each retrieve is limited to the XMR_NO that the "UID08029A"
			// panel left in the store.
			objEntity.MR_NO = _UID08029BV.ZZPanels["UID08029A", "XMR_NO"];
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
			UID08029BE oEntity = _UID08029BM.Retrieves(_XEventArgs, objEntity);

			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE);
			foreach (LogisticException oLogisticException in oEntity.Exceptions)
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oLogisticException.Name + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx);
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oEntity.Exceptions.Count);
			ZZTrace.Debug(ZFILE_NAME, oEntity.MR_DT);
			if (cDefined_Code == "LOOKUP")
			{
				// Only a "Verified" result replaces the view's entity; a result still at the
				// default "Unproven" status leaves the page on its previous record.
				if (oEntity.DATA_STATUS_CODE == "Verified")
				{
					_UID08029BV.Entity = oEntity;
					_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
					_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;
				}
			}
			else
			{
				if (oEntity.DATA_STATUS_CODE == "Verified")
				{
					_UID08029BV.Entity = oEntity;
					_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
					_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;
				}
			}
			// Copied even when the result was not verified, so its errors still reach the page.
			_UID08029BV.Exceptions = oEntity.Exceptions;
		}

		public override void OnDefault()
		{
			UID08029BE oEntity = _UID08029BM.Default(_UID08029BV.Entity);

			// Commit and display happen only on an empty exception list; otherwise nothing is
			// committed here and the view keeps the user's input beside the errors.
			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();

				_UID08029BV.Entity = oEntity;

				_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
				_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;
			}
			_UID08029BV.Exceptions = oEntity.Exceptions;
		}

		public override void OnUpdate()
		{
			UID08029BE oEntity = _UID08029BM.Update(_UID08029BV.Entity);
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE);
			foreach (LogisticException oLogisticException in oEntity.Exceptions)
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oLogisticException.Name + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx);
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oEntity.Exceptions.Count);
			// Same rule as OnDefault: any exception blocks both the commit and the swap of the
			// view's entity.
			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();

				_UID08029BV.Entity = oEntity;
				_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
				_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;
			}
			_UID08029BV.Exceptions = oEntity.Exceptions;
		}

		public override void OnAddNew()
		{
			UID08029BE oEntity = _UID08029BM.AddNew(_UID08029BV.Entity);
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE);
			foreach (LogisticException oLogisticException in oEntity.Exceptions)
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oLogisticException.Name + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx);
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + oEntity.Exceptions.Count);
			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();

				_UID08029BV.Entity = oEntity;
				_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
				_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;
			}
			_UID08029BV.Exceptions = oEntity.Exceptions;
		}

		public override void OnDelete()
		{
			UID08029BE oEntity = _UID08029BM.Delete(_UID08029BV.Entity);

			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();

				// After a clean delete the shown record is gone, so another record under the same
				// parent key is retrieved; the view's entity changes only if that retrieve comes
				// back Verified.
				OnRetrieve("NEXT");
				_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
				_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;
			}
			_UID08029BV.Exceptions = oEntity.Exceptions;
		}

		/// <summary>
		/// Packs the action, defined code, current view status and sender name into the shared
		/// event args so the model can tell which custom action to run. This handler does not
		/// commit.
		/// </summary>
		public override void OnUserDef(String cAction_Code, string cDefined_Code)
		{
			_XEventArgs.UDEF_CODE = cDefined_Code;
			_XEventArgs.Events = cAction_Code;
			_XEventArgs.STATUS_CODE = _UID08029BV.ZZVIEW_STATUS_CODE;

			_XEventArgs.Sender = "UID08029B";

			UID08029BE oEntity = _UID08029BM.UserDefine(_XEventArgs, _UID08029BV.Entity);

			if (oEntity.Exceptions.Count == 0)
			{
				_UID08029BV.Entity = oEntity;
				_UID08029BV.ZZVIEW_STATUS_CODE = _UID08029BV.ZZEventStatus;
				_UID08029BV.ZZVIEW_STAGEU_CODE = _UID08029BV.ZZEventStage;

				ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
			}
			_UID08029BV.Exceptions = oEntity.Exceptions;
		}

		public override void Process()
		{
			try
			{
				// Uses base.DbName, which OnInit copies from the view, so OnInit has to run before
				// Process.
				base.Trans = new StreamContext(base.DbName);
				base.Trans.Writeable = true;

				// The model works on this same context, so a handler's Commit covers the model's
				// writes.
				_UID08029BM.Trans = base.Trans;

				_UID08029BM.ZZLiveBlock = _UID08029BV.ZZLiveBlock;

				_UID08029BM.Initialize();
				// Dispatch runs inside the try, so a LogisticException from any handler is shown
				// on the page and triggers a rollback.
				base.Process();
				ZZTrace.Debug(ZFILE_NAME, "Process");
			}
			catch (LogisticException e1)
			{
				// A LogisticException is added as it is; a failed rollback is only logged, not
				// rethrown.
				_UID08029BV.Exceptions.Add(e1);
				ZZTrace.Error(ZFILE_NAME, e1);
				try
				{
					base.Trans.RollBack();
				}
				catch (Exception eE)
				{
					ZZTrace.Error(ZFILE_NAME, eE);
				}
			}
			catch (Exception e)
			{
				// Other errors are added to the view with their message and logged. Any failure
				// during rollback is ignored.
				_UID08029BV.Exceptions.Add(new LogisticException("UID08029B", e.Message, ""));
				ZZTrace.Error(ZFILE_NAME, e);
				try
				{
					base.Trans.RollBack();
				}
				catch
				{
				}
			}
			finally
			{
				// Closes the context on every path, after a commit, a rollback or neither.
				base.Trans.Close();
				ZZTrace.Debug(ZFILE_NAME, "Finally");
			}
		}

		public override void OnInit(System.Web.HttpContext objHttpContext)
		{
			// The view is set up from the request first, so the database name, event arguments,
			// status and logon id copied below are ready.
			_UID08029BV.OnInit(objHttpContext);

			base.DbName = _UID08029BV.DbName;
			base.ZZEventArgs = _UID08029BV.ZZEventArgs;
			base.ZZVIEW_STATUS_CODE = _UID08029BV.ZZVIEW_STATUS_CODE;

			_UID08029BM.ZZLOGON_ID = _UID08029BV.ZZLOGON_ID;

			_UID08029BV.setValue();
		}

		public override void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			// getValue runs before the view writes its markup, after any handler has replaced the
			// entity or the exceptions.
			_UID08029BV.getValue();
			_UID08029BV.Render(objTextWriter);
		}
		#endregion
	}
}
