/*
 * Runs Gy_OpenTmp records through the controller and view: add, read by number or ID,
 * duplicate-number check, modify, delete. It also tests parent and child lookups, where a stopped
 * record is not found as a parent.
 */
using System;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsGy_OpenTmpTests
    {
        /// <summary>
        /// Fills the controller's model, adds it, and reads it back by number to check the three
        /// fields. It returns the new HItemID.
        /// </summary>
        private static long Add(ClsGy_OpenTmp_Ctl c, string sNo, string sName)
        {
            c.oModel.HNumber = sNo; c.oModel.HName = sName; c.oModel.HModel = "A4";
            Assert.True(c.AddNew());
            ClsGy_OpenTmp_View v = new ClsGy_OpenTmp_View();
            Assert.True(v.GetInfoByNumber(sNo));
            Assert.Equal(new[] { sNo, sName, "A4" }, new[] { v.oModel.HNumber, v.oModel.HName, v.oModel.HModel });
            return v.oModel.HItemID;
        }

        [Fact]
        public void AddModifyDelete_ThroughTheControllerAndView()
        {
            string sNo = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            ClsGy_OpenTmp_Ctl c = new ClsGy_OpenTmp_Ctl();
            ClsGy_OpenTmp_View v = new ClsGy_OpenTmp_View();
            // The apostrophe in the name checks that quoted text survives the insert.
            long id = Add(c, sNo, "模板'一");
            try
            {
                // With ID 0 any record with the number counts; passing the record's own ID
                // excludes it.
                Assert.True(c.HavSameNumber(0, sNo));
                Assert.False(c.HavSameNumber(id, sNo));
                c.oModel.HName = "模板二";
                c.oModel.HModel = "A5";
                Assert.True(c.ModifyByID(id));
                Assert.True(v.GetInfoByID(id));
                Assert.Equal(new[] { "模板二", "A5" }, new[] { v.oModel.HName, v.oModel.HModel });
            }
            finally
            {
                // The delete is asserted in finally, so the record is gone before GetInfoByID is
                // checked below.
                Assert.True(c.DeleteByID(id));
            }
            Assert.False(v.GetInfoByID(id));
        }

        [Fact]
        public void ParentAndChild_AStoppedRecordIsNoParent()
        {
            string sNo = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            ClsGy_OpenTmp_Ctl c = new ClsGy_OpenTmp_Ctl();
            long id = Add(c, sNo, "上级");
            ClsCN oCn = new ClsCN();
            try
            {
                Assert.False(c.HavChildCodes(id));
                // A child row whose HParentID points at id makes HavChildCodes true.
                oCn.RunProc("insert into Gy_OpenTmp (HNumber,HName,HParentID) values ('" + sNo + "C','下级'," + id + ")");
                Assert.True(c.HavChildCodes(id));

                c = new ClsGy_OpenTmp_Ctl();
                // Passing the record's own ID makes it no parent of itself; with 0 it is found,
                // and its data is loaded into oModel.
                Assert.False(c.HavParentCode(sNo, id));
                Assert.True(c.HavParentCode(sNo, 0));
                Assert.Equal(id, c.oModel.HItemID);
                Assert.Equal("上级", c.oModel.HName);
                oCn.RunProc("update Gy_OpenTmp set HStopflag=1 where HItemID=" + id);
                // Once HStopflag is 1, the same number is no longer found as a parent.
                Assert.False(c.HavParentCode(sNo, 0));
            }
            finally
            {
                // Deletes the parent and the child together.
                oCn.RunProc("delete from Gy_OpenTmp where HItemID=" + id + " or HParentID=" + id);
            }
        }
    }
}
