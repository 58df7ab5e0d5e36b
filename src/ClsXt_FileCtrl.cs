/*
 * Moves attachment files between disk and SQL Server. Upload methods read a whole file into a byte
 * array through FileToByteArray and insert it as a parameter into one of several attachment
 * tables. The WriteFile family selects such a column back and writes the bytes to a local path.
 * Four upload methods open their own SqlConnection from the string the constructor builds; every
 * other method runs through the ClsSqlHelper the caller passes in. The public fields hold one
 * Xt_FileList row, which AddBill inserts under a new HInterID and ShowBill partly fills back, and
 * CompressFile and CompressBackFile only forward to LoadUpFile and WriteFile.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Windows.Forms;
using Pub_Class;


namespace BLL {
    /// <summary>
    /// Each instance carries one attachment record in its public fields and the connection string
    /// built at construction, so one instance can serve uploads and downloads for several tables.
    /// </summary>
    public class ClsXt_FileCtrl {


        /// <summary>
        /// Metadata of one Xt_FileList row: AddBill replaces HInterID with a new key and inserts
        /// the other values, ShowBill(long) sets only HInterID and HFileName, and ShowBill(string,
        /// string) sets only HBillNo and HFileName, leaving the rest unchanged.
        /// </summary>
        public long HInterID;
        public Int64 HFileSize;
        public string HFileType;
        public string HPath;
        public string HFileName;
        public string HMaker;
        public DateTime HMakeDate;
        public string HRemark;
        public long HBillID;
        public string HBillNo;
        public string HBillType;//单据类型  外购订单=CGDD,  采购申请单=CGSQ, 委外订单=WWDD

        /// <summary>
        /// AddBill passes this to ClsPub.CreateBillID to produce the new HInterID; the constructor
        /// sets "8001", and MvarItemKey can replace it before AddBill runs.
        /// </summary>
        private string mvarItemKey;//物料模型主键 

        /// <summary>
        /// Read only by LoadUpImage, LoadUpFile(long, int, ...), LoadUpFile2 and LoadUpFile3, each
        /// of which opens and closes its own SqlConnection with it.
        /// </summary>
        public string _sqlConnection = null;//数据库连接

        private string mvarReportTitle;

        /// <summary>
        /// Sets the two defaults, then builds the connection string; nothing is opened here.
        /// </summary>
        public ClsXt_FileCtrl() {
            mvarItemKey = "8001";
            mvarReportTitle = "单据附件";
            #region 初始化数据库连接
            // When ClsPub.AppPath is empty, the process's current directory becomes AppPath, so
            // the ini file below is looked up in whatever folder the program was started from.
            if (ClsPub.isStrNull(ClsPub.AppPath) == "") {
                ClsPub.AppPath = Environment.CurrentDirectory;
            }
            // Server, database, user name and password all come from the same section of HXErp.ini
            // under AppPath and are concatenated unchanged.
            string sIni_Server = ClsIni.ReadIni("K32Erp", "Server", ClsPub.AppPath + @"\HXErp.ini");
            string sIni_DataBase = ClsIni.ReadIni("K32Erp", "DataBase", ClsPub.AppPath + @"\HXErp.ini");
            string sIni_UserName = ClsIni.ReadIni("K32Erp", "UserName", ClsPub.AppPath + @"\HXErp.ini");
            string sIni_UserPWD = ClsIni.ReadIni("K32Erp", "PassWord", ClsPub.AppPath + @"\HXErp.ini");

            // Uses SQL Server login with the ini user and password and raises the pool limit to
            // 512. A bad setting only shows up later, as an exception that the connection-opening
            // methods catch and turn into false.
            _sqlConnection = "Data Source=" + sIni_Server + ";DataBase=" + sIni_DataBase + ";User ID=" + sIni_UserName + ";PWD=" + sIni_UserPWD + ";max pool size=512";
            #endregion
        }


        public string MvarItemKey {
            set { mvarItemKey = value; }
            get {
                return mvarItemKey;
            }
        }

        public string MvarReportTitle {
            set { mvarReportTitle = value; }
            get {
                return mvarReportTitle;
            }
        }

        /// <summary>
        /// SQL文本转义
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private static string SqlText(string sValue) {
            // Doubles every single quote so the value can sit inside a '...' literal in the
            // concatenated SQL, e.g. AB'C becomes AB''C; null becomes an empty string, so a null
            // bill number is inserted or matched as ''.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// 读取文件压入数据库
        /// </summary>
        /// <param name="sFilePath"></param>
        ///  <param name="sTable"></param> 
        /// <param name="sFieldName"></param> 
        /// <param name="oCn">数据连接</param>
        /// <returns></returns>
        public bool CompressFile(string sFilePath, string sTable, string sFieldName, long HInterID, ClsSqlHelper oCn) {
            // The argument order differs between the two methods: the path comes first here but
            // third in LoadUpFile, so table and field are moved ahead of it when forwarding.
            if (LoadUpFile(sTable, sFieldName, sFilePath, HInterID, oCn) == true) {
                return true;
            }
            else {
                return false;
            }
        }
        /// <summary>
        /// 上传附列文件 图片库
        /// </summary>
        /// <param name="sHFileID"></param>
        /// <param name="sSafeFileName"></param>
        /// <param name="sPath"></param>
        /// <returns></returns>
        public bool LoadUpImage(long sHFileID, string sSafeFileName, string sPath) {
            // Writes to Gy_SOPFile in another database on the same server through a three-part
            // name, so that database must be reachable from the configured connection.
            SqlConnection UpdConn = null;
            try {
                UpdConn = new SqlConnection(_sqlConnection);
                // The connection opens before the file is read. If FileToByteArray throws, the
                // catch closes it and returns false.
                UpdConn.Open();
                byte[] FileList = FileToByteArray(sPath);
                // The long ID is formatted into the SQL as digits, the name and bytes go in as
                // parameters, HFileSize is always inserted as 0, and HUpTime takes the server's
                // getdate().
                string sqlcom = @"  INSERT INTO  HX_TELDERIXFile..Gy_SOPFile
                                           (HFileID,HFileName,HFileSize,HFile,HUpTime) 
		                     VALUES (" + sHFileID.ToString() + ",@FileName,0,@FileList,getdate())";
                SqlCommand Upd_Cmd = new SqlCommand(sqlcom, UpdConn);
                Upd_Cmd.Parameters.AddWithValue("@FileName", sSafeFileName ?? "");
                Upd_Cmd.Parameters.AddWithValue("@FileList", FileList);
                Upd_Cmd.ExecuteNonQuery();
                UpdConn.Close();
            }
            catch (Exception Ex) {
                // Any failure, whether in opening, reading the file or the insert, closes the
                // connection if it was created and returns false; the exception text is dropped,
                // so callers only learn that the upload failed.
                if (UpdConn != null) UpdConn.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取文件压入数据库
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <param name="sTable"></param>
        /// <param name="sFieldName"></param>
        /// <param name="oCn">数据连接</param>
        /// <returns></returns>
        public bool CompressFile(string sFilePath, string sTable, string sFieldName, string HBillNo, string sType, ClsSqlHelper oCn) {
            // Forwards to the bill-number overload of LoadUpFile, which stores HBillNo and the
            // type code next to the bytes instead of an HInterID.
            if (LoadUpFile(sTable, sFieldName, sFilePath, HBillNo, sType, oCn) == true) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// 读取附件写入磁盘
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <param name="oCn"></param>
        /// <returns></returns>
        public bool CompressBackFile(string sFilePath, long HInterID, ClsSqlHelper oCn) {
            // Calls the five-argument WriteFile with field "HFile", the column that overload
            // selects from Xt_Accessories by HInterID; on failure a modal message box is shown, so
            // this must run where UI can be displayed.
            if (WriteFile("", "HFile", sFilePath, HInterID, oCn)) {
                return true;
            }
            else {
                MessageBox.Show("读取数据库文件失败！");
                return false;
            }
        }

        /// <summary>
        /// 读取附件写入磁盘
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <param name="oCn"></param>
        /// <returns></returns>
        public bool CompressBackFile(string sFilePath, string HBillNo, string sType, ClsSqlHelper oCn) {
            // Goes through the bill-number WriteFile, which reads the Xt_Accessories row with the
            // highest HItemID for HBillNo and sType.
            if (WriteFile("", "HFile", sFilePath, HBillNo, sType, oCn)) {
                return true;
            }
            else {
                MessageBox.Show("读取数据库文件失败！");
                return false;
            }
        }

        /// <summary>
        ///  报表附件管理上载文件
        /// </summary>
        /// <param name="iFileID">iFileID---为文件编号；iMainType--0返修报告本身 3其他</param>
        /// <param name="sPath">sPath---文件路径</param>
        /// <param name="sSize">sSize---文件大小</param>
        /// <param name="sFileName">sFileName--文件中文名</param>
        /// <param name="sUpMan">sUpMan--上传人</param>
        /// <returns></returns>
        public bool LoadUpFile(long iFileID, int iMainType, string sPath, int sSize, string sFileName, string sUpMan) {
            // Inserts one OA_Accessories row on its own connection; the size is the caller's sSize
            // and is not measured here, and sPath is both read from disk and stored as FPath.
            SqlConnection UpdConn = null;
            try {
                UpdConn = new SqlConnection(_sqlConnection);
                UpdConn.Open();
                byte[] FileList = FileToByteArray(sPath);
                string sqlcom = @"  INSERT INTO  OA_Accessories 
                                           (FFileID,FMainType,FPath,FFileSize,FFileName,FFile,FUpMan) 
		                     VALUES (" + iFileID.ToString() + "," + iMainType.ToString() + ",@Path," + sSize.ToString() + ",@FileName,@FileList,@UpMan)";
                SqlCommand Upd_Cmd = new SqlCommand(sqlcom, UpdConn);
                Upd_Cmd.Parameters.AddWithValue("@Path", sPath ?? "");
                Upd_Cmd.Parameters.AddWithValue("@FileName", sFileName ?? "");
                Upd_Cmd.Parameters.AddWithValue("@FileList", FileList);
                Upd_Cmd.Parameters.AddWithValue("@UpMan", sUpMan ?? "");
                Upd_Cmd.ExecuteNonQuery();
                UpdConn.Close();
            }
            catch (Exception Ex) {
                if (UpdConn != null) UpdConn.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        ///  报表附件管理上载文件
        /// </summary>
        /// <param name="iFileID">iFileID---为文件编号</param>
        /// <param name="sPath">sPath---文件路径</param>
        /// <param name="sSize">sSize---文件大小</param>
        /// <param name="sFileName">sFileName--文件中文名</param>
        /// <param name="sUpMan">sUpMan--上传人</param>
        /// <returns></returns>
        public bool LoadUpFile2(long iFileID, string sPath, int sSize, string sFileName, string sUpMan,
            string ROperator, string LoadDate, int HBillStatus) {
            // Inserts one oa_PicBill row with isread 0 and an empty Status; HBillStatus is written
            // as the int's text in quotes, and LoadDate is sent as a string parameter, so the
            // server converts it to the column's type.
            SqlConnection UpdConn = null;
            try {
                UpdConn = new SqlConnection(_sqlConnection);
                UpdConn.Open();
                byte[] FileList = FileToByteArray(sPath);
                string sqlcom = @"  INSERT INTO  oa_PicBill 
                                           (MainID,sPath,picsize,sFileName,pic,operator,ROperator,isread,Status,LoadDate,HBillStatus) 
		                     VALUES (" + iFileID.ToString() + ",@Path," + sSize.ToString() + ",@FileName,@FileList2,@UpMan,@ROperator,0,'',@LoadDate,'" + HBillStatus.ToString() + "')";
                SqlCommand Upd_Cmd = new SqlCommand(sqlcom, UpdConn);
                Upd_Cmd.Parameters.AddWithValue("@Path", sPath ?? "");
                Upd_Cmd.Parameters.AddWithValue("@FileName", sFileName ?? "");
                Upd_Cmd.Parameters.AddWithValue("@FileList2", FileList);
                Upd_Cmd.Parameters.AddWithValue("@UpMan", sUpMan ?? "");
                Upd_Cmd.Parameters.AddWithValue("@ROperator", ROperator ?? "");
                Upd_Cmd.Parameters.AddWithValue("@LoadDate", LoadDate ?? "");
                Upd_Cmd.ExecuteNonQuery();
                UpdConn.Close();
            }
            catch (Exception Ex) {
                if (UpdConn != null) UpdConn.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传附列文件
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sFieldName"></param>
        /// <param name="sPath"></param>
        /// <param name="HInterID"></param>
        /// <param name="oCn"></param>
        /// <returns></returns>
        public bool LoadUpFile(string sTable, string sFieldName, string sPath, long HInterID, ClsSqlHelper oCn) {
            // When sTable is Xt_Accessories and sFieldName is HFile, this creates the row that the
            // HInterID overload of WriteFile reads and DeleteBill removes, linked to the
            // Xt_FileList record by the same HInterID.
            try {
                string sReturn = "";
                byte[] FileList = FileToByteArray(sPath);
                string sqlcom = @"  INSERT INTO " + sTable + "(HInterID," + sFieldName + ") VALUES (" + HInterID.ToString() + ",@FileList)";
                // CreateCommand receives the bytes separately and reports success as a bool, with
                // its message in sReturn, which is discarded here; a false result and any
                // exception, such as a missing file, both return false.
                if (!oCn.CreateCommand(sqlcom, FileList, ref sReturn)) {
                    return false;
                }
            } catch (Exception ex) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传附列文件
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sFieldName"></param>
        /// <param name="sPath"></param>
        /// <param name="HBillNo">单据号</param>
        /// <param name="sType">CGDD外购订单,  CGSQ采购申请,  WWDD委外订单</param>
        /// <param name="oCn"></param>
        /// <returns></returns>
        public bool LoadUpFile(string sTable, string sFieldName, string sPath, string HBillNo, string sType, ClsSqlHelper oCn) {
            try {
                string sReturn = "";
                byte[] FileList = FileToByteArray(sPath);
                // Bill number and type are escaped with SqlText and quoted, while table and field
                // names are inserted as given, so they must be valid identifiers.
                string sqlcom = @"  INSERT INTO " + sTable + "(HBillNo,HBillType," + sFieldName + ") VALUES ('" + SqlText(HBillNo) + "','" + SqlText(sType) + "',@FileList)";
                if (!oCn.CreateCommand(sqlcom, FileList, ref sReturn)) {
                    return false;
                }
            }
            catch (Exception ex) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传附列文件
        /// </summary>
        ///  <param name="PicName">图片名称</param>
        ///  <param name="PicType">图片类型</param>
        ///  <param name="PicPath">图片路径</param>
        ///  <param name="LoadDate">上传日期</param>
        ///  <param name="ParentID">parent---为父ID,为越多个文件是关联的单号</param>
        ///  <param name="sLoadMan">上传人</param>
        ///  <param name="FFileSize">iFileID---为文件编号</param>
        /// <returns></returns>
        public bool LoadUpFile3(Int64 FFileSize, string PicName, string PicType, string PicPath, string LoadDate, string Remark, int ParentID, string sLoadMan) {
            // Inserts into oa_picturebill on its own connection; WriteFile3 and DeleteFile3 later
            // address the row by YF_PictureID, which this insert does not supply.
            SqlConnection UpdConn = null;
            try {
                UpdConn = new SqlConnection(_sqlConnection);
                UpdConn.Open();
                byte[] FileList = FileToByteArray(PicPath);
                //FFileSize---为文件编号
                string sqlcom = @"  INSERT INTO  oa_picturebill 
                                           (FFileSize,PicName,PicType,PicPath,LoadDate,Remark,YF_CmpolderMainID,YF_CmpolderSubID,YF_CmpolderType,ParentID,
                                           BbNumber,FFile,BbID,LoadMan) 
                             VALUES (" + FFileSize.ToString() + ",@PicName,@PicType,@PicPath,@LoadDate,@Remark"
                                       + ",0," + @"0,''," + ParentID.ToString() + ",'',@FileList,0,@LoadMan)";
                // The three YF_Cmpolder columns, BbNumber and BbID get fixed zero or empty values,
                // and ParentID is formatted as digits; every text value, LoadDate included, is a
                // parameter, with null turned into an empty string.
                SqlCommand Upd_Cmd = new SqlCommand(sqlcom, UpdConn);
                Upd_Cmd.Parameters.AddWithValue("@PicName", PicName ?? "");
                Upd_Cmd.Parameters.AddWithValue("@PicType", PicType ?? "");
                Upd_Cmd.Parameters.AddWithValue("@PicPath", PicPath ?? "");
                Upd_Cmd.Parameters.AddWithValue("@LoadDate", LoadDate ?? "");
                Upd_Cmd.Parameters.AddWithValue("@Remark", Remark ?? "");
                Upd_Cmd.Parameters.AddWithValue("@FileList", FileList);
                Upd_Cmd.Parameters.AddWithValue("@LoadMan", sLoadMan ?? "");
                Upd_Cmd.ExecuteNonQuery();
                UpdConn.Close();
            }
            catch (Exception Ex) {
                if (UpdConn != null) UpdConn.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将文件转换为BYTE
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public byte[] FileToByteArray(string FilePath) {
            // Opens the file read-only; a missing or locked file throws here, and each upload
            // method catches that and returns false.
            FileStream fs = new FileInfo(FilePath).OpenRead();
            // The buffer is sized from the stream length, e.g. a 1,536-byte file gives a
            // 1,536-element array, so the whole file is held in memory at once.
            byte[] FileList = new byte[fs.Length];//为文件做缓冲
            fs.Read(FileList, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            fs = null;
            return FileList;
        }
        /// <summary>
        /// 附件下载到操作员硬盘
        /// </summary>
        /// <param name="sFieldName">附件字段列</param>
        /// <param name="sFileName">附件存在客户端硬盘的完整路径和文件名称</param>
        /// <param name="HInterID">附件管理单据ID</param>
        /// <param name="oCn">要使用的数据库连接</param>
        /// <returns></returns>
        public bool WriteFile(string sFieldName, string sFileName, long HInterID, ClsSqlHelper oCn) {
            string sReturn = "";
            // Looks the row up in OA_Accessories by FItemID using the HInterID argument; only
            // FFile is selected, so sFieldName must be "FFile" or the reader indexer throws.
            SqlDataReader MyDataReader = oCn.RunReader("select FFile from OA_Accessories where FItemID=" + HInterID.ToString(), "OA_Accessories", ref sReturn);
            // A null reader from RunReader counts as a failed query.
            if (MyDataReader == null) {
                return false;
            }
            byte[] FFileList = null;
            // Only the first row is used; no row leaves FFileList null, and the method returns
            // false.
            if (MyDataReader.Read()) {
                // A NULL column value comes back as DBNull, and this cast then throws
                // InvalidCastException rather than returning false.
                FFileList = (byte[])MyDataReader[sFieldName];
            }
            if (FFileList == null) {
                MyDataReader.Close();
                return false;
            }
            FileStream fs;
            FileInfo file = new FileInfo(sFileName);
            // FileMode.Create replaces an existing file at sFileName by truncating it, so a
            // download overwrites without asking.
            fs = file.Open(FileMode.Create, FileAccess.Write);
            fs.Write(FFileList, 0, FFileList.Length);
            fs.Close();
            MyDataReader.Close();
            return true;
        }

        public bool WriteFile2(string sFieldName, string sFileName, long HInterID, ClsSqlHelper oCn) {
            string sReturn = "";
            // The row's HBillStatus is set to 1 before anything is read, with the shared
            // ClsPub.sExeReturnInfo as the message slot, so the status changes even if the read or
            // file write that follows fails.
            oCn.RunProc("Update  oa_PicBill set HBillStatus= 1 Where ID =" + HInterID.ToString(), ref ClsPub.sExeReturnInfo);
            // Only Pic is selected, so sFieldName must name that column.
            SqlDataReader MyDataReader = oCn.RunReader("select Pic from oa_PicBill where ID=" + HInterID.ToString(), "oa_PicBill", ref sReturn);
            if (MyDataReader == null) {
                return false;
            }
            byte[] FFileList = null;
            if (MyDataReader.Read()) {
                FFileList = (byte[])MyDataReader[sFieldName];
            }
            if (FFileList == null) {
                MyDataReader.Close();
                return false;
            }
            FileStream fs;
            FileInfo file = new FileInfo(sFileName);
            fs = file.Open(FileMode.Create, FileAccess.Write);
            fs.Write(FFileList, 0, FFileList.Length);
            fs.Close();
            MyDataReader.Close();
            return true;
        }


        public bool WriteFile(string sSQL, string sFieldName, string sFileName, long HInterID, ClsSqlHelper oCn) {
            string sReturn = "";
            // Selects HFile from Xt_Accessories by HInterID; CompressBackFile passes "HFile" as
            // sFieldName to match.
            SqlDataReader MyDataReader = oCn.RunReader("select HFile from Xt_Accessories where HInterID=" + HInterID.ToString(), "Xt_Accessories", ref sReturn);
            if (MyDataReader == null) {
                return false;
            }
            byte[] FFileList = null;
            if (MyDataReader.Read()) {
                FFileList = (byte[])MyDataReader[sFieldName];
            }
            if (FFileList == null) {
                MyDataReader.Close();
                return false;
            }
            FileStream fs;
            FileInfo file = new FileInfo(sFileName);
            fs = file.Open(FileMode.Create, FileAccess.Write);
            fs.Write(FFileList, 0, FFileList.Length);
            fs.Close();
            MyDataReader.Close();
            return true;
        }

        public bool WriteFile3(string sFieldName, string sFileName, long YF_PictureID, ClsSqlHelper oCn) {
            string sReturn = "";
            // Keyed by YF_PictureID in oa_picturebill, the same key DeleteFile3 uses; sFieldName
            // must be "FFile".
            SqlDataReader MyDataReader = oCn.RunReader("select FFile from oa_picturebill where YF_PictureID=" + YF_PictureID.ToString(), "oa_picturebill", ref sReturn);
            if (MyDataReader == null) {
                return false;
            }
            byte[] FFileList = null;
            if (MyDataReader.Read()) {
                FFileList = (byte[])MyDataReader[sFieldName];
            }
            if (FFileList == null) {
                MyDataReader.Close();
                return false;
            }
            FileStream fs;
            FileInfo file = new FileInfo(sFileName);
            fs = file.Open(FileMode.Create, FileAccess.Write);
            fs.Write(FFileList, 0, FFileList.Length);
            fs.Close();
            MyDataReader.Close();
            return true;
        }

        /// <summary>
        /// 附件下载到操作员硬盘
        /// </summary>
        /// <param name="sFieldName">附件字段列</param>
        /// <param name="sFileName">附件存在客户端硬盘的完整路径和文件名称</param>
        ///  <param name="HBillNo">单据号</param>
        /// <param name="sType">CGDD外购订单,  CGSQ采购申请,  WWDD委外订单</param>
        /// <param name="oCn">要使用的数据库连接</param>
        /// <returns></returns>
        public bool WriteFile(string sSQL, string sFieldName, string sFileName, string HBillNo, string sType, ClsSqlHelper oCn) {
            string sReturn = "";
            // With several attachments for one bill number and type, the descending HItemID order
            // makes the first row read the one with the highest HItemID, the same ordering
            // ShowBill(string, string) applies to Xt_FileList.
            SqlDataReader MyDataReader = oCn.RunReader("select HFile from Xt_Accessories where HBillNo='" + SqlText(HBillNo) + "' and HBillType='" + SqlText(sType) + "' order by HItemID desc", "Xt_Accessories", ref sReturn);
            if (MyDataReader == null) {
                return false;
            }
            byte[] FFileList = null;
            if (MyDataReader.Read()) {
                FFileList = (byte[])MyDataReader[sFieldName];
            }
            if (FFileList == null) {
                MyDataReader.Close();
                return false;
            }
            FileStream fs;
            FileInfo file = new FileInfo(sFileName);
            fs = file.Open(FileMode.Create, FileAccess.Write);
            fs.Write(FFileList, 0, FFileList.Length);
            fs.Close();
            MyDataReader.Close();
            return true;
        }


        /// <summary>
        /// 附列文件删除
        /// </summary>
        /// <param name="lngBillKey"></param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public bool DeleteFile(long lngBillKey, ref string sReturn, ClsSqlHelper oCn) {
            try {
                // The delete runs between BeginTran and Commit on the caller's helper. The success
                // text is set before Commit, so if Commit throws, the catch replaces it with the
                // exception message and rolls back.
                oCn.BeginTran();
                oCn.RunProc("Delete From OA_Accessories where FItemID=" + lngBillKey.ToString());
                sReturn = "删除附件成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception e) {
                sReturn = e.Message;
                oCn.RollBack();
                return false;
            }
        }

        public bool DeleteFile3(long lngBillKey, ref string sReturn, ClsSqlHelper oCn) {
            try {
                oCn.BeginTran();
                // Removes the oa_picturebill row by YF_PictureID, the key WriteFile3 reads by,
                // with the same transaction and message handling as DeleteFile.
                oCn.RunProc("Delete From oa_picturebill where YF_PictureID=" + lngBillKey.ToString());
                sReturn = "删除附件成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception e) {
                sReturn = e.Message;
                oCn.RollBack();
                return false;
            }
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="lngBillKey"></param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public bool DeleteBill(long lngBillKey, ref string sReturn, ClsSqlHelper oCn) {
            try {
                oCn.BeginTran();
                // Both deletes run inside one BeginTran and Commit pair, so an exception from the
                // second leads to RollBack of both; bytes in Xt_Accessories and the Xt_FileList
                // row share the same HInterID.
                oCn.RunProc("Delete From Xt_Accessories where HInterID=" + lngBillKey.ToString());
                oCn.RunProc("Delete From Xt_FileList where HInterID=" + lngBillKey.ToString());
                sReturn = "删除附件成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception e) {
                sReturn = e.Message;
                oCn.RollBack();
                return false;
            }
        }

        /// <summary>
        /// 增加单据
        /// </summary>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public bool AddBill(ref string sReturn, ClsSqlHelper oCn) {
            try {
                // The new key is created before the transaction and stays in HInterID even when
                // the insert fails, so after a failed call the field no longer holds the previous
                // record's key.
                HInterID = ClsPub.CreateBillID(MvarItemKey, ref ClsPub.sExeReturnInfo);
                oCn.BeginTran();
                // The maker is ClsPub.CurUserName and the date comes from
                // ClsPub.GetServerDate(-1), not from the HMaker and HMakeDate fields; text values
                // go through SqlText, and HFileSize is formatted as digits.
                oCn.RunProc("Insert Into Xt_FileList   (HInterID,HFileSize,HFileType,HPath,HFileName,HMaker,HMakeDate,HRemark,HBillNo,HBillType) "
                + " values(" + HInterID.ToString() + "," + HFileSize.ToString() + ",'" + SqlText(HFileType) + "','" + SqlText(HPath) + "','" + SqlText(HFileName) + "'"
                + ",'" + SqlText(ClsPub.CurUserName) + "','" + ClsPub.GetServerDate(-1) + "','" + SqlText(HRemark) + "','" + SqlText(HBillNo) + "','" + SqlText(HBillType) + "') ");
                sReturn = "保存附件成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception e) {
                sReturn = e.Message;
                oCn.RollBack();
                return false;
            }
        }

        /// <summary>
        /// 显示附件信息
        /// </summary>
        /// <param name="lngBillKey">单据Key</param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public bool ShowBill(long lngBillKey, ref string sReturn, ClsSqlHelper oCn) {
            try {
                // Several matching rows are accepted, but only the first is copied; an empty
                // result sets the not-found text and returns false without touching the fields.
                DataSet myDataSet = oCn.RunProcReturn("Select * from Xt_FileList Where HInterID=" + lngBillKey.ToString(), "Xt_FileList");
                if (myDataSet.Tables[0].Rows.Count == 0) {
                    sReturn = "附件未找到！";
                    return false;
                }
                HInterID = ClsPub.isLong(myDataSet.Tables[0].Rows[0]["HInterID"].ToString());
                HFileName = ClsPub.isStrNull(myDataSet.Tables[0].Rows[0]["HFileName"].ToString());
                sReturn = "显示附件成功！";
                return true;
            }
            catch (Exception e) {
                sReturn = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 显示附件信息
        /// </summary>
        /// <param name="lngBillKey">单据Key</param>
        ///  <param name="sType">CGDD为外购订 CGSQ采购申请 XSDD销售订单 JYDD进仓订单 CKDD出仓订单 BGDD报告单 WWDD委外订 其他类型为附件单号</param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public bool ShowBill(string lngBillKey, string sType, ref string sReturn, ClsSqlHelper oCn) {
            try {
                // Takes the row with the highest HItemID for that bill number and type, e.g. rows
                // with HItemID 7 and 9 yield the one with 9.
                DataSet myDataSet = oCn.RunProcReturn("Select top 1 * from Xt_FileList Where HBillNo='" + SqlText(lngBillKey) + "'  and HBillType='" + SqlText(sType) + "'  order by HItemID desc", "Xt_FileList");
                if (myDataSet.Tables[0].Rows.Count == 0) {
                    sReturn = "附件未找到！";
                    return false;
                }
                HBillNo = ClsPub.isStrNull(myDataSet.Tables[0].Rows[0]["HBillNo"].ToString());
                HFileName = ClsPub.isStrNull(myDataSet.Tables[0].Rows[0]["HFileName"].ToString());
                sReturn = "显示附件成功！";
                return true;
            }
            catch (Exception e) {
                sReturn = e.Message;
                return false;
            }
        }
    }
}
