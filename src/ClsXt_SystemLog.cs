/*
 * Deletes system-log entries and checks whether a number is already taken, through one ClsCN
 * object held per instance; both methods report a failure as false instead of throwing.
 */
using System;
using System.Data;
using SQLHelper;
using Pub_Class;
namespace BLL
{

	internal class ClsXt_SystemLog
	{
		private ClsCN oCN=new ClsCN();


		#region 属性定义

		private string _mvarItemKey = null;

		public string MvarItemKey
		{
			get{return _mvarItemKey;}
			set{_mvarItemKey = value;}
		}

		private string _mvarReportTitle = null;

		public string MvarReportTitle
		{
			get{return _mvarReportTitle;}
			set{_mvarReportTitle = value;}
		}


		public ClsXt_SystemLog()
		{
			MvarItemKey = "Xt_SystemLog";
			MvarReportTitle = "系统日志";
		}

		#endregion
		
		#region 数据处理

		public long	id;
		public DateTime GeginDate;
		public string userid = null;
		public string WorkstationName = null;
		public string WorkList = null;
		public string SystemName = null;
		public string NetuserName = null;
		public string State = null;

		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public bool DeleteByID(long sid)
		{
			try
			{
				// The row is removed through h_v_Xt_SystemLogList by hid, with the id compared as
				// a quoted string value.
				oCN.RunProc("Delete from h_v_Xt_SystemLogList where hid='" + sid.ToString() + "'");

				return true; 
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// Returns true when a row other than sItemID already carries sNumber; for example, item 4
		/// checking a number used by item 9 gets true.
		/// </summary>
		public bool	HavSameNumber(long sItemID,string sNumber)
		{
			try
			{
				DataSet ds = oCN.RunProcReturn("Select HItemID from Xt_SystemLog Where HItemID<>'" + sItemID.ToString() + "' and HNumber='" + SqlText(sNumber) + "'","Xt_SystemLog");
				if( ds.Tables[0].Rows.Count == 0)
					return false;
				else
					return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion   
	}
}
