/*
 * Seeds three inventory batches of one fresh item (B1 with 0, B3 with 2, B2 with 5) and checks the
 * batch lookup: B2 for versions 12.0 and 12.1, and an empty string for version 11.0 or for an item
 * without stock.
 */
using System;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsK3Pub_BLLTests
    {
        [Fact]
        public void BatchNo_IsTheFirstBatchInStock_ForKnownVersions()
        {
            long iMat = DateTime.Now.Ticks % 1000000000000;
            ClsCNK3 oCn = new ClsCNK3();
            oCn.RunProc("insert into ICInventory (FItemID,FBatchNo,FQty) values (" + iMat + ",'B1',0),(" + iMat + ",'B3',2),(" + iMat + ",'B2',5)");
            try
            {
                Assert.Equal("B2", ClsK3Pub_BLL.Fun_GetBatchNo_K3(iMat, "12.0"));
                Assert.Equal("B2", ClsK3Pub_BLL.Fun_GetBatchNo_K3(iMat, "12.1"));
                Assert.Equal("", ClsK3Pub_BLL.Fun_GetBatchNo_K3(iMat, "11.0"));
                Assert.Equal("", ClsK3Pub_BLL.Fun_GetBatchNo_K3(iMat + 1, "12.0"));
            }
            finally
            {
                oCn.RunProc("delete from ICInventory where FItemID=" + iMat);
            }
        }
    }
}
