using System;
using System.Data;

namespace PRINOLIO
{
    /// <summary>
    /// Typed data set behind the report layouts: one table of twelve text columns that the
    /// layouts read as data source "DataSet1".
    /// </summary>
    public class TELNOLOR_DataSet : DataSet
    {
        public TELNOLOR_DataSet()
        {
            DataSetName = "TELNOLOR_DataSet";
            Tables.Add(new TELNOLOR_DataTableDataTable());
        }

        public class TELNOLOR_DataTableDataTable : DataTable
        {
            public TELNOLOR_DataTableDataTable() : base("TELNOLOR_DataTable")
            {
                for (int i = 1; i <= 12; i++)
                {
                    Columns.Add("DataColumn" + i.ToString(), typeof(string));
                }
            }
        }
    }
}
