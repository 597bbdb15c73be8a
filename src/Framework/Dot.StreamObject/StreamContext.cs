/*
 * Maps EntityObject subclasses to PostgreSQL rows through Npgsql. Each public method builds a
 * StreamCommand whose values are numbered @p0, @p1 and so on as they are appended; Run then opens
 * or reuses a connection, binds those values and executes. The entity methods find columns and the
 * table by reflection through EntityObject, and primary keys through KeyColumns, which queries
 * information_schema once per connection string and table. The result is cached in a static
 * dictionary shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;

using Npgsql;

using Ixlelin.Framework.Entity;

namespace Dot.StreamObject
{
	/// <summary>
	/// Reads and writes entities in the database that DbName names in the program's config.
	/// A Writeable context keeps one connection and transaction from its first call until
	/// Commit, RollBack or Close; any other context opens and closes its connection per call.
	/// DateTime.MinValue stands for NULL both ways.
	/// </summary>
	public class StreamContext
	{
		/// <summary>
		/// Keys join the connection string and the upper-cased table name, so equal table names in
		/// different databases are cached apart; entries are never removed, so a key changed in the
		/// database is not seen while the process runs.
		/// </summary>
		private static Dictionary<string, List<string>> _KeyColumns = new Dictionary<string, List<string>>();
		private string _ConnectionString = "";
		private bool _Writeable = false;
		private NpgsqlConnection _Connection;
		private NpgsqlTransaction _Transaction;

		public StreamContext(string DbName)
		{
			// ConfigurationManager returns null for a name missing from connectionStrings, so an
			// unknown DbName throws NullReferenceException here.
			_ConnectionString = ConfigurationManager.ConnectionStrings[DbName].ConnectionString;
		}

		public bool Writeable
		{
			set { _Writeable = value; }
			get { return _Writeable; }
		}

		public void Commit()
		{
			if (_Transaction != null)
			{
				_Transaction.Commit();
				// Only the transaction is cleared; a Writeable context keeps its connection, and
				// its next call begins a new transaction on it.
				_Transaction = null;
			}
		}

		public void RollBack()
		{
			if (_Transaction != null)
			{
				_Transaction.Rollback();
				_Transaction = null;
			}
		}

		public void Close()
		{
			// Rolls back first, so work not committed before Close is discarded.
			RollBack();
			if (_Connection != null)
			{
				_Connection.Close();
				_Connection = null;
			}
		}

		#region [ ENTITY ]
		/// <summary>
		/// Reads the row with the object's primary key into the object and sets Verified.
		/// </summary>
		public void RetrieveEntity(EntityObject objEntity)
		{
			StreamCommand objCommand = new StreamCommand("");
			// KeyText appends the key values to objCommand, so the text must be built with the
			// same command that is executed for the @p numbers to match.
			objCommand.Text = SelectText(objEntity.GetType()) + " where " + KeyText(objEntity, objCommand);
			List<VContexts> objRows = Select(objCommand);
			// With no matching row, the properties stay as they were and Verified is false, so a
			// following SaveChanges inserts.
			objEntity.Verified = objRows.Count > 0;
			if (objEntity.Verified)
			{
				Fill(objEntity, objRows[0]);
			}
		}

		/// <summary>
		/// The first match, or null.
		/// </summary>
		public EntityObject RetrieveEntity(CriteriaRetrieve objCriteria)
		{
			List<EntityObject> objEntitys = RetrieveEntitys(objCriteria);
			return objEntitys.Count > 0 ? objEntitys[0] : null;
		}

		public List<EntityObject> RetrieveEntitys(CriteriaRetrieve objCriteria)
		{
			StreamCommand objCommand = new StreamCommand("");
			objCommand.Text = SelectText(objCriteria.EntityType) + objCriteria.Make(objCommand);
			List<EntityObject> objEntitys = new List<EntityObject>();
			foreach (VContexts objRow in Select(objCommand))
			{
				EntityObject objEntity = (EntityObject)Activator.CreateInstance(objCriteria.EntityType);
				Fill(objEntity, objRow);
				objEntity.Verified = true;
				objEntitys.Add(objEntity);
			}
			return objEntitys;
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve objCriteria) where T : EntityObject
		{
			// A criteria built for a type other than T makes this cast throw InvalidCastException.
			return RetrieveEntitys(objCriteria).ConvertAll(objEntity => (T)objEntity);
		}

		/// <summary>
		/// Inserts an object that is not Verified, updates one that is (by its key).
		/// </summary>
		public void SaveChanges(EntityObject objEntity)
		{
			Type objType = objEntity.GetType();
			StreamCommand objCommand = new StreamCommand("");
			List<string> objNames = new List<string>();
			List<string> objValues = new List<string>();
			foreach (KeyValuePair<string, PropertyInfo> objColumn in EntityObject.Columns(objType))
			{
				objNames.Add(objColumn.Key);
				// Values go in column order; on update, KeyText adds the key values after them, so
				// with three columns and one key the set uses @p0 to @p2 and the where uses @p3.
				objValues.Add(objCommand.AddValue(objColumn.Value.GetValue(objEntity, null)));
			}
			if (!objEntity.Verified)
			{
				objCommand.Text = "insert into " + EntityObject.TableName(objType) + " (" + String.Join(", ", objNames)
					+ ") values (" + String.Join(", ", objValues) + ")";
			}
			else
			{
				for (int i = 0; i < objNames.Count; i++)
				{
					objNames[i] = objNames[i] + " = " + objValues[i];
				}
				// The where clause uses the current key property values, so a key changed after
				// reading looks for a row with the new key, not the row that was read.
				objCommand.Text = "update " + EntityObject.TableName(objType) + " set " + String.Join(", ", objNames)
					+ " where " + KeyText(objEntity, objCommand);
			}
			Execute(objCommand);
			// Marks the object so that a second SaveChanges updates instead of inserting again.
			objEntity.Verified = true;
		}

		public void DeleteEntity(EntityObject objEntity)
		{
			StreamCommand objCommand = new StreamCommand("");
			objCommand.Text = "delete from " + EntityObject.TableName(objEntity.GetType()) + " where " + KeyText(objEntity, objCommand);
			// Rows are matched on the primary-key columns from KeyColumns only; other property
			// values are not compared.
			Execute(objCommand);
		}

		private string SelectText(Type objType)
		{
			return "select " + String.Join(", ", EntityObject.Columns(objType).Keys) + " from " + EntityObject.TableName(objType);
		}

		private string KeyText(EntityObject objEntity, StreamCommand objCommand)
		{
			Type objType = objEntity.GetType();
			Dictionary<string, PropertyInfo> objColumns = EntityObject.Columns(objType);
			List<string> objKeys = new List<string>();
			foreach (string cColumn in KeyColumns(EntityObject.TableName(objType)))
			{
				// Each key column must have a mapped property; otherwise this dictionary lookup
				// throws KeyNotFoundException.
				objKeys.Add(cColumn + " = " + objCommand.AddValue(objColumns[cColumn].GetValue(objEntity, null)));
			}
			return String.Join(" and ", objKeys);
		}

		private void Fill(EntityObject objEntity, VContexts objRow)
		{
			foreach (KeyValuePair<string, PropertyInfo> objColumn in EntityObject.Columns(objEntity.GetType()))
			{
				object objValue = objRow.getObject(objColumn.Key);
				Type objType = objColumn.Value.PropertyType;
				if (objValue == null)
				{
					// string has no parameterless constructor, so it gets an empty string
					// explicitly; other types get their default, such as 0 or DateTime.MinValue.
					objValue = objType == typeof(string) ? "" : Activator.CreateInstance(objType);
				}
				objColumn.Value.SetValue(objEntity, Convert.ChangeType(objValue, objType), null);
			}
		}
		#endregion

		#region [ SQL ]
		/// <summary>
		/// The rows of a query, at most iTop of them (0 = all), column names in upper case.
		/// </summary>
		internal List<VContexts> Select(StreamCommand objCommand, int iTop = 0)
		{
			return Run(objCommand, objSqlCommand =>
			{
				List<VContexts> objRows = new List<VContexts>();
				using (NpgsqlDataReader objReader = objSqlCommand.ExecuteReader())
				{
					// The count is checked before Read, so reading stops once iTop rows are held
					// and no further row is fetched into the list.
					while ((iTop == 0 || objRows.Count < iTop) && objReader.Read())
					{
						VContexts objRow = new VContexts();
						for (int i = 0; i < objReader.FieldCount; i++)
						{
							// Names are upper-cased so that lookups by the upper-case keys of
							// EntityObject.Columns work, since PostgreSQL returns unquoted names
							// in lower case.
							objRow.setValue(objReader.GetName(i).ToUpper(), objReader.IsDBNull(i) ? null : objReader.GetValue(i));
						}
						objRows.Add(objRow);
					}
				}
				return objRows;
			});
		}

		internal int Execute(StreamCommand objCommand)
		{
			return Run(objCommand, objSqlCommand => objSqlCommand.ExecuteNonQuery());
		}

		/// <summary>
		/// The primary-key columns of a table, in upper case.
		/// </summary>
		internal List<string> KeyColumns(string cTABLE_NAME)
		{
			string cKey = _ConnectionString + "|" + cTABLE_NAME.ToUpper();
			// The lock also covers the catalog query, so concurrent first lookups of a table run
			// it only once.
			lock (_KeyColumns)
			{
				if (!_KeyColumns.ContainsKey(cKey))
				{
					List<string> objKeys = new List<string>();
					foreach (VContexts objRow in Select(new StreamCommand("select kcu.column_name from information_schema.table_constraints tc"
						+ " join information_schema.key_column_usage kcu on kcu.constraint_name = tc.constraint_name and kcu.table_schema = tc.table_schema"
						+ " where tc.constraint_type = 'PRIMARY KEY' and tc.table_name = @p0 order by kcu.ordinal_position", cTABLE_NAME.ToLower())))
					{
						objKeys.Add(objRow.getValue("COLUMN_NAME").ToUpper());
					}
					_KeyColumns[cKey] = objKeys;
				}
				return _KeyColumns[cKey];
			}
		}

		private T Run<T>(StreamCommand objCommand, Func<NpgsqlCommand, T> objRun)
		{
			NpgsqlConnection objConnection = _Connection;
			if (objConnection == null)
			{
				objConnection = new NpgsqlConnection(_ConnectionString);
				objConnection.Open();
			}
			if (_Writeable)
			{
				// Only a Writeable context keeps the connection and starts a transaction; for the
				// others, _Transaction stays null and each command runs on its own.
				_Connection = objConnection;
				if (_Transaction == null)
				{
					_Transaction = objConnection.BeginTransaction();
				}
			}
			try
			{
				using (NpgsqlCommand objSqlCommand = new NpgsqlCommand(objCommand.Text, objConnection, _Transaction))
				{
					for (int i = 0; i < objCommand.Values.Count; i++)
					{
						object objValue = objCommand.Values[i];
						// Both null and DateTime.MinValue are bound as DBNull; for example, an
						// unset ZADD_DATE is stored as NULL.
						if (objValue == null || (objValue is DateTime && (DateTime)objValue == DateTime.MinValue))
						{
							objValue = DBNull.Value;
						}
						// The names p0, p1 and so on follow list position, matching the @p names
						// that AddValue hands out.
						objSqlCommand.Parameters.AddWithValue("p" + i, objValue);
					}
					return objRun(objSqlCommand);
				}
			}
			finally
			{
				// Closes even when the command throws; a Writeable context leaves its connection
				// open for the transaction.
				if (!_Writeable)
				{
					objConnection.Close();
				}
			}
		}
		#endregion
	}
}
