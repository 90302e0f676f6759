// Stand-in for com.DAL.Base of the maker's shared library, which is not part of this program:
// the generic data layer that noodles calls, over SQLite (Mono.Data.Sqlite), see README.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using Mono.Data.Sqlite;
using com.Model.Base;

namespace com.DAL.Base
{
    public class dbParam
    {
        public dbParam()
        {
        }

        public dbParam(string paramName, object paramValue)
        {
            ParamName = paramName;
            ParamValue = paramValue;
        }

        public string ParamName { get; set; }
        public object ParamValue { get; set; }
    }

    /// <summary>
    /// SQL Server's varchar(n) as SQLite sees it in CONVERT(varchar(100), X, 23): the type's name.
    /// </summary>
    [SqliteFunction(Name = "varchar", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class VarcharFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return "varchar";
        }
    }

    /// <summary>
    /// SQL Server's CONVERT(type, value, style); style 23 gives the value's date as yyyy-MM-dd.
    /// </summary>
    [SqliteFunction(Name = "CONVERT", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class ConvertFunction : SqliteFunction
    {
        /// <summary>
        /// Unlike SQL Server's CONVERT, the target type in args[0] is ignored, so varchar(100) cuts
        /// nothing to 100 characters. Any style other than 23 gives the value as invariant text
        /// instead of the style's format.
        /// </summary>
        public override object Invoke(object[] args)
        {
            object value = args[1];
            if (value == null || value is DBNull) return null;
            DateTime time;
            if (Convert.ToInt32(args[2]) == 23 && DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return time.ToString("yyyy-MM-dd");
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public static class SqlHelper
    {
        static SqlHelper()
        {
            SqliteFunction.RegisterFunction(typeof(VarcharFunction));
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
        }

        /// <summary>
        /// An open connection to the database that the connection string of that name points at;
        /// %VARIABLES% in it are taken from the environment.
        /// </summary>
        public static SqliteConnection Open(DataBaseEnum db)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[db.ToString()];
            SqliteConnection conn = new SqliteConnection(Environment.ExpandEnvironmentVariables(setting.ConnectionString));
            conn.Open();
            return conn;
        }

        public static SqliteCommand Command(SqliteConnection conn, string sql, List<dbParam> dbParams)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (dbParams != null)
            {
                foreach (dbParam p in dbParams)
                {
                    string name = p.ParamName.StartsWith("@") ? p.ParamName : "@" + p.ParamName;
                    cmd.Parameters.Add(new SqliteParameter(name, p.ParamValue ?? DBNull.Value));
                }
            }
            return cmd;
        }

        public static int ExecuteNonQuery(DataBaseEnum db, string sql, CommandType cmdType, List<dbParam> dbParams)
        {
            using (SqliteConnection conn = Open(db))
            using (SqliteCommand cmd = Command(conn, sql, dbParams))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows of a query, never null.
        /// </summary>
        public static DataTable ExecuteDataTable(DataBaseEnum db, string sql, List<dbParam> dbParams)
        {
            using (SqliteConnection conn = Open(db))
            using (SqliteCommand cmd = Command(conn, sql, dbParams))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                DataTable table = new DataTable();
                table.Load(reader);
                return table;
            }
        }
    }

    /// <summary>
    /// The data layer of one model: the table is named as the class, a column per property,
    /// keyed by the model's PrimaryKey.
    /// </summary>
    public class BaseDAL<T> where T : BaseModel, new()
    {
        readonly T m_Model = new T();
        readonly PropertyInfo[] m_Properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

        string Table
        {
            get { return typeof(T).Name; }
        }

        static string Where(string strWhere)
        {
            return string.IsNullOrEmpty(strWhere) || strWhere.Trim().Length == 0 ? "" : " WHERE " + strWhere;
        }

        List<T> Query(string sql, List<dbParam> dbParams)
        {
            List<T> list = new List<T>();
            using (SqliteConnection conn = SqlHelper.Open(m_Model.DataBaseName))
            using (SqliteCommand cmd = SqlHelper.Command(conn, sql, dbParams))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T model = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        object value = reader.GetValue(i);
                        if (property == null || value == null || value is DBNull) continue;
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        if (type == typeof(DateTime) && !(value is DateTime))
                        {
                            value = DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        }
                        property.SetValue(model, Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        public List<T> GetList()
        {
            return Query("SELECT * FROM " + Table, null);
        }

        /// <summary>
        /// One page (pageIndex from 1) of the rows that strWhere selects, sorted by orderBy (the key
        /// when empty); fields lists the columns read, all when empty.
        /// </summary>
        public List<T> GetList(string strWhere, int pageSize, int pageIndex, bool isDesc, string fields = "", string orderBy = "", List<dbParam> dbParams = null)
        {
            string sql = string.Format("SELECT {0} FROM {1}{2} ORDER BY {3} {4} LIMIT {5} OFFSET {6}",
                string.IsNullOrEmpty(fields) ? "*" : fields, Table, Where(strWhere),
                string.IsNullOrEmpty(orderBy) ? m_Model.PrimaryKey : orderBy, isDesc ? "DESC" : "ASC",
                pageSize, (Math.Max(pageIndex, 1) - 1) * pageSize);
            return Query(sql, dbParams);
        }

        public T GetModel(string strWhere, List<dbParam> dbParams)
        {
            List<T> list = Query("SELECT * FROM " + Table + Where(strWhere) + " LIMIT 1", dbParams);
            return list.Count == 0 ? null : list[0];
        }

        public int GetCount(string strWhere, List<dbParam> dbParams)
        {
            using (SqliteConnection conn = SqlHelper.Open(m_Model.DataBaseName))
            using (SqliteCommand cmd = SqlHelper.Command(conn, "SELECT COUNT(*) FROM " + Table + Where(strWhere), dbParams))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        List<dbParam> Values(T model, List<string> columns)
        {
            List<dbParam> values = new List<dbParam>();
            foreach (PropertyInfo property in m_Properties)
            {
                if (property.Name == m_Model.PrimaryKey) continue;
                columns.Add(property.Name);
                values.Add(new dbParam("@" + property.Name, property.GetValue(model, null)));
            }
            return values;
        }

        /// <summary>
        /// Inserts the row (the key column is left to the database) and gives its new key.
        /// </summary>
        public int Add(T model)
        {
            List<string> columns = new List<string>();
            List<dbParam> values = Values(model, columns);
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES (@{2}); SELECT last_insert_rowid();",
                Table, string.Join(",", columns), string.Join(",@", columns));
            using (SqliteConnection conn = SqlHelper.Open(m_Model.DataBaseName))
            using (SqliteCommand cmd = SqlHelper.Command(conn, sql, values))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Writes every column of the row whose key is the model's.
        /// </summary>
        public int Update(T model)
        {
            List<string> columns = new List<string>();
            List<dbParam> values = Values(model, columns);
            values.Add(new dbParam("@" + m_Model.PrimaryKey, typeof(T).GetProperty(m_Model.PrimaryKey).GetValue(model, null)));
            List<string> sets = new List<string>();
            foreach (string column in columns) sets.Add(column + "=@" + column);
            string sql = string.Format("UPDATE {0} SET {1} WHERE {2}=@{2}", Table, string.Join(",", sets), m_Model.PrimaryKey);
            return SqlHelper.ExecuteNonQuery(m_Model.DataBaseName, sql, CommandType.Text, values);
        }

        public int Delete(string strWhere, List<dbParam> dbParams)
        {
            return SqlHelper.ExecuteNonQuery(m_Model.DataBaseName, "DELETE FROM " + Table + Where(strWhere), CommandType.Text, dbParams);
        }
    }
}
