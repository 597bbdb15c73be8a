using System;
using System.Collections.Generic;
using System.Reflection;

namespace Dot.StreamObject
{
	/// <summary>
	/// Base of the table entities. Verified is true once the object was read from its table
	/// (or saved to it).
	/// </summary>
	public class EntityObject
	{
		private bool _Verified = false;

		public bool Verified
		{
			set { _Verified = value; }
			get { return _Verified; }
		}

		/// <summary>
		/// The mapped properties of an entity type, by upper-case column name.
		/// </summary>
		internal static Dictionary<string, PropertyInfo> Columns(Type objType)
		{
			Dictionary<string, PropertyInfo> objColumns = new Dictionary<string, PropertyInfo>();
			foreach (PropertyInfo objProperty in objType.GetProperties())
			{
				AttributeMapping objMapping = (AttributeMapping)Attribute.GetCustomAttribute(objProperty, typeof(AttributeMapping));
				if (objMapping != null)
				{
					objColumns[objMapping.ColumnName.ToUpper()] = objProperty;
				}
			}
			return objColumns;
		}

		internal static string TableName(Type objType)
		{
			foreach (PropertyInfo objProperty in objType.GetProperties())
			{
				AttributeMapping objMapping = (AttributeMapping)Attribute.GetCustomAttribute(objProperty, typeof(AttributeMapping));
				if (objMapping != null)
				{
					return objMapping.TableName;
				}
			}
			return "";
		}
	}
}
