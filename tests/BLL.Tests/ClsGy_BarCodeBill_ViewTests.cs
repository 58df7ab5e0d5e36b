/*
 * Inserts a unique barcode and a temporary weighing-bill line for the same material, then reads
 * the barcode with and without a matching source line. An unknown code gives null and a message.
 */
using System;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsGy_BarCodeBill_ViewTests
    {
        [Fact]
        public void BarCode_FoundWithItsSourceLine_UnknownRefused()
        {
            // A GUID fragment keeps the barcode unique across runs.
            string sCode = "T_bc" + Guid.NewGuid().ToString("N").Substring(0, 12), sErr = "";
            // The bill ID is the tick count modulo 10^9; the material ID is lBill + 7.
            long lBill = DateTime.Now.Ticks % 1000000000, lMater = lBill + 7;
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Gy_BarCodeBill (HBarCode,HBarCodeType,HMaterID,HQty,HBatchNo) values ('" + sCode + "','唯一条码'," + lMater + ",3,'B1')");
            oCn.RunProc("insert into KF_PonderationBillMain_Temp (HInterID,HMaterID,HQtyMust,HSourceInterID,HSourceEntryID,HSourceBillNo) values (" + lBill + "," + lMater + ",5,88,2,'SO88')");
            try
            {
                ClsGy_BarCodeBill_View oView = new ClsGy_BarCodeBill_View();
                bool bSource = false;
                // The bill has a line for the barcode's material, so bSource is set and the source
                // fields come from that line. HinitQty takes the line's HQtyMust of 5.
                Model.ClsGy_BarCodeBill_WMS_Model_View m = oView.get_InfoByBarCode_Source(sCode, lBill, ref bSource, ref sErr);
                Assert.True(bSource);
                Assert.Equal(("唯一条码", 3.0, "B1", lMater), (m.HBarCodeType, m.HQty, m.HBatchNo, m.HMaterID));
                Assert.Equal(("SO88", 88L, 2L, 5.0), (m.HSourceBillNo, m.HSourceInterID, m.HSourceEntryID, m.HinitQty));

                bSource = false;
                // Bill lBill + 1 has no line, so bSource stays false and HSourceBillNo is "".
                m = oView.get_InfoByBarCode_Source(sCode, lBill + 1, ref bSource, ref sErr);
                Assert.False(bSource);
                Assert.Equal("", m.HSourceBillNo);

                // An unknown code returns null with "无效条码" in sErr.
                Assert.Null(oView.get_InfoByBarCode(sCode + "x", ref sErr));
                Assert.Equal("无效条码", sErr);
            }
            finally
            {
                oCn.RunProc("delete from Gy_BarCodeBill where HBarCode='" + sCode + "'");
                oCn.RunProc("delete from KF_PonderationBillMain_Temp where HInterID=" + lBill);
            }
        }
    }
}
