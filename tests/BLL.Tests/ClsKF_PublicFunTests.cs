/*
 * Tests ClsKF_PublicFun against the live database: allocating a new bill number and id, the
 * module-right check in both ERP modes, and the user lookup by name and password. Each test builds
 * its names from clock ticks and deletes its rows in a finally block.
 */
using System;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsKF_PublicFunTests
    {
        private readonly ClsCN oCn = new ClsCN();

        [Fact]
        public void MaxBillNoAndID_AllocatesANewPair_AndRefusesATakenOne()
        {
            // A bill type not seen before, so its counters start fresh and the first pair is
            // predictable.
            string sType = "KFT" + DateTime.Now.Ticks % 100000;
            string sNo = "", sErr = "";
            long iID = 0;
            try
            {
                // For a fresh type the first id is 1 and the number is the type plus six digits;
                // for example, KFT12345 gives KFT12345000001.
                Assert.True(new ClsKF_PublicFun().get_MaxBillNoAndID(sType, ref sNo, ref iID, ref sErr), sErr);
                Assert.Equal(1, iID);
                Assert.Equal(sType + "000001", sNo);
                // The next number is already a bill in the ERP.
                oCn.RunProc("insert into HXErp_K3.ICStockBill (FInterID,FBillNo,FTranType) values (" + (iID + 1 + 900000000) + ",'" + sType + "000002',1)");
                // The next number already exists among the ERP stock bills, so allocation is
                // refused.
                Assert.False(new ClsKF_PublicFun().get_MaxBillNoAndID(sType, ref sNo, ref iID, ref sErr));
                Assert.Equal("存在重复单据内码或单据号的单据，不允许新增，请退出后重新登录！", sErr);
            }
            finally
            {
                oCn.RunProc("delete from HXErp_K3.ICStockBill where FBillNo like '" + sType + "%'");
                oCn.RunProc("delete from Xt_BillIDSet where HKey='" + sType + "'");
                oCn.RunProc("delete from Xt_BillCodeSet where HBillType='" + sType + "'");
            }
        }

        [Fact]
        public void CheckModRight_NeedsTheRight_AndInWiseModeTheK3User()
        {
            string sUser = "kft" + DateTime.Now.Ticks % 100000;
            string sErr = "";
            try
            {
                Assert.False(new ClsKF_PublicFun().CheckModRight("Kf_MateOutBill", sUser, ref sErr));
                Assert.Equal("您没有权限,请与管理员联系！", sErr);
                oCn.RunProc("insert into System_UserRight (Czymc,HRightName) values ('" + sUser + "','Kf_MateOutBill')");
                Assert.True(new ClsKF_PublicFun().CheckModRight("Kf_MateOutBill", sUser, ref sErr), sErr);
                // In WISE mode the right alone is not enough: the user name must also exist as an
                // ERP user.
                oCn.RunProc("update Xt_SystemParameter set HValue='WISE' where HKey='Kf_MateOutBill_ERPMode'");
                Assert.False(new ClsKF_PublicFun().CheckModRight("Kf_MateOutBill", sUser, ref sErr));
                Assert.Equal("您的用户没有绑定金蝶账号,请与管理员联系！", sErr);
                oCn.RunProc("insert into HXErp_K3.t_User (FUserID,FName) values (" + DateTime.Now.Ticks % 100000 + ",'" + sUser + "')");
                Assert.True(new ClsKF_PublicFun().CheckModRight("Kf_MateOutBill", sUser, ref sErr), sErr);
            }
            finally
            {
                oCn.RunProc("update Xt_SystemParameter set HValue='CLOUD' where HKey='Kf_MateOutBill_ERPMode'");
                oCn.RunProc("delete from System_UserRight where Czymc='" + sUser + "'");
                oCn.RunProc("delete from HXErp_K3.t_User where FName='" + sUser + "'");
            }
        }

        [Fact]
        public void GetUser_FindsTheUserByNameAndPassword()
        {
            string sUser = "kft" + DateTime.Now.Ticks % 100000;
            string sErr = "";
            // The password is stored in the form StrToPsd gives; the test expects get_User, given
            // the plain password, to find the row.
            oCn.RunProc("insert into Gy_Czygl (Czybm,Czymc,Czmm) values ('" + sUser + "','" + sUser + "','" + Pub_Class.ClsPub.StrToPsd("pw") + "')");
            try
            {
                Assert.Equal(sUser, new ClsKF_PublicFun().get_User(sUser, "pw", ref sErr).Tables[0].Rows[0]["Czymc"]);
                Assert.Empty(new ClsKF_PublicFun().get_User(sUser, "wrong", ref sErr).Tables[0].Rows);
            }
            finally
            {
                oCn.RunProc("delete from Gy_Czygl where Czybm='" + sUser + "'");
            }
        }
    }
}
