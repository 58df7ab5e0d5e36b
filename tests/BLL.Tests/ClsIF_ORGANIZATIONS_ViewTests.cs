/*
 * Looks up an organisation by name for its ID and number and checks the full list; an unknown name
 * gives -1 and "".
 */
using System;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsIF_ORGANIZATIONS_ViewTests
    {
        [Fact]
        public void LookUpByName_GivesIdNumberAndList()
        {
            // The name holds an apostrophe, so the insert doubles it and the lookups must handle
            // it.
            string sNo = "O" + Guid.NewGuid().ToString("N").Substring(0, 12), sName = "组织'" + sNo, sErr = "";
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Gy_ORGANIZATIONS (HNumber,HName) values ('" + sNo + "','" + sName.Replace("'", "''") + "')");
            long id = Convert.ToInt64(oCn.RunProcReturn("select HItemID from Gy_ORGANIZATIONS where HNumber='" + sNo + "'", "t").Tables[0].Rows[0][0]);
            try
            {
                ClsIF_ORGANIZATIONS_View v = new ClsIF_ORGANIZATIONS_View();
                Assert.Equal(id, v.get_ORGANIZATIONSIDByName(sName, ref sErr));
                Assert.Equal(sNo, v.get_ORGANIZATIONSNOByName(sName, ref sErr));
                // A name that matches nothing gives -1 for the ID and "" for the number.
                Assert.Equal(-1, v.get_ORGANIZATIONSIDByName(sName + "x", ref sErr));
                Assert.Equal("", v.get_ORGANIZATIONSNOByName(sName + "x", ref sErr));
                // The list contains the new organisation exactly once.
                Assert.Single(v.get_ORGANIZATIONSList(ref sErr).Tables[0].Select("HItemID=" + id));
                Assert.Equal("", sErr);
            }
            finally
            {
                oCn.RunProc("delete from Gy_ORGANIZATIONS where HItemID=" + id);
            }
        }
    }
}
