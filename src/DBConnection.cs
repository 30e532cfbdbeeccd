/*
 * Creates a new, unopened SQL Server connection from the connection string held on
 * TELNOLOR_MDIParent.
 */
using System.Data.SqlClient;


namespace PRINOLIO
{
    class DBConnection
    {
        public SqlConnection MSSQL_Connection()
        {
            // Each call returns a separate connection, which the caller must open and dispose.
            SqlConnection dbConn = new SqlConnection(string.Format(TELNOLOR_MDIParent.SMS_Software_db_Connection));

            return dbConn;
        }
    }
}
