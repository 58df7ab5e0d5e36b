/*
 * Holds the fields of one system-log entry, with a fixed report title and class name set by the
 * constructor.
 */
using System;
using SQLHelper;
using Pub_Class;
namespace BLL
{
	internal class ClsXt_SystemLogHlp : IDisposable
	{
		string mvarReportTitle=null;
		public string WherePart,ClsName;

		private ClsCN oCN=new ClsCN();
		#region 属性定义

		public string MvarReportTitle
		{
			get{return mvarReportTitle;}
			set{mvarReportTitle = value;}
		}

		public ClsXt_SystemLogHlp()
		{
			mvarReportTitle = "系统日志";
			ClsName = "系统日志";
		}
		#endregion
		
		/// <summary>
		/// Dispose only calls GC.SuppressFinalize and does nothing else.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
		
		#region 数据处理

		public	long ID;

		public	DateTime GeginDate;

		public string	Userid=null;

		public string	WorkstationName=null;

		public string	WorkList=null;

		public string	SystemName=null;

		public string	NetuserName=null;

		public string	State=null;

		
		public bool GetInfoByID(long sItemID)
		{
			return true;
		}
		#endregion   
	}
}
