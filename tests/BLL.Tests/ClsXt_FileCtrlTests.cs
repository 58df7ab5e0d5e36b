/*
 * Stores files as bytes in database columns and writes them back, checking that the bytes match.
 * It covers attachments keyed by interior id or by bill number and type, OA accessories, pic
 * bills, picture bills and the separate file database. xUnit builds a new instance for each test,
 * so each test gets three fresh temp files and its own key; Dispose deletes the files, and each
 * test removes its rows in finally. One ClsXt_FileCtrl, o, is shared by the helpers and the test
 * body, and s receives every message passed by ref.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsXt_FileCtrlTests : IDisposable
    {
        private readonly ClsCN oCn = new ClsCN();
        private readonly string sIn = Path.GetTempFileName(), sIn2 = Path.GetTempFileName(), sOut = Path.GetTempFileName();
        /// <summary>
        /// The low nine digits come from the clock and the rest from a random 0..999999. Ticks
        /// ending in 123456789 with a random 42 give 42123456789.
        /// </summary>
        private readonly long iKey = DateTime.Now.Ticks % 1000000000 + new Random().Next(1000000) * 1000000000L;
        private readonly ClsXt_FileCtrl o;
        private string s = "";

        public ClsXt_FileCtrlTests()
        {
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            o = new ClsXt_FileCtrl();
            // Five bytes, matching the size 5 that AddBill and LoadUpFile record.
            File.WriteAllBytes(sIn, new byte[] { 1, 0, 2, 255, 39 });
            File.WriteAllBytes(sIn2, new byte[] { 7, 8 });
        }

        public void Dispose()
        {
            File.Delete(sIn);
            File.Delete(sIn2);
            File.Delete(sOut);
        }

        /// <summary>
        /// Reads the first column of the first row as a long; it serves for ids and counts alike.
        /// </summary>
        private long Id(string sSql)
        {
            return Convert.ToInt64(oCn.RunProcReturn(sSql, "t").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Refills the shared o on each call, so o.HInterID is the newest row's id once AddBill
        /// succeeds.
        /// </summary>
        private long AddBill(string sNo, string sName)
        {
            o.HBillNo = sNo; o.HBillType = "WWDD"; o.HFileName = sName; o.HFileSize = 5;
            Assert.True(o.AddBill(ref s, oCn));
            return o.HInterID;
        }

        [Fact]
        public void ByInterID_StoresWritesBackAndDeletesBoth()
        {
            long id = AddBill("", "a'b.txt");
            try
            {
                // A source file that does not exist gives false.
                Assert.False(o.CompressFile(sIn + ".none", "Xt_Accessories", "HFile", id, oCn));
                Assert.True(o.CompressFile(sIn, "Xt_Accessories", "HFile", id, oCn));
                Assert.True(o.CompressBackFile(sOut, id, oCn));
                Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
                ClsXt_FileCtrl o2 = new ClsXt_FileCtrl();
                Assert.True(o2.ShowBill(id, ref s, oCn));
                // A fresh object reads the name back with its quote.
                Assert.Equal("a'b.txt", o2.HFileName);
            }
            finally
            {
                Assert.True(o.DeleteBill(id, ref s, oCn));
            }
            // After the delete, both the bill and its Xt_Accessories row are gone.
            Assert.False(o.ShowBill(id, ref s, oCn));
            Assert.Equal("附件未找到！", s);
            Assert.Equal(0, Id("select count(*) from Xt_Accessories where HInterID=" + id));
        }

        [Fact]
        public void ByBillNoAndType_TheNewestWins()
        {
            string sNo = "T" + iKey;
            // Two bills share one number and type; the later one, id2, is expected to win every
            // lookup by number.
            long id1 = AddBill(sNo, "1.txt"), id2 = AddBill(sNo, "2.txt");
            try
            {
                Assert.True(o.CompressFile(sIn, "Xt_Accessories", "HFile", sNo, "WWDD", oCn));
                Assert.True(o.CompressFile(sIn2, "Xt_Accessories", "HFile", sNo, "WWDD", oCn));
                Assert.True(o.CompressBackFile(sOut, sNo, "WWDD", oCn));
                Assert.Equal(File.ReadAllBytes(sIn2), File.ReadAllBytes(sOut));
                ClsXt_FileCtrl o2 = new ClsXt_FileCtrl();
                Assert.True(o2.ShowBill(sNo, "WWDD", ref s, oCn));
                Assert.Equal("2.txt", o2.HFileName);

                // A bill of another type has no file: the user is told, and false comes back.
                Timer t = new Timer { Interval = 200 };
                bool bShown = false;
                // Ticks every 200 ms run inside the modal loop of the window the call opens.
                // Closing the first open form lets the call return, and bShown proves that a
                // window appeared.
                t.Tick += (a, b) => { if (Application.OpenForms.Count > 0) { bShown = true; Application.OpenForms[0].Close(); } };
                t.Start();
                Assert.False(o.CompressBackFile(sOut, sNo, "CGDD", oCn));
                t.Stop();
                Assert.True(bShown);
            }
            finally
            {
                o.DeleteBill(id1, ref s, oCn);
                o.DeleteBill(id2, ref s, oCn);
                // Removes any Xt_Accessories row still left under the test number, whatever its
                // id.
                oCn.RunProc("delete from Xt_Accessories where HBillNo='" + sNo + "'");
            }
        }

        [Fact]
        public void OaAccessory_StoresWritesBackAndDeletes()
        {
            Assert.True(o.LoadUpFile(iKey, 3, sIn, 5, "报告.txt", "测试"));
            // LoadUpFile returns no id, so the row is found by its FFileID, which is the test key.
            long id = Id("select FItemID from OA_Accessories where FFileID=" + iKey);
            try
            {
                Assert.True(o.WriteFile("FFile", sOut, id, oCn));
                Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            }
            finally
            {
                Assert.True(o.DeleteFile(id, ref s, oCn));
            }
            // Once the row is deleted, writing the file back fails.
            Assert.False(o.WriteFile("FFile", sOut, id, oCn));
        }

        [Fact]
        public void PicBill_WritingBackMarksItRead()
        {
            Assert.True(o.LoadUpFile2(iKey, sIn, 5, "图.png", "测试", "收件人", "2026-12-13 10:00:00", 0));
            long id = Id("select ID from oa_PicBill where MainID=" + iKey);
            try
            {
                Assert.True(o.WriteFile2("Pic", sOut, id, oCn));
                Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
                // Writing a pic bill back sets its HBillStatus to 1.
                Assert.Equal(1, Id("select HBillStatus from oa_PicBill where ID=" + id));
            }
            finally
            {
                oCn.RunProc("delete from oa_PicBill where ID=" + id);
            }
        }

        [Fact]
        public void PictureBill_StoresWritesBackAndDeletes()
        {
            // The key is reduced to fit an int: 42123456789 % 2000000000 = 123456789.
            int iParent = (int)(iKey % 2000000000);
            Assert.True(o.LoadUpFile3(5, "图", "png", sIn, "2026-12-13 10:00:00", "备注", iParent, "测试"));
            long id = Id("select YF_PictureID from oa_picturebill where ParentID=" + iParent);
            try
            {
                Assert.True(o.WriteFile3("FFile", sOut, id, oCn));
                Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            }
            finally
            {
                Assert.True(o.DeleteFile3(id, ref s, oCn));
            }
            Assert.Equal(0, Id("select count(*) from oa_picturebill where YF_PictureID=" + id));
        }

        [Fact]
        public void Image_GoesIntoTheFileDatabase()
        {
            Assert.True(o.LoadUpImage(iKey, "图.png", sIn));
            try
            {
                // The table lives in HX_TELDERIXFile and is reached on the same connection by a
                // database-qualified name.
                Assert.Equal(File.ReadAllBytes(sIn), (byte[])oCn.RunProcReturn("select HFile from HX_TELDERIXFile..Gy_SOPFile where HFileID=" + iKey, "t").Tables[0].Rows[0][0]);
            }
            finally
            {
                oCn.RunProc("delete from HX_TELDERIXFile..Gy_SOPFile where HFileID=" + iKey);
            }
        }
    }
}
