/*
 * Moves file contents between disk and a SQL Server table as binary data. The constructor builds
 * one connection string, and each method opens its own connection from it. Both Insert_File
 * overloads read a file through FileToByteArray and insert its bytes with other row values,
 * reporting failure through a false result and sErr. Get_File runs a caller's query and writes the
 * first row's bytes to a file.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;


namespace BLL
{
    public class ClsFile
    {
        private string _server = string.Empty;
        private string _database = string.Empty;
        private string _uid = string.Empty;
        private string _pwd = string.Empty;
        private string _sqlConnection = string.Empty;
        public ClsFile(string server, string database, string uid, string pwd)
        {
            _server = server; _database = database; _uid = uid; _pwd = pwd;
            // The values are joined as given, with no escaping, and this string serves every
            // connection the class opens.
            _sqlConnection = "server=" + _server + ";database=" + _database + ";uid=" + _uid + ";pwd=" + _pwd;
        }
        /// <summary>
        /// 插入数据库操作
        /// </summary>
        public bool Insert_File(string table, string fieldName, string sName, long sNo, long sSize, string sPath, ref string sErr)
        {
            SqlConnection con = null;
            try
            {
                //把图片的值，写入到数据库里
                con = new SqlConnection(_sqlConnection);
                con.Open();
                // The file is read after the connection opens, so a missing file also reaches the
                // catch and returns false with its message.
                byte[] FileByteList = FileToByteArray(sPath);
                ///参数化传值相对来说，安全，没有恶意字符被注入的风险
                string sql = "  INSERT INTO " + table + "(" + fieldName + ") VALUES (@Name," + sNo.ToString() + ",@FileList," + sSize.ToString() + ")";
                SqlCommand sqlcom = new SqlCommand(sql, con);
                // A null sName is sent as DBNull so the column gets SQL NULL, since a parameter
                // whose value is null is treated as not supplied.
                sqlcom.Parameters.AddWithValue("@Name", (object)sName ?? DBNull.Value);
                sqlcom.Parameters.AddWithValue("@FileList", FileByteList);
                // If anything before this throws, the catch closes the connection and returns
                // false.
                sqlcom.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception Exp)
            {
                if (con != null) con.Close();
                sErr = Exp.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// 插入数据库操作
        /// </summary>
        public bool Insert_File(string table, string fieldName, long HInterID, int HEntryID, string sPath, ref string sErr)
        {
            SqlConnection con = null;
            try
            {
                //把图片的值，写入到数据库里
                con = new SqlConnection(_sqlConnection);
                con.Open();
                byte[] FileByteList = FileToByteArray(sPath);
                ///参数化传值相对来说，安全，没有恶意字符被注入的风险
                string sql = "  INSERT INTO " + table + "(" + fieldName + ") VALUES (" + HInterID.ToString() + "," + HEntryID.ToString() + ",@FileList,@Path)";
                SqlCommand sqlcom = new SqlCommand(sql, con);
                sqlcom.Parameters.AddWithValue("@FileList", FileByteList);
                sqlcom.Parameters.AddWithValue("@Path", (object)sPath ?? DBNull.Value);
                sqlcom.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception Exp)
            {
                if (con != null) con.Close();
                sErr = Exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 把特定文件转换成二进制数组
        /// </summary>
        /// <param name="FilePath">文件地址</param>
        /// <returns>当前文件的二进制数组</returns>
        public byte[] FileToByteArray(string FilePath)
        {
            FileStream fs = new FileInfo(FilePath).OpenRead();
            // The buffer is sized from fs.Length, so the whole file is held in memory at once.
            byte[] FileData = new byte[fs.Length];
            fs.Read(FileData, 0, System.Convert.ToInt32(fs.Length));
            fs.Close();
            return FileData;
        }
        /// <summary>
        /// 使用DataReader获取二进制数据
        /// </summary>
        /// <param name="sql">查询后的sql语句</param>
        /// <param name="FileName">保存文件的路径</param>
        public void Get_File(string sql, string fieldName, string FileName)
        {
            List<Image> ReadFile = new List<Image>();
            SqlConnection myConnection = new SqlConnection(_sqlConnection); //定义链接
            myConnection.Open();//打开链接

            SqlCommand myCommand = new SqlCommand(sql, myConnection);//定义命令

            SqlDataReader myDataReader = myCommand.ExecuteReader();//获取查询数据
            byte[] FileData = null;
            if (myDataReader.Read())//如果Data_Image有数据
            {
                // Only the first row is used; a NULL in the column fails this cast with an
                // InvalidCastException that this method does not catch.
                FileData = (byte[])myDataReader[fieldName];//把二进制数据copy到专门放置二进制的变量中
            }
            // With no row returned there is nothing to write, and no file is made.
            if (FileData == null)
            {
                myDataReader.Close();
                myConnection.Close();
                return;
            }

            FileStream fs;
            FileInfo fi = new FileInfo(FileName);
            // FileMode.Create replaces any existing file at FileName, so the result holds only the
            // stored bytes.
            fs = fi.Open(FileMode.Create, FileAccess.Write);
            fs.Write(FileData, 0, FileData.Length);
            fs.Close();

            myDataReader.Close();//关闭DataReader
            myConnection.Close();//关闭数据库链接
        }
    }
}
