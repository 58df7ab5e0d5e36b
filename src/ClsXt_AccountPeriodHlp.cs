/*
 * Loads one Xt_AccountPeriod row, found by year and period, into public fields that mirror the
 * row's columns.
 */
using System.Data;
using SQLHelper;
using Pub_Class;
namespace BLL
{
	internal class ClsXt_AccountPeriodHlp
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

		public ClsXt_AccountPeriodHlp()
		{
			mvarReportTitle = "会计期间设置";
			ClsName = "会计期间";
		}
		#endregion
		
		#region 数据处理

		public	int	HYear;

		public int	HPeriod;

		public string	HBeginDate=null;

		public string	HEndDate=null;

		public bool	HEndFlag;

		
		public bool GetInfoByID(int sYear,int sPeriod)
		{
			try
			{
				DataSet	oDs;
				oDs = oCN.RunProcReturn("Select * from Xt_AccountPeriod Where HYear=" + sYear.ToString() + " and HPeriod=" + sPeriod.ToString(),"Xt_AccountPeriod");
				if( oDs.Tables[0].Rows.Count == 0)
					return false;

				HYear = ClsPub.isInt(oDs.Tables[0].Rows[0]["HYear"]);
				HPeriod = ClsPub.isInt(oDs.Tables[0].Rows[0]["HPeriod"]);
				// Dates become strings through ToShortDateString, whose format follows the current
				// culture.
				HBeginDate = ClsPub.isDate(oDs.Tables[0].Rows[0]["HBeginDate"]).ToShortDateString();
				HEndDate = ClsPub.isDate(oDs.Tables[0].Rows[0]["HEndDate"]).ToShortDateString();
				// A cast that fails, such as on a DBNull flag, is caught and gives false, but the
				// fields assigned above keep their new values.
				HEndFlag = (bool)oDs.Tables[0].Rows[0]["HEndFlag"];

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
