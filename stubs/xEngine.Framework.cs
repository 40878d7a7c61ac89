// Stand-in for the xEngine.Framework library, which no registry serves. It holds only the
// DataRow extension that frmMain calls.
using System;
using System.Data;

namespace xEngine.Framework {
	public static class DataRowExtensions {
		/// <summary>
		/// The column's value as a string, empty for DBNull.
		/// </summary>
		public static string ToDbString( this DataRow row_, string column_ ) {
			object value = row_[column_];
			return value == DBNull.Value ? string.Empty : value.ToString();
		}
	}
}
