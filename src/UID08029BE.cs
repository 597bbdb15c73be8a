using System;
using System.Collections.Generic;
using System.Web.UI;

using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Summary description for UID08029BE.
	/// </summary>
	public class UID08029BE : EntityObject
	{
      /// <define date="2020/09/15" mtn_id="20150915_1056" class_id="MR_NO" db="CHAR">
      /// public string MR_NO <br/>
      /// <define>物料需求单号</define>
      /// </define>
      private string _MR_NO = "";
      /// <define date="2020/09/15" mtn_id="20150915_1057" class_id="MR_DT" db="CHAR">
      /// public string MR_DT <br/>
      /// <define>物料需求单日期</define>
      /// </define>
      private string _MR_DT = "";
      /// <define date="2020/09/15" mtn_id="20150915_1058" class_id="SERIAL_NO" db="INT">
      /// public int SERIAL_NO <br/>
      /// <define>物料需求单序</define>
      /// </define>
      private int _SERIAL_NO = 0;
      /// <define date="2020/09/15" mtn_id="20150915_1059" class_id="WO_NO" db="CHAR">
      /// public string WO_NO <br/>
      /// <define>製造单号</define>
      /// </define>
      private string _WO_NO = "";
      /// <define date="2020/09/15" mtn_id="20150915_1060" class_id="ASSM_REQ_QTY" db="DEC">
      /// private decimal ASSM_REQ_QTY <br/>
      /// <define>組件需求数量</define>
      /// </define>
      private decimal _ASSM_REQ_QTY = 0;
      /// <define date="2020/09/15" mtn_id="20150915_1061" class_id="ASSM_REQ_DATE" db="DATE">
      /// private DateTime ASSM_REQ_DATE <br/>
      /// <define>組件需求需求日期</define>
      /// </define>
      private DateTime _ASSM_REQ_DATE;
      /// <define date="2020/09/15" mtn_id="20150915_1062" class_id="ASSM_NO" db="CHAR">
      /// public string ASSM_NO <br/>
      /// <define>组件编号</define>
      /// </define>
      private string _ASSM_NO = "";
      /// <define date="2020/09/15" mtn_id="20150915_1063" class_id="ASSM_NAME01" db="CHAR">
      /// public string ASSM_NAME01 <br/>
      /// <define>组件名称01</define>
      /// </define>
      private string _ASSM_NAME01 = "";
      /// <define date="2020/09/15" mtn_id="20150915_1064" class_id="ASSM_UOM" db="CHAR">
      /// public string ASSM_UOM <br/>
      /// <define>組件单位</define>
      /// </define>
      private string _ASSM_UOM = "";
      /// <define date="2020/09/15" mtn_id="20150915_1065" class_id="ASSM_NAME02" db="CHAR">
      /// public string ASSM_NAME02 <br/>
      /// <define>组件名称02</define>
      /// </define>
      private string _ASSM_NAME02 = "";
      /// <define date="2020/09/15" mtn_id="20150915_1066" class_id="ITEM_NO" db="CHAR">
      /// public string ITEM_NO <br/>
      /// <define>品項編號</define>
      /// </define>
      private string _ITEM_NO = "";
      /// <define date="2020/09/15" mtn_id="20150915_1067" class_id="ITEM_NAME01" db="CHAR">
      /// public string ITEM_NAME01 <br/>
      /// <define>品項名稱01</define>
      /// </define>
      private string _ITEM_NAME01 = "";
      /// <define date="2020/09/15" mtn_id="20150915_1068" class_id="UOM_CODE" db="CHAR">
      /// public string UOM_CODE <br/>
      /// <define>計量單位代號</define>
      /// </define>
      private string _UOM_CODE = "";
      /// <define date="2020/09/15" mtn_id="20150915_1069" class_id="ITEM_NAME02" db="CHAR">
      /// public string ITEM_NAME02 <br/>
      /// <define>品項名稱02</define>
      /// </define>
      private string _ITEM_NAME02 = "";
      /// <define date="2020/09/15" mtn_id="20150915_1070" class_id="MR_REQ_QTY" db="DEC">
      /// private decimal MR_REQ_QTY <br/>
      /// <define>物料需求数量</define>
      /// </define>
      private decimal _MR_REQ_QTY = 0;
      /// <define date="2020/09/15" mtn_id="20150915_1071" class_id="MR_REQ_DATE" db="DATE">
      /// private DateTime MR_REQ_DATE <br/>
      /// <define>物料需求需求日期</define>
      /// </define>
      private DateTime _MR_REQ_DATE;
      /// <define date="2020/09/15" mtn_id="20150915_1072" class_id="REASN_CODE" db="CHAR">
      /// public string REASN_CODE <br/>
      /// <define>减损原因代码</define>
      /// </define>
      private string _REASN_CODE = "";
      /// <define date="2020/09/15" mtn_id="20150915_1073" class_id="REASN_NAME01" db="CHAR">
      /// public string REASN_NAME01 <br/>
      /// <define>减损原因名称01</define>
      /// </define>
      private string _REASN_NAME01 = "";
      /// <define date="2020/09/15" mtn_id="20150915_1074" class_id="MR_DT_RMKS" db="CHAR">
      /// public string MR_DT_RMKS <br/>
      /// <define>备注, 说明</define>
      /// </define>
      private string _MR_DT_RMKS = "";

		/// <summary>
		/// Mapped to MRVDTLM or to VARIABLE through AttributeMapping. String fields start as "",
		/// never null. DateTime fields start at DateTime.MinValue until they are set.
		/// </summary>
		public UID08029BE()
		{ }

		/// <define date="2020/09/15" mtn_id="20150915_1076" class_id="MR_NO" db="CHAR">
		/// public string MR_NO
		/// <define>物料需求单号</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_NO")]
		public string MR_NO
		{
			// Set by OnRetrieve from the UID08029A panel on every retrieve, so a value set
			// elsewhere before a retrieve is replaced.
			set { _MR_NO = value; }
			get { return _MR_NO; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1077" class_id="MR_DT" db="CHAR">
		/// public string MR_DT
		/// <define>物料需求单日期</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_DT")]
		public string MR_DT
		{
			// The only key carried in PK_DATA. PICKUP restores this value alone.
			set { _MR_DT = value; }
			get { return _MR_DT; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1078" class_id="SERIAL_NO" db="INT">
		/// public int SERIAL_NO
		/// <define>物料需求单序</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "SERIAL_NO")]
		public int SERIAL_NO
		{
			set { _SERIAL_NO = value; }
			get { return _SERIAL_NO; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1079" class_id="WO_NO" db="CHAR">
		/// public string WO_NO
		/// <define>製造单号</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "WO_NO")]
		public string WO_NO
		{
			set { _WO_NO = value; }
			get { return _WO_NO; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1080" class_id="ASSM_REQ_QTY" db="DEC">
		/// private decimal ASSM_REQ_QTY
		/// <define>組件需求数量</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_REQ_QTY")]
		public decimal ASSM_REQ_QTY
		{
			// Mapped to VARIABLE rather than MRVDTLM, like the other component, name and unit
			// fields.
			set { _ASSM_REQ_QTY = value; }
			get { return _ASSM_REQ_QTY; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1081" class_id="ASSM_REQ_DATE" db="DATE">
		/// private DateTime ASSM_REQ_DATE
		/// <define>組件需求需求日期</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_REQ_DATE")]
		public DateTime ASSM_REQ_DATE
		{
			set { _ASSM_REQ_DATE = value; }
			get { return _ASSM_REQ_DATE; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1082" class_id="ASSM_NO" db="CHAR">
		/// public string ASSM_NO
		/// <define>组件编号</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_NO")]
		public string ASSM_NO
		{
			set { _ASSM_NO = value; }
			get { return _ASSM_NO; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1083" class_id="ASSM_NAME01" db="CHAR">
		/// public string ASSM_NAME01
		/// <define>组件名称01</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_NAME01")]
		public string ASSM_NAME01
		{
			set { _ASSM_NAME01 = value; }
			get { return _ASSM_NAME01; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1084" class_id="ASSM_UOM" db="CHAR">
		/// public string ASSM_UOM
		/// <define>組件单位</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_UOM")]
		public string ASSM_UOM
		{
			set { _ASSM_UOM = value; }
			get { return _ASSM_UOM; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1085" class_id="ASSM_NAME02" db="CHAR">
		/// public string ASSM_NAME02
		/// <define>组件名称02</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_NAME02")]
		public string ASSM_NAME02
		{
			set { _ASSM_NAME02 = value; }
			get { return _ASSM_NAME02; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1086" class_id="ITEM_NO" db="CHAR">
		/// public string ITEM_NO
		/// <define>品項編號</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "ITEM_NO")]
		public string ITEM_NO
		{
			// One of the columns searched by an any-column lookup, along with MR_NO, MR_DT, WO_NO,
			// REASN_CODE and MR_DT_RMKS.
			set { _ITEM_NO = value; }
			get { return _ITEM_NO; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1087" class_id="ITEM_NAME01" db="CHAR">
		/// public string ITEM_NAME01
		/// <define>品項名稱01</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME01")]
		public string ITEM_NAME01
		{
			set { _ITEM_NAME01 = value; }
			get { return _ITEM_NAME01; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1088" class_id="UOM_CODE" db="CHAR">
		/// public string UOM_CODE
		/// <define>計量單位代號</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "UOM_CODE")]
		public string UOM_CODE
		{
			set { _UOM_CODE = value; }
			get { return _UOM_CODE; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1089" class_id="ITEM_NAME02" db="CHAR">
		/// public string ITEM_NAME02
		/// <define>品項名稱02</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME02")]
		public string ITEM_NAME02
		{
			set { _ITEM_NAME02 = value; }
			get { return _ITEM_NAME02; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1090" class_id="MR_REQ_QTY" db="DEC">
		/// private decimal MR_REQ_QTY
		/// <define>物料需求数量</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_REQ_QTY")]
		public decimal MR_REQ_QTY
		{
			set { _MR_REQ_QTY = value; }
			get { return _MR_REQ_QTY; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1091" class_id="MR_REQ_DATE" db="DATE">
		/// private DateTime MR_REQ_DATE
		/// <define>物料需求需求日期</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_REQ_DATE")]
		public DateTime MR_REQ_DATE
		{
			set { _MR_REQ_DATE = value; }
			get { return _MR_REQ_DATE; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1092" class_id="REASN_CODE" db="CHAR">
		/// public string REASN_CODE
		/// <define>减损原因代码</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "REASN_CODE")]
		public string REASN_CODE
		{
			// The code is mapped to MRVDTLM. Its display name REASN_NAME01 is mapped to VARIABLE.
			set { _REASN_CODE = value; }
			get { return _REASN_CODE; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1093" class_id="REASN_NAME01" db="CHAR">
		/// public string REASN_NAME01
		/// <define>减损原因名称01</define>
		/// </define>
		[AttributeMapping(TableName = "VARIABLE", ColumnName = "REASN_NAME01")]
		public string REASN_NAME01
		{
			set { _REASN_NAME01 = value; }
			get { return _REASN_NAME01; }
		}

		/// <define date="2020/09/15" mtn_id="20150915_1094" class_id="MR_DT_RMKS" db="CHAR">
		/// public string MR_DT_RMKS
		/// <define>备注, 说明</define>
		/// </define>
		[AttributeMapping(TableName = "MRVDTLM", ColumnName = "MR_DT_RMKS")]
		public string MR_DT_RMKS
		{
			set { _MR_DT_RMKS = value; }
			get { return _MR_DT_RMKS; }
		}

		#region [ PUBLIC USE ]
		/// <summary>
		/// Starts empty, never null. The UI commits only while it stays empty and always copies it
		/// to the view.
		/// </summary>
		public List<LogisticException> Exceptions = new List<LogisticException>();

		private string _DATA_ATVT_CODE = "";
		/// <summary>
		/// Starts as "Unproven". The UI accepts a retrieved entity only when the model has set this
		/// to "Verified".
		/// </summary>
		private string _DATA_STATUS_CODE = "Unproven";
		private string _ATVT_CODE = "";

		private string _P_DATA = "";
		private Wxf _Wxf = new Wxf();


		public string DATA_STATUS_CODE
		{
			set { _DATA_STATUS_CODE = value; }
			get { return _DATA_STATUS_CODE; }
		}

		public string DATA_ATVT_CODE
		{
			get { return _DATA_ATVT_CODE; }
			set { _DATA_ATVT_CODE = value; }
		}

		public string ATVT_CODE
		{
			get { return _ATVT_CODE; }
			set { _ATVT_CODE = value; }
		}

		public String P_DATA
		{
			get { return _P_DATA; }
			set { _P_DATA = value; }
		}
		public Wxf Wxf
		{
			get { return _Wxf; }
			set { _Wxf = value; }
		}
		public string PK_DATA
		{
			// Encodes "MR_DT=" plus the line key in Base64. For a key value K this gives
			// Base64("MR_DT=K"). PICKUP splits this form on "=" to read MR_DT back.
			get { return ZZGeneral.Base64Encoder("MR_DT=" + MR_DT); }
		}
		#endregion

		private string _USECURITY_CODE1 = "";
		private string _USECURITY_CODE2 = "";
		private string _USECURITY_CODE3 = "";
		private string _USECURITY_CODE4 = "";
		private string _USECURITY_CODE5 = "";
		private string _USECURITY_CODE6 = "";
		/// <summary>
		/// Defaults to 50 unless the caller sets it.
		/// </summary>
		private int _USECURITY_RIGHT = 50;
		private string _UZADD_DATE = "";
		private string _UZADD_USER = "";
		private string _UZCHG_DATE = "";
		private string _UZCHG_USER = "";
		public string USECURITY_CODE1
		{
			set { _USECURITY_CODE1 = value; }
			get { return _USECURITY_CODE1; }
		}
		public string USECURITY_CODE2
		{
			set { _USECURITY_CODE2 = value; }
			get { return _USECURITY_CODE2; }
		}
		public string USECURITY_CODE3
		{
			set { _USECURITY_CODE3 = value; }
			get { return _USECURITY_CODE3; }
		}
		public string USECURITY_CODE4
		{
			set { _USECURITY_CODE4 = value; }
			get { return _USECURITY_CODE4; }
		}
		public string USECURITY_CODE5
		{
			set { _USECURITY_CODE5 = value; }
			get { return _USECURITY_CODE5; }
		}
		public string USECURITY_CODE6
		{
			set { _USECURITY_CODE6 = value; }
			get { return _USECURITY_CODE6; }
		}
		public int USECURITY_RIGHT
		{
			set { _USECURITY_RIGHT = value; }
			get { return _USECURITY_RIGHT; }
		}
		/// <summary>
		/// Held as strings, like the other audit fields, and start as "".
		/// </summary>
		public string UZADD_DATE
		{
			set { _UZADD_DATE = value; }
			get { return _UZADD_DATE; }
		}
		public string UZADD_USER
		{
			set { _UZADD_USER = value; }
			get { return _UZADD_USER; }
		}
		public string UZCHG_DATE
		{
			set { _UZCHG_DATE = value; }
			get { return _UZCHG_DATE; }
		}
		public string UZCHG_USER
		{
			set { _UZCHG_USER = value; }
			get { return _UZCHG_USER; }
		}
	}
}
