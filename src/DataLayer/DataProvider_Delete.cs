/*
 * Runs SQL statements against a SQL Server connection obtained from DBConnection, either one
 * statement on its own or a DataObject's list of statements inside one transaction. The batch
 * method commits only when every statement succeeds; otherwise it rolls back and returns false.
 */
using System;
using PRINOLIO.BusinessLayer;
using System.Data.SqlClient;

namespace PRINOLIO.DataLayer
{
    class DataProvider_Delete
    {
        /// <summary>
        /// Opens a fresh connection for each call and runs without a transaction, so any exception
        /// reaches the caller.
        /// </summary>
        private static void MyQuery_ExecuteNonQuery(string QUERY)
        {
            DBConnection conn = new DBConnection();
            SqlConnection sqlcon = conn.MSSQL_Connection();
            SqlCommand SQLCMD1 = new SqlCommand(QUERY, sqlcon);
            sqlcon.Open();
            SQLCMD1.ExecuteNonQuery();
            sqlcon.Close();
        }
        public static bool Complete_Entry_Execute(DataObject OBJ)
        {
            DBConnection conn = new DBConnection();
            SqlConnection sqlcon = conn.MSSQL_Connection();
            sqlcon.Open();
            SqlTransaction tran = sqlcon.BeginTransaction();
            try
            {
                SqlCommand MYSQLCMD;
                foreach (string STR in OBJ.StringQueries1)
                {
                    // Each command is bound to tran, because SQL Server refuses commands on a
                    // connection with a pending transaction unless they are enlisted in it.
                    MYSQLCMD = new SqlCommand(STR, sqlcon, tran);
                    MYSQLCMD.ExecuteNonQuery();
                }
                tran.Commit();
                sqlcon.Close();
                return true;
            }
            catch (Exception)
            {
                // A failure in any statement undoes every earlier one in the batch, so the call is
                // all-or-nothing.
                tran.Rollback();
                sqlcon.Close();
                return false;
            }
        }
    }
}
