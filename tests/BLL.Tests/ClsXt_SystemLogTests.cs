using System.Data;
using BLL;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsXt_SystemLogTests
    {
        [Fact]
        public void DeleteByID_RemovesTheEntryThroughTheView()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Xt_SystemLog (HNumber,GeginDate,userid,WorkList) values ('T1',now(),'测试','删除测试')");
            long id = (long)oCn.RunProcReturn("select max(HItemID) from Xt_SystemLog", "t").Tables[0].Rows[0][0];
            Assert.True(new ClsXt_SystemLog().DeleteByID(id));
            Assert.Equal(0, oCn.RunProcReturn("select * from h_v_Xt_SystemLogList where id=" + id, "t").Tables[0].Rows.Count);
        }
    }
}
