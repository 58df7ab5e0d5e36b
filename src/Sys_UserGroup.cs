/*
 * Defines a user-group record and a view over the System_UserGroup table that loads one group into
 * that record. The view's constructor sets the report title, item key and list query on its base
 * class. GetInfoByID builds a query from the item key and the given ID, and passes a non-empty
 * result to GetInfo. GetInfo then replaces omodel with a fresh model holding only GroupID and
 * GroupName from the first row.
 */
using System;
using Pub_Class;
namespace BLL
{
    public class ClsGy_UserGroup_Model
    {
        /// <summary>
        /// 组标识
        /// </summary>
        public long GroupID;
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName;
        /// <summary>
        /// 名称
        /// </summary>
        public string HName;
        /// <summary>
        /// 类型级
        /// </summary>
        public int HLevel;
        /// <summary>
        /// 父级标识
        /// </summary>
        public long HParentID;
        /// <summary>
        /// 未用
        /// </summary>
        public bool HStopflag;
        /// <summary>
        /// 未用
        /// </summary>
        public bool HEndflag;
        /// <summary>
        /// 未用
        /// </summary>
        public string HShortNumber;
        /// <summary>
        /// 未用
        /// </summary>
        public string HHelpCode;
        /// <summary>
        /// 未用
        /// </summary>
        public string HRemark;
        /// <summary>
        /// 未用
        /// </summary>
        public string HEngName;
        public string HCIQNo;
    }
    public class ClsGy_UserGroup_View : DBUtility.ClsGy_Base_View
    {
        /// <summary>
        /// Holds the most recently loaded group; each successful GetInfo call replaces this
        /// instance rather than updating it.
        /// </summary>
        public ClsGy_UserGroup_Model omodel = new ClsGy_UserGroup_Model();
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        public ClsGy_UserGroup_View()
        {
            MvarReportTitle = "角色设置";
            // MvarItemKey serves as both the table name in GetInfoByID's query and the dataset
            // table name, so changing it changes which table is read.
            MvarItemKey = "System_UserGroup";
            SQLName = "Select GroupID HGroupID,GroupID HGroupID,GroupName 角色名称 from System_UserGroup   Order by GroupName ";
        }
        public new void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 通过给定项目标识符,提取系统基础资料信息数据
        /// </summary>
        /// <param name="sItemID">传入参数，基础资料项目标识</param>
        /// <returns>布尔，True表示提取数据成功，False失败</returns>
        public override bool GetInfoByID(long sItemID)
        {
            try
            {
                //查询对应数据库语句
                System.Data.DataSet dsPer = oCn.RunProcReturn("Select * from " + MvarItemKey + " Where GroupID='" + sItemID.ToString() + "'", MvarItemKey, ref ClsPub.sExeReturnInfo);
                // An empty result returns false without touching omodel, so the previously loaded
                // group stays in place.
                if (dsPer.Tables[0].Rows.Count == 0) return false; else return GetInfo(dsPer);
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        /// <summary>
        /// 将传入的数据集信息赋予基础资料model信息类
        /// 在调用前，需要确保DataSet 已经提起到有效数据,通过本Class提供的GetInfo获取了DataSet
        /// </summary>
        /// <param name="DS">数据集</param>
        /// <returns>True表示成功，False失败</returns>
        public override bool GetInfo(System.Data.DataSet DS)
        {
            try
            {
                omodel = new ClsGy_UserGroup_Model();
                // Only these two fields are filled from the first row, and every other model field
                // keeps its default value.
                omodel.GroupID = Convert.ToInt64(DS.Tables[0].Rows[0]["GroupID"]);
                omodel.GroupName = DS.Tables[0].Rows[0]["GroupName"].ToString().Trim();
                return true;
            }
            catch (Exception er)
            {
                throw er;
            }
        }
    }
}
