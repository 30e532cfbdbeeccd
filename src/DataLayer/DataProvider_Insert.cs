// PLACEHOLDER (being written): signatures only.
using System;
using PRINOLIO.BusinessLayer;

namespace PRINOLIO.DataLayer
{
    class DataProvider_Insert
    {
        public static string Save_Complete_MR_Informations(DataObject OBJ) { throw new NotImplementedException(); }
        public static string Complete_Entry_Execute_With_ShowError(DataObject OBJ) { throw new NotImplementedException(); }
    }
}
