/*
 * Checks that ClsXt_SystemParameter.ShowBill maps each Xt_SystemParameter key onto a field of
 * omodel and turns a key with no row into an empty string. The two rows the test changes are saved
 * first and put back in finally.
 */
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsXt_SystemParameterTests
    {
        [Fact]
        public void ShowBill_LoadsEachKeyAndGivesEmptyForAMissingRow()
        {
            ClsCN oCn = new ClsCN();
            // Both keys need a row with a text value here, or the cast or Rows[0] throws before
            // the test starts.
            string sOld = (string)oCn.RunProcReturn("select HValue from Xt_SystemParameter where HKey='WMS_CampanyName'", "t").Tables[0].Rows[0][0];
            string sOldMul = (string)oCn.RunProcReturn("select HValue from Xt_SystemParameter where HKey='Kf_SellOutBill_MulSourceBill'", "t").Tables[0].Rows[0][0];
            try
            {
                oCn.RunProc("update Xt_SystemParameter set HValue='altatia' where HKey='WMS_CampanyName'");
                oCn.RunProc("delete from Xt_SystemParameter where HKey='Kf_SellOutBill_MulSourceBill'");
                ClsXt_SystemParameter oPar = new ClsXt_SystemParameter();
                string sErr = "";
                Assert.True(oPar.ShowBill(ref sErr), sErr);
                Assert.Equal("altatia", oPar.omodel.WMS_CampanyName);
                Assert.Equal("", oPar.omodel.Kf_SellOutBill_MulSourceBill);
            }
            finally
            {
                oCn.RunProc("update Xt_SystemParameter set HValue='" + sOld + "' where HKey='WMS_CampanyName'");
                // The deleted row is inserted again rather than updated.
                oCn.RunProc("insert into Xt_SystemParameter (HKey,HValue) values ('Kf_SellOutBill_MulSourceBill','" + sOldMul + "')");
            }
        }
    }
}
