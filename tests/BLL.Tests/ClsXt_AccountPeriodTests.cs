/*
 * Checks accounting periods against the database: a period is added under a year far from real
 * data, read back through ClsXt_AccountPeriodHlp, renumbered and deleted, and other periods are
 * closed and reopened so the global current year and period move. Each test adds its own periods
 * and deletes them in finally. iYear must stay the earliest year with open periods, or closing
 * would act on some other period.
 */
using System.Diagnostics;
using Pub_Class;
using Xunit;

namespace BLL.Tests
{
    public class ClsXt_AccountPeriodTests
    {
        // An early year of its own, so the test's periods are the current (first open) ones.
        private static readonly int iYear = 1100 + Process.GetCurrentProcess().Id % 800;

        private static void Add(int iPeriod)
        {
            // Dates are built as year-0N-dd, so the period must be 1 to 9 to keep a two-digit
            // month. HEndFlag is passed true here, yet the first test expects it to read back
            // false.
            ClsXt_AccountPeriod o = new ClsXt_AccountPeriod { HYear = iYear, HPeriod = iPeriod, HBeginDate = iYear + "-0" + iPeriod + "-01", HEndDate = iYear + "-0" + iPeriod + "-28", HEndFlag = true };
            Assert.True(o.AddNew());
        }

        [Fact]
        public void AddModifyDelete_NewPeriodStartsOpen()
        {
            ClsXt_AccountPeriod o = new ClsXt_AccountPeriod();
            Add(1);
            try
            {
                Assert.True(o.HavSameNumber(iYear, 1));
                // A second period with the same year and number is refused.
                Assert.False(new ClsXt_AccountPeriod { HYear = iYear, HPeriod = 1 }.AddNew());
                ClsXt_AccountPeriodHlp h = new ClsXt_AccountPeriodHlp();
                Assert.True(h.GetInfoByID(iYear, 1));
                Assert.False(h.HEndFlag);
                Assert.Equal(new System.DateTime(iYear, 1, 28).ToShortDateString(), h.HEndDate);

                // Renumbers period 1 to 2 through ModifyByID keyed on the old number, with the end
                // date set equal to the begin date.
                o.HYear = iYear; o.HPeriod = 2; o.HBeginDate = h.HBeginDate; o.HEndDate = h.HBeginDate;
                Assert.True(o.ModifyByID(iYear, 1));
                Assert.False(o.HavSameNumber(iYear, 1));
                Assert.True(h.GetInfoByID(iYear, 2));
                Assert.Equal(h.HBeginDate, h.HEndDate);
            }
            finally
            {
                Assert.True(o.DeleteByID(iYear, 2));
                // Not asserted, so the cleanup still reaches period 1 when the renumbering failed.
                o.DeleteByID(iYear, 1);
            }
            Assert.False(o.HavSameNumber(iYear, 2));
        }

        [Fact]
        public void CloseAndReopen_MoveTheCurrentPeriod()
        {
            ClsXt_AccountPeriod o = new ClsXt_AccountPeriod();
            ClsXt_AccountPeriodHlp h = new ClsXt_AccountPeriodHlp();
            Add(3);
            Add(4);
            try
            {
                // Closing acts on the first open period, 3: it marks it ended and makes period 4
                // current.
                Assert.True(o.CloseAcc());
                Assert.Equal(new[] { iYear, 4 }, new[] { ClsPub.CurYear, ClsPub.CurPeriod });
                Assert.True(h.GetInfoByID(iYear, 3) && h.HEndFlag);

                Assert.True(o.UnCloseAcc());
                Assert.Equal(new[] { iYear, 3 }, new[] { ClsPub.CurYear, ClsPub.CurPeriod });
                Assert.True(h.GetInfoByID(iYear, 3));
                Assert.False(h.HEndFlag);
            }
            finally
            {
                o.DeleteByID(iYear, 3);
                o.DeleteByID(iYear, 4);
            }
        }
    }
}
