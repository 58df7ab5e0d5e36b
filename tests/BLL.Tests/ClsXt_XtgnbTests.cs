/*
 * Checks the function table Xt_Xtgnb. Rows are added, duplicate codes are spotted, rows are read
 * through ClsXt_XtgnbHlp, modified with all their flags and deleted, and parents and children are
 * found through the child's sjgnbm. Codes carry a random GUID part so runs do not collide, and
 * rows are deleted in finally.
 */
using System;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsXt_XtgnbTests
    {
        private static long Add(string sCode, string sName, string sParent)
        {
            ClsXt_Xtgnb o = new ClsXt_Xtgnb { gnbm = sCode, gnmc = sName, gnsy = "sy", gnms = "ms", sjgnbm = sParent, MenuList = true, useflag = true };
            Assert.True(o.AddNew());
            // AddNew returns only a bool, so the id is taken as the largest one with the code. The
            // cast needs the column to come back as a 64-bit integer.
            return (long)new ClsCN().RunProcReturn("select max(id) from Xt_Xtgnb where gnbm='" + sCode + "'", "t").Tables[0].Rows[0][0];
        }

        [Fact]
        public void AddModifyDelete_KeepsTheRowAndItsFlags()
        {
            string sCode = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            long id = Add(sCode, "功能'一", "");
            string s = "";
            try
            {
                ClsXt_Xtgnb o = new ClsXt_Xtgnb();
                Assert.True(o.HavSameNumber(0, sCode));
                // The first argument is an id left out of the search: with 0 the row is found,
                // with its own id it is not.
                Assert.False(o.HavSameNumber(id, sCode));
                ClsXt_XtgnbHlp h = new ClsXt_XtgnbHlp();
                Assert.True(h.GetInfoByID(id, ref s));
                Assert.Equal("功能'一", h.gnmc);
                Assert.True(h.MenuList && h.useflag && !h.mjbz && !h.RightFlag);

                // MenuList is left false on this fresh object, and the row reads back with it
                // false, so ModifyByID writes every flag, not just the ones that were set.
                o.gnbm = sCode; o.gnmc = "功能二"; o.gnsy = "sy"; o.gnms = "ms"; o.sjgnbm = ""; o.mjbz = true;
                Assert.True(o.ModifyByID(id));
                h = new ClsXt_XtgnbHlp();
                Assert.True(h.GetInfoByID(id, ref s));
                Assert.Equal("功能二", h.gnmc);
                Assert.True(h.mjbz && !h.MenuList);
            }
            finally
            {
                Assert.True(new ClsXt_Xtgnb().DeleteByID(id, ref s));
            }
            Assert.False(new ClsXt_XtgnbHlp().GetInfoByID(id, ref s));
        }

        [Fact]
        public void ParentAndChildCodes_AreFoundThroughTheChildsParentCode()
        {
            // A child holds its parent's code in sjgnbm.
            string sParent = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            long idParent = Add(sParent, "上级", "");
            long idChild = 0;
            string s = "";
            try
            {
                // Only RightFlag is set, so the parent's MenuList is stored false, as checked
                // below.
                ClsXt_Xtgnb o = new ClsXt_Xtgnb { gnbm = sParent, gnmc = "上级", sjgnbm = "", RightFlag = true };
                Assert.True(o.ModifyByID(idParent));
                Assert.False(o.HavChildCodes(idParent));
                idChild = Add("C" + Guid.NewGuid().ToString("N").Substring(0, 12), "下级", sParent);

                Assert.True(o.HavChildCodes(idParent));
                Assert.False(o.HavChildCodes(idChild));
                o = new ClsXt_Xtgnb();
                // Given the parent's code, the call is true for the child's id but not for the
                // parent's own, and it loads the parent's fields into o.
                Assert.False(o.HavParentCode(sParent, idParent));
                Assert.True(o.HavParentCode(sParent, idChild));
                Assert.Equal(idParent, o.id);
                Assert.Equal("上级", o.gnmc);
                Assert.True(o.RightFlag && !o.MenuList);
            }
            finally
            {
                // The child is deleted first; idChild is still 0 if adding it failed.
                new ClsXt_Xtgnb().DeleteByID(idChild, ref s);
                new ClsXt_Xtgnb().DeleteByID(idParent, ref s);
            }
        }
    }
}
