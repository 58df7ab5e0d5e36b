/*
 * Holds the Insert helper the other base-data tests share, and tests the ClsIF_*_View wrappers.
 * Records are found by ID, number or name, a miss gives null, a bad filter gives null with the
 * error in sErr, and a stock place is looked up only within its warehouse.
 */
using System;
using System.Data;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsIF_ViewsTests
    {
        /// <summary>
        /// Inserts a row of table sTable with number sNumber and the other columns given, returns its HItemID
        /// </summary>
        internal static long Insert(ClsCN oCn, string sTable, string sNumber, string sCols = "", string sValues = "")
        {
            // sCols and sValues each start with a comma and are appended to the column and value
            // lists. sValues must already be SQL literals, with strings quoted.
            oCn.RunProc("insert into " + sTable + " (HNumber,HName" + sCols + ") values ('" + sNumber + "','名" + sNumber + "'" + sValues + ")");
            // Taking max(HItemID) for the number returns the newest row if the number already
            // exists.
            return Convert.ToInt64(oCn.RunProcReturn("select max(HItemID) from " + sTable + " where HNumber='" + sNumber + "'", "t").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void Wrapper_ListAndRecord_NullWithMessageOnError()
        {
            ClsCN oCn = new ClsCN();
            long id = Insert(oCn, "Gy_Department", "T_if01");
            long src = Insert(oCn, "Gy_Source", "T_if02");
            try
            {
                string sErr = "";
                ClsIF_Department_View v = new ClsIF_Department_View();
                // The filter is added as an extra and-clause.
                DataTable t = v.GetList(" and HNumber like 'T_if%'", ref sErr).Tables[0];
                Assert.Equal("名T_if01", t.Rows[0]["HName"]);
                Model.ClsGy_Department_Model m = v.GetInfoByID(id, ref sErr);
                Assert.Equal((id, "T_if01", "名T_if01"), (m.HItemID, m.HNumber, m.HName));
                // An ID with no row gives null.
                Assert.Null(v.GetInfoByID(id + 1000000, ref sErr));
                ClsIF_Source_View vs = new ClsIF_Source_View();
                Assert.Equal((src, src), (vs.GetInfoByNumber("T_if02", ref sErr).HItemID, vs.GetInfoByName("名T_if02", ref sErr).HItemID));
                // Passing the number to GetInfoByName finds nothing, because the name is "名" plus
                // the number.
                Assert.Null(vs.GetInfoByName("T_if02", ref sErr));
                Assert.Equal("", sErr);
                // An invalid column gives null; sErr starts with a comma and names the column.
                Assert.Null(v.GetList(" and HNoSuchColumn=1", ref sErr));
                Assert.StartsWith(",", sErr);
                Assert.Contains("HNoSuchColumn", sErr);
            }
            finally
            {
                oCn.RunProc("delete from Gy_Department where HItemID=" + id);
                oCn.RunProc("delete from Gy_Source where HItemID=" + src);
            }
        }

        [Fact]
        public void StockPlace_LookedUpWithItsWarehouse()
        {
            ClsCN oCn = new ClsCN();
            // HSPFlag 1 on the warehouse shows up as HIsStockMgr true below.
            long wh = Insert(oCn, "Gy_Warehouse", "T_ifW", ",HSPFlag", ",1");
            long sp = Insert(oCn, "Gy_StockPlace", "T_ifS", ",HWHID,HSPGroupID", "," + wh + ",3");
            try
            {
                string sErr = "";
                ClsIF_StockPlace_View v = new ClsIF_StockPlace_View();
                // The model carries the warehouse's number and name along with the stock place.
                Model.ClsGy_StockPlace_Model m = v.GetInfoByID(sp, wh, ref sErr);
                Assert.Equal(("名T_ifS", wh, "T_ifW", "名T_ifW", 3L), (m.HName, m.HWHID, m.HWhNumber, m.HWhName, m.HSPGroupID));
                // The same stock place under another warehouse ID is not found.
                Assert.Null(v.GetInfoByID(sp, wh + 1, ref sErr));
                // The overload with an int third argument returns a DataSet instead of a model,
                // and null on a miss.
                Assert.Equal("T_ifS", v.GetInfoByID(sp, wh, 0).Tables[0].Rows[0]["HNumber"]);
                Assert.Null(v.GetInfoByID(sp, wh + 1, 0));
                Assert.True(new ClsIF_Warehouse_View().GetInfoByID(wh, ref sErr).HIsStockMgr);
                Assert.Equal("", sErr);
            }
            finally
            {
                oCn.RunProc("delete from Gy_StockPlace where HItemID=" + sp);
                oCn.RunProc("delete from Gy_Warehouse where HItemID=" + wh);
            }
        }
    }
}
