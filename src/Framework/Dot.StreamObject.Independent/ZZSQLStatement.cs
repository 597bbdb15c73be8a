/*
 * Builds a ZZQLite from a stored query definition. Process reads the from and order clauses from
 * ZZUSQL, then turns each ZZUSQLCOL row, in ORDINAL order, into one column of the query. Trans
 * must be set before Process. Restrict must be chosen before it too, since it is copied into the
 * new ZZQLite at that moment and later changes do not reach the built query. The caller then adds
 * where clauses and calls Make on oZZQLite.
 */
using System;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework.Entity;
using Ixlelin.Framework.Util;

namespace Dot.StreamObject.Independent
{
	/// <summary>
	/// Loads a query definition (tables ZZUSQL and ZZUSQLCOL) into oZZQLite, limited to
	/// Restrict rows (0 = no limit).
	/// </summary>
	public class ZZSQLStatement
	{
		private StreamContext _Trans;
		private string _UID_CODE = "";
		private string _ZZLiveBlock = "";
		private int _Restrict = 0;
		private ZZQLite _oZZQLite = new ZZQLite();

		public StreamContext Trans
		{
			set { _Trans = value; }
			get { return _Trans; }
		}
		public string UID_CODE
		{
			set { _UID_CODE = value; }
			get { return _UID_CODE; }
		}
		public string ZZLiveBlock
		{
			set { _ZZLiveBlock = value; }
			get { return _ZZLiveBlock; }
		}
		public int Restrict
		{
			set { _Restrict = value; }
			get { return _Restrict; }
		}
		public ZZQLite oZZQLite
		{
			get { return _oZZQLite; }
		}

		public void Process(string cUSQL_CODE)
		{
			List<VContexts> objSQL = _Trans.Select(new StreamCommand("select FROM_CLAUSE, ORDER_CLAUSE from ZZUSQL where USQL_CODE = @p0", cUSQL_CODE));
			if (objSQL.Count == 0)
			{
				// An unknown code throws before the previous oZZQLite is replaced, so that one
				// stays as it was.
				throw new LogisticException("USQL_CODE", "DataNotFd", cUSQL_CODE);
			}
			// A fresh ZZQLite on each call, so columns and where clauses from an earlier Process
			// do not carry over.
			_oZZQLite = new ZZQLite();
			_oZZQLite.FROM_CLAUSE = objSQL[0].getValue("FROM_CLAUSE");
			_oZZQLite.ORDER_CLAUSE = objSQL[0].getValue("ORDER_CLAUSE");
			_oZZQLite.Restrict = _Restrict;
			foreach (VContexts objRow in _Trans.Select(new StreamCommand("select TABLE_NAME, COLUMN_NAME from ZZUSQLCOL where USQL_CODE = @p0 order by ORDINAL", cUSQL_CODE)))
			{
				AttributeMapping objMapping = new AttributeMapping();
				// Name and ColumnName are equal, so ZZQLite.Make aliases each column to its own
				// name, and Find matches it either bare or as TABLE.COLUMN.
				objMapping.Name = objRow.getValue("COLUMN_NAME");
				objMapping.TableName = objRow.getValue("TABLE_NAME");
				objMapping.ColumnName = objRow.getValue("COLUMN_NAME");
				_oZZQLite.AttributeMappings.Add(objMapping);
			}
		}
	}
}
