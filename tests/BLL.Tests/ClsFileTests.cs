/*
 * Stores files into Gy_SOPFile and reads them back through a ClsFile bound to its own connection.
 * The test checks that the bytes round-trip, that a shorter extract replaces a longer file, that
 * no file is written when no row is found, and that a failure is reported.
 */
using System;
using System.IO;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace BLL.Tests
{
    public class ClsFileTests
    {
        [Fact]
        public void StoreAndExtract_WithAnExplicitConnection()
        {
            string sIni = ClsPub.IniPath, sErr = "";
            // Server, user and password come from the K32Erp section of the ini file, but the
            // database is named explicitly.
            ClsFile o = new ClsFile(ClsIni.ReadIni("K32Erp", "Server", sIni), "HX_TELDERIXFile", ClsIni.ReadIni("K32Erp", "UserName", sIni), ClsIni.ReadIni("K32Erp", "PassWord", sIni));
            // The key is the tick count modulo 10^12, so repeated runs are unlikely to clash on
            // HFileID.
            long iKey = DateTime.Now.Ticks % 1000000000000;
            string sIn = Path.GetTempFileName(), sIn2 = Path.GetTempFileName(), sOut = Path.GetTempFileName();
            // The bytes include 0, 255 and 39 (an apostrophe), so the test would catch truncation
            // or text handling of the data.
            File.WriteAllBytes(sIn, new byte[] { 1, 0, 2, 255, 39 });
            File.WriteAllBytes(sIn2, new byte[] { 7, 8 });
            try
            {
                Assert.True(o.Insert_File("Gy_SOPFile", "HFileName,HFileID,HFile,HFileSize", "图.png", iKey, 5, sIn, ref sErr));
                o.Get_File("select HFile from Gy_SOPFile where HFileID=" + iKey, "HFile", sOut);
                Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));

                // The shorter file, extracted over the longer one, must replace it whole.
                Assert.True(o.Insert_File("Gy_SOPFile", "HFileID,HFileSize,HFile,HFileName", iKey + 1, 2, sIn2, ref sErr));
                o.Get_File("select HFile from Gy_SOPFile where HFileID=" + (iKey + 1), "HFile", sOut);
                Assert.Equal(File.ReadAllBytes(sIn2), File.ReadAllBytes(sOut));

                // With no row nothing is extracted.
                File.Delete(sOut);
                o.Get_File("select HFile from Gy_SOPFile where HFileID=-1", "HFile", sOut);
                Assert.False(File.Exists(sOut));

                // The successful calls left sErr empty. An unknown field makes Insert_File return
                // false and fill sErr.
                Assert.Equal("", sErr);
                Assert.False(o.Insert_File("Gy_SOPFile", "HNoSuchField", "图.png", iKey, 5, sIn, ref sErr));
                Assert.NotEqual("", sErr);
            }
            finally
            {
                // The cleanup names the database in the table name, because ClsCN's default
                // connection is not the file database.
                new ClsCN().RunProc("delete from HX_TELDERIXFile..Gy_SOPFile where HFileID in (" + iKey + "," + (iKey + 1) + ")");
                File.Delete(sIn);
                File.Delete(sIn2);
                File.Delete(sOut);
            }
        }
    }
}
