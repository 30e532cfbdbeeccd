/*
 * Checks two data-layer behaviours against the test database. The first is that a batch of SQL
 * statements containing one bad statement returns a non-empty error text and leaves mr_info and
 * mr_item empty. The second is that the financial-year lookups on mr_info see only rows of the
 * requested type dated on or after the financial starting date. xUnit builds a new instance for
 * every test, so the constructor empties both tables before each one, and the counts and lookups
 * always start from nothing.
 */
using System;
using PRINOLIO.BusinessLayer;
using PRINOLIO.DataLayer;
using Xunit;

namespace PRINOLIO.Tests
{
    // The data layer under the material receipt: batches that fail, and the financial-year lookups.
    public class DataProviderReportingTests
    {
        public DataProviderReportingTests()
        {
            Db.Use();
            Db.Exec("DELETE FROM mr_info");
            Db.Exec("DELETE FROM mr_item");
        }

        [Fact]
        public void A_Failing_Statement_Returns_Its_Error_And_Saves_Nothing()
        {
            DataObject OBJ = new DataObject();
            // Every public DataObject field whose name begins with DO_MR_ is set to "0" through
            // reflection, so no header field is left unset. The five date fields are then
            // overwritten with today in dd/MM/yyyy form.
            foreach (System.Reflection.FieldInfo field in typeof(DataObject).GetFields())
            {
                if (field.Name.StartsWith("DO_MR_")) field.SetValue(OBJ, "0");
            }
            OBJ.DO_MR_MRDt = OBJ.DO_MR_PurBDt = OBJ.DO_MR_ewb_Dt = OBJ.DO_MR_einv_Dt = OBJ.DO_MR_BiltyDt = DateTime.Today.ToString("dd/MM/yyyy");
            // Both statements stop after an opening quote for mri_mr_id, so they are not complete
            // SQL as written, and the second gives the quantity as 'ten'. The test expects a
            // non-empty error text and no rows in either table, the header included.
            OBJ.StringQueries1.Add("INSERT INTO mr_item (mri_type, mri_qty, mri_mr_id) VALUES ('1', '10', '");
            OBJ.StringQueries1.Add("INSERT INTO mr_item (mri_type, mri_qty, mri_mr_id) VALUES ('1', 'ten', '");

            Assert.NotEqual("", DataProvider_Insert.Save_Complete_MR_Informations(OBJ));
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM mr_info").ToString());
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM mr_item").ToString());

            // The same failure through the other entry point. A valid insert followed by one with
            // a text quantity must leave mr_item empty, so the first insert must not survive the
            // second one failing.
            OBJ.StringQueries1.Clear();
            OBJ.StringQueries1.Add("INSERT INTO mr_item (mri_type, mri_qty) VALUES (1, 10)");
            OBJ.StringQueries1.Add("INSERT INTO mr_item (mri_type, mri_qty) VALUES (1, 'ten')");
            Assert.NotEqual("", DataProvider_Insert.Complete_Entry_Execute_With_ShowError(OBJ));
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM mr_item").ToString());
        }

        [Fact]
        public void Financial_Year_Lookups_See_Only_Receipts_Of_This_Year()
        {
            // Three receipts are seeded: number 5 of type 1 on the starting date, number 9 of type
            // 1 the day before it, and number 8 of type 2 on the starting date. For type 1 only
            // number 5 is in the year, so the maximum is 5 and not 9 or 8, and lookups of 9 give
            // empty text.
            DateTime start = TELNOLOR_MDIParent.SMS_Date_Financial_Starting;
            Db.Exec("INSERT INTO mr_info (mr_id, mr_type, mr_no, mr_dt) VALUES (1, 1, 5, '" + start.ToString("yyyy-MM-dd") + "')");
            Db.Exec("INSERT INTO mr_info (mr_id, mr_type, mr_no, mr_dt) VALUES (2, 1, 9, '" + start.AddDays(-1).ToString("yyyy-MM-dd") + "')");
            Db.Exec("INSERT INTO mr_info (mr_id, mr_type, mr_no, mr_dt) VALUES (3, 2, 8, '" + start.ToString("yyyy-MM-dd") + "')");

            Assert.Equal("5", DataProvider_Reporting.Get_MAX_MR_EntryNumber_inFY(1));
            Assert.Equal("5", DataProvider_Reporting.Get_MR_Number_From_MR_Number_inFY("5", 1));
            Assert.Equal("", DataProvider_Reporting.Get_MR_Number_From_MR_Number_inFY("9", 1));
            Assert.Equal("1", DataProvider_Reporting.Get_ID_From_GRN_MR_EntryNumber_inFY("5", 1));
            Assert.Equal("", DataProvider_Reporting.Get_ID_From_GRN_MR_EntryNumber_inFY("9", 1));
            // The last date for receipt 5 comes back as text that converts to the starting date
            // itself.
            Assert.Equal(start, Convert.ToDateTime(DataProvider_Reporting.Get_Last_Date_in_MR_Info(5, 1)));
            Assert.Equal("", DataProvider_Reporting.Get_Last_Date_in_MR_Info(9, 1));
        }
    }
}
