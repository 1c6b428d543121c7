/*
 * Runs SQL on MySQL with the ConnectionString entry from configuration, opening a new connection
 * for each call and closing it when the call ends. Every method builds its command through
 * PrepareCommand and clears the parameters after running it. DataTableToList maps result rows onto
 * objects by matching column names to property names.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using MySqlConnector;

namespace Sysanix.DAL
{
	/// <summary>
	/// 数据访问基础类：在 web.config 的连接串 ConnectionString 上执行 SQL
	/// </summary>
	public abstract class DbHelperSQL
	{
		/// <summary>
		/// Read when the class is first used; a missing ConnectionString entry makes that first use
		/// throw.
		/// </summary>
		public static string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			using (MySqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				int rows = cmd.ExecuteNonQuery();
				cmd.Parameters.Clear();
				return rows;
			}
		}

		/// <summary>
		/// 执行查询，返回第一行第一列的值，没有或为 NULL 时返回 null
		/// </summary>
		public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			using (MySqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				object obj = cmd.ExecuteScalar();
				cmd.Parameters.Clear();
				// No row (null) and SQL NULL (DBNull) both return null, which Convert.ToInt32 in
				// callers turns into 0.
				return (obj == null || obj == DBNull.Value) ? null : obj;
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			using (MySqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
			{
				DataSet ds = new DataSet();
				da.Fill(ds, "ds");
				cmd.Parameters.Clear();
				return ds;
			}
		}

		private static MySqlCommand PrepareCommand(MySqlConnection conn, string cmdText, MySqlParameter[] cmdParms)
		{
			// The connection is opened here, and the using blocks in each caller close it.
			conn.Open();
			MySqlCommand cmd = new MySqlCommand(cmdText, conn);
			if (cmdParms != null)
			{
				cmd.Parameters.AddRange(cmdParms);
			}
			return cmd;
		}

		/// <summary>
		/// 将DataTable对象转化成List实体：列与属性同名者赋值，字符串属性取列值的文本
		/// </summary>
		public static List<T> DataTableToList<T>(DataTable dt) where T : new()
		{
			List<T> modelList = new List<T>();
			foreach (DataRow row in dt.Rows)
			{
				T model = new T();
				foreach (DataColumn column in dt.Columns)
				{
					PropertyInfo property = typeof(T).GetProperty(column.ColumnName);
					object value = row[column];
					if (property == null || !property.CanWrite)
					{
						continue;
					}
					if (property.PropertyType == typeof(string))
					{
						// A string property gets the value's text, a date as yyyy-MM-dd HH:mm:ss;
						// DBNull becomes the empty string, not null.
						property.SetValue(model, value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString(), null);
					}
					else if (value != DBNull.Value)
					{
						Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
						// Other properties skip DBNull and keep their default; a nullable property
						// converts to its underlying type, so a long column fills an int? as int.
						property.SetValue(model, Convert.ChangeType(value, type), null);
					}
				}
				modelList.Add(model);
			}
			return modelList;
		}
	}
}
