/*
 * Resets the main window's table and record update counters, then writes the current software
 * update number into the company_info database version column, closing the connection whether or
 * not the write succeeds.
 */
using System.Runtime;
using System.Data.SqlClient;
using PRINOLIO.BusinessLayer;

namespace PRINOLIO.DataLayer
{
    class DataProvider_DBF
    {
        public static void UpdateDataBase_Fields(DataObject OBJ)
        {
            TELNOLOR_MDIParent.SMS_Company_FindTableUpdation = 0;
            TELNOLOR_MDIParent.SMS_Company_FindRecordUpdation = 0;

            DBConnection Conn = new DBConnection();
            SqlConnection MSSQLConn = Conn.MSSQL_Connection();

            try
            {
                // With no WHERE clause, every company_info row gets this number.
                SqlCommand Updt_cmd = new SqlCommand("update company_info set comp_db_version = " + TELNOLOR_MDIParent.SMS_Software_Version_Update_No.ToString("0"), MSSQLConn);
                MSSQLConn.Open();
                Updt_cmd.ExecuteNonQuery();
                MSSQLConn.Close();
            }
            catch
            {
                // Errors are swallowed here, so callers see none.
                MSSQLConn.Close();
            }

        }
    }
}
