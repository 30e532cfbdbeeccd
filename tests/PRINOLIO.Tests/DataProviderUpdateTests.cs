/*
 * Checks the update layer against the test database. A theory calls each named DataProvider_Update
 * method through reflection on a DataObject whose string fields are all "1". It then checks that
 * row 1 of the table changes while row 2 keeps "9", and that the row carries a same-day stamp
 * where a stamp column is given. Two facts cover the rest. One checks that
 * DataProvider_Delete.Complete_Entry_Execute applies a batch fully or not at all. The other checks
 * that DataProvider_DBF.UpdateDataBase_Fields writes the version number and zeroes the update
 * counters, even when the connection cannot open.
 */
using System;
using System.Reflection;
using PRINOLIO.BusinessLayer;
using PRINOLIO.DataLayer;
using Xunit;

namespace PRINOLIO.Tests
{
    // J7, J8, J9: the master-record updates, the all-or-nothing batch and the version stamp.
    public class DataProviderUpdateTests
    {
        public DataProviderUpdateTests()
        {
            // Nothing is cleared here, because each test empties the tables it uses.
            Db.Use();
        }

        /// <summary>
        /// Each update, given a DataObject whose every text field is "1", must change row 1 of its
        /// table and leave row 2 alone, and stamp the modification date where it has one.
        /// </summary>
        [Theory]
        [InlineData("Update_Accounts_Head_Info", "ac_head", "ah_code", "ah_name", "1", "ah_mod_dt")]
        [InlineData("Update_Comp_Miscellaneous_Info", "company_info", "comp_profile_id", "comp_sms_url", "1", null)]
        [InlineData("Update_CompleteParty_Info", "party_info", "pi_code", "pi_name", "1", "pi_mod_dt")]
        [InlineData("Update_HSN_SAC_Code_With_ItemCode_For_ItemProfile", "item_info", "ii_code", "ii_tariff_code", "1", null)]
        [InlineData("Update_Item_Head_Info", "item_head", "ih_code", "ih_name", "1", "ih_mod_dt")]
        [InlineData("Update_Items_Info", "item_info", "ii_code", "ii_name", "1", "ii_mod_dt")]
        [InlineData("Update_Store_Deptt_Info", "deptt_profile", "deptt_code", "deptt_name", "1", "deptt_mod_dt")]
        [InlineData("Update_Store_IssueHead_Info", "store_expenses", "sea_code", "sea_name", "1", "sea_mod_dt")]
        [InlineData("Update_Unit_Head_Info", "unit_head", "unith_code", "unith_name", "1", "unith_mod_dt")]
        [InlineData("Update_Unit_Item_Info", "unit_item", "uniti_code", "uniti_name", "1", "uniti_mod_dt")]
        [InlineData("Update_UID_eMailID", "login_info", "login_code", "login_email_id", "1", null)]
        [InlineData("Update_User_ID", "login_info", "login_code", "login_id", "1", "login_mod_dt")]
        [InlineData("Update_UserCounting_Info", "login_info", "login_code", "login_count_time", "1", null)]
        [InlineData("Check_User_ID", "login_info", "login_code", "login_chk", "1", null)]
        [InlineData("NullCheck_User_ID", "login_info", "login_code", "login_chk", "", null)]
        public void Each_Update_Changes_Its_Own_Row_Only(string method, string table, string key, string column, string expected, string stamp)
        {
            // Row 1 starts as '8' and row 2 as '9', so a write to row 1 shows as a change and a
            // stray write to row 2 shows as a failure.
            Db.Exec("DELETE FROM " + table);
            Db.Exec("INSERT INTO " + table + " (" + key + ", " + column + ") VALUES ('1', '8')");
            Db.Exec("INSERT INTO " + table + " (" + key + ", " + column + ") VALUES ('2', '9')");
            DataObject OBJ = new DataObject();
            foreach (FieldInfo field in typeof(DataObject).GetFields())
            {
                // Every string field becomes "1", so whichever field a method reads for its key or
                // new value, it points at row 1 and writes "1". NullCheck_User_ID is the one case
                // expected to leave empty text instead.
                if (field.FieldType == typeof(string)) field.SetValue(OBJ, "1");
            }
            // These statics are also set to "1", matching the company_info case's key and value
            // columns. That case then resolves to row 1 and value "1" whether it reads these
            // statics or the DataObject.
            TELNOLOR_MDIParent.SMS_Company_ProfileID = TELNOLOR_MDIParent.SMS_Company_SMS_URL_Link = "1";

            // GetMethod with a single DataObject parameter selects that overload, and a null
            // target requires the method to be static. An exception thrown inside arrives wrapped
            // in TargetInvocationException and fails the case.
            typeof(DataProvider_Update).GetMethod(method, new[] { typeof(DataObject) }).Invoke(null, new object[] { OBJ });

            Assert.Equal(expected, Db.Scalar("SELECT " + column + " FROM " + table + " WHERE " + key + " = 1").ToString());
            Assert.Equal("9", Db.Scalar("SELECT " + column + " FROM " + table + " WHERE " + key + " = 2").ToString());
            if (stamp != null)
            {
                // Only the date part of the stamp is compared, so the time of day it carries does
                // not matter.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(Db.Scalar("SELECT " + stamp + " FROM " + table + " WHERE " + key + " = 1")).Date);
            }
        }

        [Fact]
        public void Complete_Entry_Execute_Applies_All_Or_None()
        {
            // The first batch holds two valid inserts, so it must return true and leave exactly
            // two rows.
            Db.Exec("DELETE FROM item_head");
            DataObject OBJ = new DataObject();
            OBJ.StringQueries1.Add("INSERT INTO item_head (ih_code, ih_name) VALUES (1, 'A')");
            OBJ.StringQueries1.Add("INSERT INTO item_head (ih_code, ih_name) VALUES (2, 'B')");
            Assert.True(DataProvider_Delete.Complete_Entry_Execute(OBJ));
            Assert.Equal("2", Db.Scalar("SELECT COUNT(*) FROM item_head").ToString());

            OBJ.StringQueries1.Clear();
            OBJ.StringQueries1.Add("INSERT INTO item_head (ih_code, ih_name) VALUES (3, 'C')");
            // The second batch inserts a valid row and then writes to a table that does not exist.
            // The result must be false and the count must stay 2, so row 3 must not remain after
            // the failure.
            OBJ.StringQueries1.Add("INSERT INTO no_such_table (x) VALUES (1)");
            Assert.False(DataProvider_Delete.Complete_Entry_Execute(OBJ));
            Assert.Equal("2", Db.Scalar("SELECT COUNT(*) FROM item_head").ToString());
        }

        [Fact]
        public void UpdateDataBase_Fields_Stamps_The_Version_And_Swallows_Errors()
        {
            Db.Exec("DELETE FROM company_info");
            Db.Exec("INSERT INTO company_info (comp_profile_id, comp_db_version) VALUES (1, 0)");
            // Version 7 and counters of 3 differ from the row's 0 and from the expected 0, so each
            // assertion can only pass through a change made by the call.
            TELNOLOR_MDIParent.SMS_Software_Version_Update_No = 7;
            TELNOLOR_MDIParent.SMS_Company_FindTableUpdation = TELNOLOR_MDIParent.SMS_Company_FindRecordUpdation = 3;

            DataProvider_DBF.UpdateDataBase_Fields(new DataObject());

            Assert.Equal(7, Convert.ToInt32(Db.Scalar("SELECT comp_db_version FROM company_info")));
            Assert.Equal(0, TELNOLOR_MDIParent.SMS_Company_FindTableUpdation + TELNOLOR_MDIParent.SMS_Company_FindRecordUpdation);

            // A database that does not exist makes Open fail; the error must not escape.
            TELNOLOR_MDIParent.SMS_Software_db_Connection = Db.Connection.Replace("prinolio_test", "no_such_database");
            // Only the table counter is set back to 3. The call must return normally with the
            // database unreachable and still leave that counter at 0.
            TELNOLOR_MDIParent.SMS_Company_FindTableUpdation = 3;
            DataProvider_DBF.UpdateDataBase_Fields(new DataObject());
            Assert.Equal(0, TELNOLOR_MDIParent.SMS_Company_FindTableUpdation);
        }
    }
}
