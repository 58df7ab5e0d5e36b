using System;
using System.Data;
using System.Data.SqlClient;

namespace Pub_Class
{
    /// <summary>
    /// Runs SQL on one database. Outside a transaction every call opens a connection of its own;
    /// after BeginTran every call of this object runs in that transaction until Commit or RollBack.
    /// RunProc throws on failure, RunProcReturn and RunReader return null and CreateCommand false,
    /// with the message in ClsPub.sExeReturnInfo and the ref argument.
    /// </summary>
    public class ClsSqlHelper
    {
        private readonly string sConnectionString;
        private SqlConnection oTranCn;
        private SqlTransaction oTran;

        /// <summary>
        /// Connects with the Server, DataBase, UserName and PassWord of the given section of
        /// HXErp.ini in ClsPub.AppPath (the program's folder while AppPath is unset).
        /// </summary>
        protected ClsSqlHelper(string sIniSection)
        {
            string sIni = ClsPub.IniPath;
            sConnectionString = "Data Source=" + ClsIni.ReadIni(sIniSection, "Server", sIni) + ";DataBase=" + ClsIni.ReadIni(sIniSection, "DataBase", sIni)
                + ";User ID=" + ClsIni.ReadIni(sIniSection, "UserName", sIni) + ";PWD=" + ClsIni.ReadIni(sIniSection, "PassWord", sIni) + ";max pool size=512";
        }

        private SqlConnection OpenConnection()
        {
            SqlConnection cn = new SqlConnection(sConnectionString);
            cn.Open();
            return cn;
        }

        private SqlCommand NewCommand(string sSql, SqlConnection cn)
        {
            SqlCommand cmd = new SqlCommand(sSql, cn);
            cmd.Transaction = oTran;
            return cmd;
        }

        private T Run<T>(string sSql, Func<SqlCommand, T> work)
        {
            SqlConnection cn = oTranCn ?? OpenConnection();
            try
            {
                return work(NewCommand(sSql, cn));
            }
            finally
            {
                if (cn != oTranCn)
                {
                    cn.Close();
                }
            }
        }

        public void BeginTran()
        {
            oTranCn = OpenConnection();
            oTran = oTranCn.BeginTransaction();
        }

        public void Commit()
        {
            oTran.Commit();
            EndTran();
        }

        public void RollBack()
        {
            if (oTran == null)
            {
                return;
            }
            oTran.Rollback();
            EndTran();
        }

        private void EndTran()
        {
            oTranCn.Close();
            oTran = null;
            oTranCn = null;
        }

        public void RunProc(string sSql)
        {
            string sMsg = "";
            RunProc(sSql, ref sMsg);
        }

        public void RunProc(string sSql, ref string sMsg)
        {
            try
            {
                Run(sSql, cmd => cmd.ExecuteNonQuery());
            }
            catch (Exception e)
            {
                sMsg = e.Message;
                ClsPub.sExeReturnInfo = e.Message;
                throw;
            }
        }

        public DataSet RunProcReturn(string sSql, string sTableName)
        {
            string sMsg = "";
            return RunProcReturn(sSql, sTableName, ref sMsg);
        }

        public DataSet RunProcReturn(string sSql, string sTableName, ref string sMsg)
        {
            return RunParamReturn(sSql, sTableName, ref sMsg);
        }

        /// <summary>
        /// RunProcReturn with oValues bound to @p0, @p1, … in the text.
        /// </summary>
        internal DataSet RunParamReturn(string sSql, string sTableName, ref string sMsg, params object[] oValues)
        {
            try
            {
                DataSet ds = new DataSet();
                Run(sSql, cmd =>
                {
                    for (int i = 0; i < oValues.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, oValues[i] ?? DBNull.Value);
                    }
                    return new SqlDataAdapter(cmd).Fill(ds, sTableName);
                });
                return ds;
            }
            catch (Exception e)
            {
                sMsg = e.Message;
                ClsPub.sExeReturnInfo = e.Message;
                return null;
            }
        }

        /// <summary>
        /// The reader keeps its connection open until it is closed.
        /// </summary>
        public SqlDataReader RunReader(string sSql, string sTableName, ref string sMsg)
        {
            try
            {
                if (oTranCn != null)
                {
                    return NewCommand(sSql, oTranCn).ExecuteReader();
                }
                return NewCommand(sSql, OpenConnection()).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                sMsg = e.Message;
                ClsPub.sExeReturnInfo = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Runs sSql with oData bound to its parameter @FileList.
        /// </summary>
        public bool CreateCommand(string sSql, byte[] oData, ref string sMsg)
        {
            try
            {
                Run(sSql, cmd =>
                {
                    cmd.Parameters.AddWithValue("@FileList", oData);
                    return cmd.ExecuteNonQuery();
                });
                return true;
            }
            catch (Exception e)
            {
                sMsg = e.Message;
                ClsPub.sExeReturnInfo = e.Message;
                return false;
            }
        }
    }
}
