using System.Data;
using System.Data.SqlClient;
using PRINOLIO;
using Xunit;

// The tests share one database and the program's static settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PRINOLIO.Tests
{
    /// <summary>
    /// The test database behind the SQL Server stand-in, which scripts/test.sh makes anew.
    /// </summary>
    static class Db
    {
        public const string Connection = "Data Source=127.0.0.1,14333;Initial Catalog=prinolio_test;User ID=sa;Password=prinolio";

        public static void Use()
        {
            // Forms must not take over the test runner's synchronization context: the runner's
            // own continuations would then wait for a message loop that never runs.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            TELNOLOR_MDIParent.SMS_Software_db_Connection = Connection;
        }

        public static void Exec(string sql)
        {
            using (SqlConnection conn = new SqlConnection(Connection))
            {
                conn.Open();
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static DataTable Table(string sql)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new SqlConnection(Connection))
            {
                new SqlDataAdapter(sql, conn).Fill(table);
            }
            return table;
        }

        public static object Scalar(string sql)
        {
            DataTable table = Table(sql);
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }
    }
}
