/*
 * Drives the message bill form end to end: toolbar items are clicked by name, fields are set by
 * control name, and the stored rows in OA_EmpMessageBillMain and OA_EmpMessageBillSub are checked.
 * The constructor sets a fixed current user, so every bill a test makes carries that user as
 * maker, and CleanUp can remove them all along with the user's rights. Replies to the dialogs each
 * click raises are queued beforehand through Ui.Answer. Open waits until the form has filled in a
 * bill number before a test goes on.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class OA_EmpMessageBillTests
    {
        private const string sUser = "消息测试";

        public OA_EmpMessageBillTests()
        {
            Pub_Class.ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Pub_Class.ClsPub.CurUserName = sUser;
        }

        /// <summary>
        /// Runs any statement. For one that returns no table, such as a delete or insert, the
        /// result is null and callers ignore it.
        /// </summary>
        private static DataTable Sql(string sSql)
        {
            DataSet ds = new ClsCN().RunProcReturn(sSql, "t");
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        // Removes the bills this class made (AddBill records the current user as maker) and the rights it granted.
        private static void CleanUp()
        {
            // The left join lets a main row with no entries be deleted as well.
            Sql("delete s, m from OA_EmpMessageBillMain m left join OA_EmpMessageBillSub s on s.HInterID=m.HInterID where m.HMaker='" + sUser + "'");
            Sql("delete from System_UserRight where Czymc='" + sUser + "'");
        }

        /// <summary>
        /// Saves a bill with one entry directly through ClsOA_EmpMessageBill and returns the
        /// interior id that AddBill set.
        /// </summary>
        private static long NewBill(string sBillNo)
        {
            ClsOA_EmpMessageBill oBill = new ClsOA_EmpMessageBill();
            oBill.omodel.HBillNo = sBillNo;
            oBill.omodel.HDate = DateTime.Today;
            oBill.omodel.HReceiveMan = "甲";
            oBill.DetailColl.Add(new ClsOA_EmpMessageBillSub { HEntryID = 1, HReceiveMan = "甲" });
            string sErr = "";
            Assert.True(oBill.AddBill(ref sErr), sErr);
            return oBill.omodel.HInterID;
        }

        // Shows the form and waits for timer1 to start a new bill (Add) or show BillOld's bill (Init).
        private static OA_EmpMessageBill Open(long lngInterID)
        {
            // Id 0 opens a new bill; any other id is put in BillOld before Show, so that bill is
            // the one shown.
            OA_EmpMessageBill frm = new OA_EmpMessageBill { BillStatus = lngInterID == 0 ? Pub_Class.ClsPub.Enum_BillStatus.Add : Pub_Class.ClsPub.Enum_BillStatus.Init };
            frm.BillOld.omodel.HInterID = lngInterID;
            return Show(frm);
        }

        private static OA_EmpMessageBill Show(OA_EmpMessageBill frm)
        {
            frm.Show();
            // A new bill and a shown one both fill the number, so a non-empty number means loading
            // has finished.
            Ui.WaitFor(() => Txt(frm, "txtHBillNo").Text != "");
            return frm;
        }

        private static Control Txt(Form frm, string sName)
        {
            return frm.Controls.Find(sName, true)[0];
        }

        private static ToolStripItem Item(Form frm, string sName)
        {
            return ((ToolStrip)frm.Controls.Find("Tool", true)[0]).Items[sName];
        }

        private static void Click(Form frm, string sName)
        {
            // Asserts that the item is enabled first, naming it, since clicking a disabled item
            // would do nothing.
            Assert.True(Item(frm, sName).Enabled, sName);
            Item(frm, sName).PerformClick();
        }

        [Fact]
        public void NewMessageGetsNextNumberSavesOneEntryPerReceiverAndShowsAgain()
        {
            // The next number of bill type 4510 is read before opening; 37, for example, would
            // show as XX000037.
            int iNext = Convert.ToInt32(Sql("select HNextNo from Xt_BillCodeSet where HBillType='4510'").Rows[0][0]);
            OA_EmpMessageBill frm = Open(0), frm2 = null;
            try
            {
                string sNo = "XX" + iNext.ToString("000000");
                Assert.Equal(sNo, Txt(frm, "txtHBillNo").Text);
                Txt(frm, "txtHSendMan").Text = "甲";
                // Split on commas, this gives 乙, 丙, an empty part and 丁. Blanks are trimmed and
                // the empty part is skipped but keeps its place, so the entries are 1乙, 2丙 and 4丁.
                Txt(frm, "txtHReceiveMan").Text = "乙, 丙,,丁";
                Txt(frm, "txtHDescription").Text = "it's";
                // OK answers the message the save shows.
                Ui.Answer(DialogResult.OK);
                Click(frm, "bc");
                // Saving a bill disables Save.
                Assert.False(Item(frm, "bc").Enabled);

                DataTable tMain = Sql("select * from OA_EmpMessageBillMain where HBillNo='" + sNo + "'");
                Assert.Equal("it's", tMain.Rows[0]["HDescription"]);
                Assert.Equal(sUser, tMain.Rows[0]["HMaker"]);
                long lngID = Convert.ToInt64(tMain.Rows[0]["HInterID"]);
                DataTable tSub = Sql("select HEntryID,HReceiveMan,HReadFlag from OA_EmpMessageBillSub where HInterID=" + lngID + " order by HEntryID");
                Assert.Equal(new[] { "1乙False", "2丙False", "4丁False" },
                    tSub.Rows.Cast<DataRow>().Select(r => "" + r[0] + r[1] + Convert.ToBoolean(r[2])).ToArray());

                frm2 = Open(lngID);
                Assert.Equal(sNo, Txt(frm2, "txtHBillNo").Text);
                // The main row keeps the receivers exactly as typed.
                Assert.Equal("乙, 丙,,丁", Txt(frm2, "txtHReceiveMan").Text);
                Assert.Equal("it's", Txt(frm2, "txtHDescription").Text);
                Assert.Equal(sUser, Txt(frm2, "txtHMaker").Text);

                // A new bill given the saved number is refused and stays unsaved.
                Click(frm, "xz");
                Txt(frm, "txtHBillNo").Text = sNo;
                Ui.Answer(DialogResult.OK);
                Click(frm, "bc");
                // Save stays enabled and still only one row has that number, so the duplicate was
                // refused.
                Assert.True(Item(frm, "bc").Enabled);
                Assert.Single(Sql("select * from OA_EmpMessageBillMain where HBillNo='" + sNo + "'").Rows);
            }
            finally
            {
                frm.Close();
                frm2?.Close();
                CleanUp();
            }
        }

        [Fact]
        public void EditAndSaveRewritesHeaderAndReceivers()
        {
            long lngID = NewBill("OAT-E1");
            OA_EmpMessageBill frm = Open(lngID);
            try
            {
                Click(frm, "xg");
                Txt(frm, "txtHReceiveMan").Text = "戊";
                Txt(frm, "txtHDescription").Text = "改过";
                Ui.Answer(DialogResult.OK);
                Click(frm, "bc");
                // After saving, Modify is enabled again.
                Assert.True(Item(frm, "xg").Enabled);
                DataRow oRow = Sql("select * from OA_EmpMessageBillMain where HInterID=" + lngID).Rows[0];
                Assert.Equal("改过", oRow["HDescription"]);
                Assert.Equal(sUser, oRow["HUpDater"]);
                Assert.NotEqual(DBNull.Value, oRow["HUpDateDate"]);
                // The entries are rewritten from the new receiver text, leaving only 戊.
                Assert.Equal("戊", Sql("select HReceiveMan from OA_EmpMessageBillSub where HInterID=" + lngID).Rows.Cast<DataRow>().Single()[0]);
            }
            finally
            {
                frm.Close();
                CleanUp();
            }
        }

        [Fact]
        public void DeleteShowsTheNextBillOrElseThePrevious()
        {
            // Numbers run D1 to D3. Deleting D2 should show D3; deleting D3 then, with no bill
            // after it, should show D1.
            NewBill("OAT-D1");
            long id2 = NewBill("OAT-D2");
            NewBill("OAT-D3");
            OA_EmpMessageBill frm = Open(id2);
            try
            {
                // Without the delete right the bill stays.
                Ui.Answer(DialogResult.OK);
                // The OK queued above closes the message that refuses the delete.
                Click(frm, "sc");
                Assert.Equal("OAT-D2", Txt(frm, "txtHBillNo").Text);
                Assert.Single(Sql("select * from OA_EmpMessageBillMain where HInterID=" + id2).Rows);

                Sql("insert into System_UserRight (Czymc,HRightName) values ('" + sUser + "','OA_EmpMessageBill_Delete')");
                // The confirmation gets OK and queues another OK for the message that follows the
                // delete.
                Ui.Answer(f => { Ui.Answer(DialogResult.OK); f.DialogResult = DialogResult.OK; });
                Click(frm, "sc");
                Assert.Equal("OAT-D3", Txt(frm, "txtHBillNo").Text);
                Assert.Empty(Sql("select * from OA_EmpMessageBillMain where HInterID=" + id2).Rows);
                Assert.Empty(Sql("select * from OA_EmpMessageBillSub where HInterID=" + id2).Rows);

                Ui.Answer(f => { Ui.Answer(DialogResult.OK); f.DialogResult = DialogResult.OK; });
                Click(frm, "sc");
                Assert.Equal("OAT-D1", Txt(frm, "txtHBillNo").Text);
            }
            finally
            {
                frm.Close();
                CleanUp();
            }
        }

        [Fact]
        public void CheckCloseAndVoidNeedTheRightAndFollowTheCheck()
        {
            long lngID = NewBill("OAT-S1");
            OA_EmpMessageBill frm = Open(lngID);
            try
            {
                // Without the check right, checking changes neither the form nor the row.
                Ui.Answer(DialogResult.OK);
                Click(frm, "sh");
                Assert.Equal("", Txt(frm, "txtHChecker").Text);
                Assert.Equal("", Convert.ToString(Sql("select HChecker from OA_EmpMessageBillMain where HInterID=" + lngID).Rows[0][0]));

                // Grants the Check, Close and Delete rights before the remaining clicks.
                foreach (string sRight in new[] { "Check", "Close", "Delete" })
                {
                    Sql("insert into System_UserRight (Czymc,HRightName) values ('" + sUser + "','OA_EmpMessageBill_" + sRight + "')");
                }
                Click(frm, "sh");
                Assert.Equal(sUser, Txt(frm, "txtHChecker").Text);
                Assert.NotEqual("", Txt(frm, "txtHCheckDate").Text);
                Assert.False(Item(frm, "xg").Enabled);
                // The chain runs check, close, reopen, uncheck, void and restore; each step fills
                // or clears its own man and date fields.
                Click(frm, "gb");
                Assert.Equal(sUser, Txt(frm, "txtHCloseMan").Text);
                Assert.NotEqual("", Txt(frm, "txtHCloseDate").Text);
                Click(frm, "hf");
                Assert.Equal("", Txt(frm, "txtHCloseMan").Text);
                Click(frm, "qsh");
                Assert.Equal("", Txt(frm, "txtHChecker").Text);
                Click(frm, "zf");
                Assert.Equal(sUser, Txt(frm, "txtHDeleteMan").Text);
                Assert.NotEqual("", Txt(frm, "txtHDeleteDate").Text);
                Click(frm, "zc");
                Assert.Equal("", Txt(frm, "txtHDeleteMan").Text);
                DataRow oRow = Sql("select * from OA_EmpMessageBillMain where HInterID=" + lngID).Rows[0];
                // Each field joins as text, with null giving empty, so every audit field must be
                // null or empty after the chain.
                Assert.Equal("", oRow["HChecker"] + "" + oRow["HCheckDate"] + oRow["HCloseMan"] + oRow["HCloseDate"] + oRow["HDeleteMan"] + oRow["HDeleteDate"]);

                // Only an unchecked bill can be checked, only a checked one unchecked or closed.
                ClsOA_EmpMessageBill oBill = new ClsOA_EmpMessageBill();
                string sErr = "";
                // The bill is unchecked again at this point, so undoing the check and closing both
                // fail.
                Assert.False(oBill.AbandonCheck(lngID, ref sErr));
                Assert.False(oBill.CloseBill(lngID, ref sErr));
                Assert.True(oBill.CheckBill(lngID, ref sErr));
                Assert.False(oBill.CheckBill(lngID, ref sErr));
            }
            finally
            {
                frm.Close();
                CleanUp();
            }
        }

        [Fact]
        public void PreviousNextAndLastBrowseByNumber()
        {
            // Made out of number order, so the order of interior ids differs from the numbers'.
            long id1 = NewBill("OAT-B1");
            NewBill("OAT-B3");
            NewBill("OAT-B2");
            OA_EmpMessageBill frm = Open(id1);
            try
            {
                // mz shows the last bill by number, B3, even though B2 has the larger id; syz then
                // steps back to B2 and xyz forward to B3.
                Click(frm, "mz");
                Assert.Equal("OAT-B3", Txt(frm, "txtHBillNo").Text);
                Click(frm, "syz");
                Assert.Equal("OAT-B2", Txt(frm, "txtHBillNo").Text);
                Click(frm, "xyz");
                Assert.Equal("OAT-B3", Txt(frm, "txtHBillNo").Text);
            }
            finally
            {
                frm.Close();
                CleanUp();
            }
        }

        [Fact]
        public void SenderAndReceiverPickers()
        {
            // Adds an operator named after the test user so the pickers can list it.
            Sql("insert into Gy_Czygl (Czybm,Czymc) values ('oat1','" + sUser + "')");
            OA_EmpMessageBill frm = Open(0);
            try
            {
                // Picks the test user in the single choice and confirms with the 确定 button.
                Ui.Answer(f => { ((Pub_Control.Gy_UserSelect)f).lstUser.SelectedItem = sUser; f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick(); });
                ((Button)frm.Controls.Find("cmdHSendMan", true)[0]).PerformClick();
                Assert.Equal(sUser, Txt(frm, "txtHSendMan").Text);

                Ui.Answer(f =>
                {
                    ListBox lst = ((Pub_Control.Gy_UserSelect)f).lstUser;
                    // Selecting two users gives two names joined by commas; the list needs at
                    // least two operators.
                    lst.SetSelected(0, true);
                    lst.SetSelected(1, true);
                    f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                });
                ((Button)frm.Controls.Find("cmdHReceiveMan", true)[0]).PerformClick();
                Assert.Equal(2, Txt(frm, "txtHReceiveMan").Text.Split(',').Length);
                Assert.Contains(sUser, Txt(frm, "txtHReceiveMan").Text);

                // Cancelling the receiver picker leaves the field empty.
                Ui.Answer(DialogResult.Cancel);
                ((Button)frm.Controls.Find("cmdHReceiveMan", true)[0]).PerformClick();
                Assert.Equal("", Txt(frm, "txtHReceiveMan").Text);
            }
            finally
            {
                frm.Close();
                Sql("delete from Gy_Czygl where Czybm='oat1'");
            }
        }

        // A message opened for a related bill takes its text and receivers from the user's template;
        // placeholders are filled from the related bill, a 基础资料 one through the base table.
        [Fact]
        public void RelatedBillGivesDefaultTextAndReceivers()
        {
            long lngID = NewBill("OAT-R1");
            // The related bill's HRelationEntryID points at the warehouse added next, so [仓库] can
            // be looked up in Gy_Warehouse.
            Sql("update OA_EmpMessageBillMain set HRelationEntryID=990001 where HInterID=" + lngID);
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (990001,'OAT','测试仓')");
            Sql("insert into OA_WorkLinkBillMod (HBillType,HUser,HSendMessage,HReceiveMan) values ('OAT','" + sUser + "','单号[单号],仓库[仓库]','甲,乙')");
            // [单号] takes HBillNo as it is, giving OAT-R1. [仓库] has type 基础资料, so HRelationEntryID
            // 990001 is looked up in Gy_Warehouse and its HName, 测试仓, is used.
            Sql("insert into OA_FieldToChange (HBillType,HText,HTableName,HFieldName,HType,HBaseTable,HShowFieldName) values "
                + "('OAT','[单号]','OA_EmpMessageBillMain','HBillNo','','',''),"
                + "('OAT','[仓库]','OA_EmpMessageBillMain','HRelationEntryID','基础资料','Gy_Warehouse','HName')");
            OA_EmpMessageBill frm = Show(new OA_EmpMessageBill { BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add, HRelationInterID = lngID, HRelationBillType = "OAT" });
            try
            {
                Assert.Equal("单号OAT-R1,仓库测试仓", Txt(frm, "txtHDescription").Text);
                Assert.Equal("甲,乙", Txt(frm, "txtHReceiveMan").Text);
                // The sender defaults to the current user.
                Assert.Equal(sUser, Txt(frm, "txtHSendMan").Text);
            }
            finally
            {
                frm.Close();
                Sql("delete from OA_FieldToChange where HBillType='OAT'");
                Sql("delete from OA_WorkLinkBillMod where HBillType='OAT'");
                Sql("delete from Gy_Warehouse where HItemID=990001");
                CleanUp();
            }
        }
    }
}
