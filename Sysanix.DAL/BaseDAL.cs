/*
 * Generic single-table data access that builds insert, update, delete and select SQL from entity
 * T's properties by reflection and sends the values as MySQL parameters. The constructor fixes the
 * table, the key column and whether the key is auto-increment; subclasses may point source at a
 * subquery for reads and change orderBy. Writes use only table columns that also match a property
 * name. Reads go through GetList and DataTableToList, so GetModel, GetModelBy and the paged lists
 * share one source and ordering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace Sysanix.DAL
{
	/// <summary>
	/// 一张表的数据访问：增删改查都以参数传值；条件串 strWhere 由调用方拼好，原样放进 where
	/// </summary>
	public class BaseDAL<T> where T : class, new()
	{
		/// <summary>
		/// Static in a generic class, so each entity type T has one cached column list, shared by
		/// all its instances.
		/// </summary>
		private static string[] columns;

		protected readonly string table;
		protected readonly string key;
		/// <summary>
		/// When true, the key is left out of inserts and Add returns last_insert_id(); when false,
		/// the model supplies the key and Add returns 0.
		/// </summary>
		private readonly bool identity;
		/// <summary>
		/// 查询列表所用的表或子查询
		/// </summary>
		protected string source;
		protected string orderBy;

		public BaseDAL(string table, string key, bool identity)
		{
			this.table = table;
			this.key = key;
			this.identity = identity;
			source = table;
			orderBy = key;
		}

		/// <summary>
		/// 表中与实体属性同名的列
		/// </summary>
		private string[] Columns
		{
			get
			{
				if (columns == null)
				{
					DataTable dt = DbHelperSQL.Query("select * from " + table + " limit 0").Tables[0];
					// Table columns with no same-named property on T are dropped, so Parameters
					// can read every listed name.
					columns = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => typeof(T).GetProperty(c) != null).ToArray();
				}
				return columns;
			}
		}

		private MySqlParameter[] Parameters(T model, IEnumerable<string> names)
		{
			// Each parameter is named @ plus the column; a null property value goes as DBNull,
			// which stores SQL NULL.
			return names.Select(c => new MySqlParameter("@" + c, typeof(T).GetProperty(c).GetValue(model, null) ?? DBNull.Value)).ToArray();
		}

		private static string Where(string strWhere)
		{
			// A null or whitespace-only filter yields no where clause, so every row is read.
			return strWhere != null && strWhere.Trim() != "" ? " where " + strWhere : "";
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return Convert.ToInt32(DbHelperSQL.GetSingle("select ifnull(max(`" + key + "`),0) from " + table));
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(object id)
		{
			return ExistsBy(key, id);
		}

		/// <summary>
		/// 是否有列 column 等于 value 的记录
		/// </summary>
		public bool ExistsBy(string column, object value)
		{
			return Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from " + table + " where `" + column + "`=@value", new MySqlParameter("@value", value))) > 0;
		}

		/// <summary>
		/// 增加一条数据，返回自增的ID
		/// </summary>
		public int Add(T model)
		{
			// With identity the key is skipped: for columns id and name the SQL becomes insert
			// into t (`name`) values (@name).
			string[] names = Columns.Where(c => !(identity && c == key)).ToArray();
			string strSql = "insert into " + table + " (`" + string.Join("`,`", names) + "`) values (@" + string.Join(",@", names) + ")";
			if (!identity)
			{
				DbHelperSQL.ExecuteSql(strSql, Parameters(model, names));
				return 0;
			}
			// Both statements run on one connection, where last_insert_id() reports this insert's
			// generated id.
			return Convert.ToInt32(DbHelperSQL.GetSingle(strSql + ";select last_insert_id()", Parameters(model, names)));
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(T model)
		{
			string[] names = Columns.Where(c => c != key).ToArray();
			// The key appears only in the where clause; its parameter is appended after the set
			// columns.
			string strSql = "update " + table + " set " + string.Join(",", names.Select(c => "`" + c + "`=@" + c)) + " where `" + key + "`=@" + key;
			return DbHelperSQL.ExecuteSql(strSql, Parameters(model, names.Concat(new[] { key }))) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(object id)
		{
			return DeleteBy(key, id) > 0;
		}

		/// <summary>
		/// 删除列 column 等于 value 的记录，返回删除的行数
		/// </summary>
		public int DeleteBy(string column, object value)
		{
			return DbHelperSQL.ExecuteSql("delete from " + table + " where `" + column + "`=@value", new MySqlParameter("@value", value));
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public T GetModel(object id)
		{
			return GetModelBy(key, id);
		}

		/// <summary>
		/// 列 column 等于 value 的第一条记录，没有时为 null
		/// </summary>
		public T GetModelBy(string column, object value)
		{
			// Reuses the filtered GetList, so it reads from source and takes the first row in
			// orderBy order.
			DataSet ds = GetList("`" + column + "`=@value", new MySqlParameter("@value", value));
			return DataTableToList(ds.Tables[0]).FirstOrDefault();
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere, params MySqlParameter[] cmdParms)
		{
			return DbHelperSQL.Query("select * from " + source + Where(strWhere) + " order by " + orderBy, cmdParms);
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			return DbHelperSQL.Query("select * from " + source + Where(strWhere) + " order by " + filedOrder + (Top > 0 ? " limit " + Top : ""));
		}

		/// <summary>
		/// 分页获取数据列表，PageIndex 从 1 起
		/// </summary>
		public DataSet GetList(int PageSize, int PageIndex, string strWhere, params MySqlParameter[] cmdParms)
		{
			// PageIndex is 1-based: PageSize 20 and PageIndex 3 give limit 40,20, skipping 40
			// rows.
			string strSql = "select * from " + source + Where(strWhere) + " order by " + orderBy + " limit " + (PageIndex - 1) * PageSize + "," + PageSize;
			return DbHelperSQL.Query(strSql, cmdParms);
		}

		/// <summary>
		/// 符合条件的记录数
		/// </summary>
		public int getSqlRecordCount(string strWhere, params MySqlParameter[] cmdParms)
		{
			return Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from " + source + Where(strWhere), cmdParms));
		}

		/// <summary>
		/// 将DataTable对象转化成List实体
		/// </summary>
		public List<T> DataTableToList(DataTable dt)
		{
			return DbHelperSQL.DataTableToList<T>(dt);
		}
	}
}
