// PLACEHOLDER (being written): signatures only.
using System;
using System.Data;
using PRINOLIO.BusinessLayer;

namespace PRINOLIO.DataLayer
{
    class DataProvider_Reporting
    {
        public static string Get_MAX_MR_EntryNumber_inFY(int TYPE) { throw new NotImplementedException(); }
        public static string Get_MR_Number_From_MR_Number_inFY(string NUMBER, int TYPE) { throw new NotImplementedException(); }
        public static string Get_ID_From_GRN_MR_EntryNumber_inFY(string NUMBER, int TYPE) { throw new NotImplementedException(); }
        public static string Get_Last_Date_in_MR_Info(int NUMBER, int TYPE) { throw new NotImplementedException(); }
        public static DataTable List_ALL_ItemHeadName_From_ItemHeadProfile(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable GET_ALL_ItemName_From_Profile(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable Get_MRN_Display_Info(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataSet Get_MR_GRN_Item_Display_Info(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable Get_PName_From_UseBy_PO(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable Get_Some_Party_Information_From_PName(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable Get_Active_Nature_Name(DataObject OBJ) { throw new NotImplementedException(); }
        public static string GET_NatureCode_FROM_NatureName(string NAME) { throw new NotImplementedException(); }
        public static DataTable Activated_IH_Name_UsedBy_PurchaseOrder(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable Activated_ItemName_UsedBy_PurchaseOrder(DataObject OBJ) { throw new NotImplementedException(); }
        public static string Get_IHCode_by_IHName(string NAME) { throw new NotImplementedException(); }
        public static string Get_ItemCode_From_ItemName(string NAME) { throw new NotImplementedException(); }
        public static string Get_HSN_SAC_Code_From_ItemCode(string CODE) { throw new NotImplementedException(); }
        public static DataSet Get_Balanced_PurchaseOrder_FOR_GRN_MR(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataTable List_Complete_ItemHead_Name(DataObject OBJ) { throw new NotImplementedException(); }
        public static DataSet Get_Store_Stock_Register_With_Value(DataObject OBJ) { throw new NotImplementedException(); }
    }
}
