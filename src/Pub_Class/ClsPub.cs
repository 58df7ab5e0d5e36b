/*
 * Holds process-wide settings and the helpers that forms call directly. The conversion functions
 * turn database cells and text into numbers, dates and bools, falling back to 0, "", false or
 * 1900-01-01 on text they cannot read. Database helpers create a ClsCN per call, and the ones
 * going through RunSql bind their values as @p0, @p1…; they return 0, "" or false when the result
 * set is null. Cloud login values come from HXErp.ini through ClsIni and IniPath. Grid layouts are
 * stored per form in text files under a GridView folder.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using SQLHelper;

namespace Pub_Class
{
    /// <summary>
    /// 公共变量与公共函数
    /// </summary>
    public static class ClsPub
    {
        /// <summary>
        /// Program picks Init when it opens a bill by an ID argument and Add when there is none.
        /// </summary>
        public enum Enum_BillStatus { Init, Add, Edit }

        public enum Enum_InputMode { Enum_Browse }

        public enum Enum_OKTag { OK, Yes, OpenFao, Cancel }

        /// <summary>最后一次执行的返回信息</summary>
        public static string sExeReturnInfo = "";
        /// <summary>程序目录，不带结尾的分隔符</summary>
        public static string AppPath = "";
        /// <summary>
        /// Set by Program.Main to the Windows logon name of the running process.
        /// </summary>
        public static string CurUserName = "";
        public static int CurYear;
        public static int CurPeriod;
        /// <summary>
        /// The four sCLOUD fields stay empty until GetCLOUDLoginInfo reads them from the ini file.
        /// </summary>
        public static string sCLOUDUrl = "";
        public static string sCLOUDAcc = "";
        public static string sCLOUDUseName = "";
        public static string sCLOUDPsd = "";

        /// <summary>
        /// HXErp.ini in AppPath, or in the program's folder while AppPath is unset.
        /// </summary>
        internal static string IniPath
        {
            // AppPath is kept without a trailing separator, so one backslash is added here; while
            // AppPath is empty, the application base directory is used instead.
            get { return (isStrNull(AppPath) == "" ? AppDomain.CurrentDomain.BaseDirectory : AppPath) + @"\HXErp.ini"; }
        }

        #region 类型转换

        public static string isStrNull(object v)
        {
            // DBNull counts as null, so an empty database cell converts to "".
            return v == null || v == DBNull.Value ? "" : v.ToString();
        }

        public static long isLong(object v)
        {
            // Out-of-range values give 0 rather than overflow, and the cast drops the fraction
            // toward zero: "12.9" gives 12, "-3.7" gives -3, and 1e20 gives 0.
            double d = isDoule(v);
            return d > long.MaxValue || d < long.MinValue ? 0 : (long)d;
        }

        public static int isInt(object v)
        {
            // Same rule for int: "7.8" gives 7, while 3e9 exceeds int.MaxValue and gives 0.
            double d = isDoule(v);
            return d > int.MaxValue || d < int.MinValue ? 0 : (int)d;
        }

        public static double isDoule(object v)
        {
            if (v is IConvertible && !(v is string) && !(v is DateTime) && v != DBNull.Value)
            {
                return Convert.ToDouble(v);
            }
            double d;
            // NumberStyles.Any accepts thousands separators, currency symbols and parentheses for
            // negatives, so under an en-US culture "(1,200)" gives -1200. Unreadable text gives 0.
            return double.TryParse(isStrNull(v).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        public static double isDoule(object v, int iDigits)
        {
            // Math.Round's default rounds midpoints to even: isDoule("2.5", 0) gives 2 and
            // isDoule("3.5", 0) gives 4.
            return Math.Round(isDoule(v), iDigits);
        }

        /// <summary>
        /// 空值或非日期返回 1900-01-01
        /// </summary>
        public static DateTime isDate(object v)
        {
            if (v is DateTime)
            {
                return (DateTime)v;
            }
            DateTime d;
            // Text is parsed with the current culture's date formats, so the same string can read
            // differently under other regional settings.
            return DateTime.TryParse(isStrNull(v), out d) ? d : new DateTime(1900, 1, 1);
        }

        public static bool isBool(object v)
        {
            if (v is bool)
            {
                return (bool)v;
            }
            string s = isStrNull(v).Trim();
            // Accepts true or Y in any case, or any nonzero number: "1", "-2" and "True" are true,
            // while "0", "no", "false" and "" are false.
            return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("Y", StringComparison.OrdinalIgnoreCase) || isDoule(s) != 0;
        }

        public static string BoolToString(bool b)
        {
            // Writes bools as "1"/"0", which isBool reads back as true/false.
            return b ? "1" : "0";
        }

        #endregion

        #region 数据库服务

        /// <summary>
        /// Runs sSql on the main database with oValues bound to @p0, @p1, …; null on failure.
        /// </summary>
        private static DataSet RunSql(string sSql, ref string sMsg, params object[] oValues)
        {
            // sMsg is handed to ClsCN by ref, so after a null result the caller reads the error
            // text from it.
            return new ClsCN().RunParamReturn(sSql, "Table", ref sMsg, oValues);
        }

        /// <summary>
        /// 服务器当前日期时间（yyyy-MM-dd HH:mm:ss）；每个调用都传 -1
        /// </summary>
        public static string GetServerDate(long n)
        {
            // The time comes from the database server's now(), not from this PC's clock.
            DataSet ds = new ClsCN().RunProcReturn("select now()", "now");
            // A null result gives ""; otherwise the first cell is formatted with a four-digit year
            // and 24-hour time.
            return ds == null ? "" : Convert.ToDateTime(ds.Tables[0].Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 取单据内码：该键的下一个内码，失败返回 0
        /// </summary>
        public static long CreateBillID(string sItemKey, ref string sMsg)
        {
            // The new ID is read from the first column of the first row the procedure returns.
            DataSet ds = RunSql("exec h_p_Xt_GetNewBillID @p0", ref sMsg, sItemKey);
            return ds == null ? 0 : isLong(ds.Tables[0].Rows[0][0]);
        }

        public static long CreateBillID_Prod(string sTranType, ref string sMsg)
        {
            // Delegates to CreateBillID with the transaction type as the key.
            return CreateBillID(sTranType, ref sMsg);
        }

        /// <summary>
        /// 取单据编号：该单据类型的下一个单号，失败返回空
        /// </summary>
        public static string CreateBillCode(string sBillType, ref string sMsg, bool b)
        {
            // The code is the first cell returned by h_p_Xt_GetNewBillCode.
            DataSet ds = RunSql("exec h_p_Xt_GetNewBillCode @p0", ref sMsg, sBillType);
            return ds == null ? "" : isStrNull(ds.Tables[0].Rows[0][0]);
        }

        public static string CreateBillCode_Prod(string sTranType, ref string sMsg, bool b)
        {
            // Delegates to CreateBillCode, passing the flag through.
            return CreateBillCode(sTranType, ref sMsg, b);
        }

        /// <summary>
        /// 当前会计期间：第一个未结账的期间
        /// </summary>
        public static void Sub_GetCurPeriod(ref int iYear, ref int iPeriod)
        {
            // Ordering by year, then period picks the earliest open one: if period 12 of year Y is
            // closed and periods 1 and 2 of year Y+1 are open, the result is Y+1, period 1.
            DataSet ds = new ClsCN().RunProcReturn("select top 1 HYear,HPeriod from Xt_AccountPeriod where HEndFlag=0 order by HYear,HPeriod", "Xt_AccountPeriod");
            // When there is no open period or the query fails, the ref values keep what the caller
            // passed in.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                iYear = isInt(ds.Tables[0].Rows[0]["HYear"]);
                iPeriod = isInt(ds.Tables[0].Rows[0]["HPeriod"]);
            }
        }

        /// <summary>
        /// 权限判断：用户本人或其所在用户组有该权限时为真；bShowMsg 为真时没有权限提示用户
        /// </summary>
        public static bool Security_Log(string sRightName, int n, bool bShowMsg, string sUserName)
        {
            string sMsg = "";
            // The union covers rights granted to the user directly and rights of the user's group,
            // looked up through Gy_Czygl; @p0 is used in both halves, and a null user name is
            // bound as "".
            DataSet ds = RunSql("select HRightName from System_UserRight where Czymc=@p0 and HRightName=@p1"
                + " union select r.HRightName from Gy_Czygl u join System_UserGroupRight r on r.GroupID=u.GroupID where u.Czymc=@p0 and r.HRightName=@p1",
                ref sMsg, sUserName ?? "", sRightName);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            // A failed query also reaches this point, and any error text in sMsg is appended to
            // the message.
            if (bShowMsg)
            {
                MessageBox.Show("您没有此权限，请与管理员联系！" + sMsg);
            }
            return false;
        }

        /// <summary>
        /// 写系统日志；sNumber 为日志编号（没有时为空）
        /// </summary>
        public static void Add_Log(string sNumber, string sWorkList, string sUserName)
        {
            string sMsg = "";
            // now() stamps the server time. The row records this machine's name, OS version and
            // Windows user, and the State column is written as "成功".
            RunSql("insert into Xt_SystemLog (HNumber,GeginDate,userid,WorkstationName,WorkList,SystemName,NetuserName,State) values (@p0,now(),@p1,@p2,@p3,@p4,@p5,@p6)",
                ref sMsg, sNumber, sUserName ?? "", Environment.MachineName, sWorkList, Environment.OSVersion.VersionString, Environment.UserName, "成功");
        }

        /// <summary>
        /// 密码的保存形式：SHA256 的十六进制小写
        /// </summary>
        public static string StrToPsd(string sPlain)
        {
            // Two hex characters per byte give a 64-character lowercase string; a null password is
            // hashed as an empty string, so null and "" store the same value.
            StringBuilder sb = new StringBuilder();
            foreach (byte b in SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(sPlain ?? "")))
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 读取 HXErp.ini [CLOUD] 的云平台登录信息；没有设置地址时返回假
        /// </summary>
        public static bool GetCLOUDLoginInfo(ref string sMsg)
        {
            // Each key is read separately; a missing file, section or key leaves that field "".
            // Only Url is checked, so Acc, UserName and PassWord may be empty.
            sCLOUDUrl = ClsIni.ReadIni("CLOUD", "Url", IniPath);
            sCLOUDAcc = ClsIni.ReadIni("CLOUD", "Acc", IniPath);
            sCLOUDUseName = ClsIni.ReadIni("CLOUD", "UserName", IniPath);
            sCLOUDPsd = ClsIni.ReadIni("CLOUD", "PassWord", IniPath);
            if (sCLOUDUrl == "")
            {
                sMsg = "没有设置云平台地址，请在HXErp.ini的[CLOUD]中设置Url！";
                return false;
            }
            return true;
        }

        #endregion
    
        #region 列表格式

        private static string GridViewFile(string sFormName, string sAppPath)
        {
            // One layout file per form name, kept in a GridView subfolder of sAppPath.
            return sAppPath + @"\GridView\" + sFormName + ".txt";
        }

        /// <summary>
        /// 保存列宽、顺序和显示：每列一行 列名,宽度,顺序,显示
        /// </summary>
        public static void SaveGridView(DataGridView grd, string sFormName, string sAppPath)
        {
            // CreateDirectory does nothing when the folder already exists, so repeated saves work.
            Directory.CreateDirectory(sAppPath + @"\GridView");
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Visible is written as True/False, which isBool reads back on load.
                sb.AppendLine(oCol.Name + "," + oCol.Width + "," + oCol.DisplayIndex + "," + oCol.Visible);
            }
            // Overwrites any earlier layout for the same form.
            File.WriteAllText(GridViewFile(sFormName, sAppPath), sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 恢复保存的列格式；没有保存的格式或列不存在时不变
        /// </summary>
        public static void GetGridView(DataGridView grd, string sFormName, string sAppPath)
        {
            string sFile = GridViewFile(sFormName, sAppPath);
            if (!File.Exists(sFile))
            {
                return;
            }
            foreach (string sLine in File.ReadAllLines(sFile, Encoding.UTF8))
            {
                string[] s = sLine.Split(',');
                // Lines with the wrong field count or an unknown column name are skipped, so those
                // columns keep their current layout.
                if (s.Length == 4 && grd.Columns.Contains(s[0]))
                {
                    DataGridViewColumn oCol = grd.Columns[s[0]];
                    oCol.Width = isInt(s[1]);
                    // Clamped to the last position so an index saved when the grid had more
                    // columns stays in range; lines apply in file order, and each DisplayIndex
                    // assignment shifts the other columns.
                    oCol.DisplayIndex = Math.Min(isInt(s[2]), grd.Columns.Count - 1);
                    oCol.Visible = isBool(s[3]);
                }
            }
        }

        /// <summary>
        /// 默认列格式：列宽 100，按原顺序
        /// </summary>
        public static void DefaultGridView(DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                oCol.Width = 100;
                // Setting DisplayIndex to Index restores the grid's own column order; Visible is
                // left as it is.
                oCol.DisplayIndex = oCol.Index;
            }
        }

        #endregion
    }
}
