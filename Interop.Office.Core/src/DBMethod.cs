using System.Data;
using System.Data.SQLite;

namespace Interop.Office.Core
{
    /// <summary>
    /// SQLite 数据库查询
    /// </summary>
    public class DBMethod
    {
        private readonly string connectionString;

        public DBMethod(string dbFile)
        {
            connectionString = new SQLiteConnectionStringBuilder { DataSource = dbFile, ReadOnly = true }.ConnectionString;
        }

        /// <summary>
        /// 执行查询, 返回结果表
        /// </summary>
        public DataTable DBTable(string sql)
        {
            var table = new DataTable();
            using (var conn = new SQLiteConnection(connectionString))
            using (var adapter = new SQLiteDataAdapter(sql, conn))
            {
                adapter.Fill(table);
            }
            return table;
        }
    }
}
