/*
 * Writes accounting-period rows in Xt_AccountPeriod, keyed by year and period. The public H fields
 * hold the values to write. AddNew and ModifyByID run their statement inside a transaction, while
 * DeleteByID and HavSameNumber work only on the key passed in. CloseAcc and UnCloseAcc act on the
 * shared current period in ClsPub: each reads it before the change and again after it.
 */
using System;
using System.Data;
using SQLHelper;
using Pub_Class;
namespace BLL
{

	internal class ClsXt_AccountPeriod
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


		public ClsXt_AccountPeriod()
		{
			MvarItemKey = "Xt_AccountPeriod";
			MvarReportTitle = "会计期间设置";
		}

		#endregion
		
		#region 数据处理

		public int	HYear;
		public int HPeriod;
		public string HBeginDate=null;
		public string HEndDate=null;
		public bool HEndFlag;

		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted SQL literal; a null
		/// passes through and concatenates as an empty string, giving ''.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Inserts the year, period and dates from the fields; HEndFlag is always written as 0
		/// whatever the field holds, so a new period starts open.
		/// </summary>
		public bool	AddNew()
		{
			try
			{
				oCN.BeginTran();
				oCN.RunProc("Insert into Xt_AccountPeriod " +
					" (HYear,HPeriod,HBeginDate,HEndDate,HEndFlag) " + 
					" Values(" + HYear.ToString() + "," + HPeriod.ToString() + ",'" + SqlText(HBeginDate) + "','" + SqlText(HEndDate) + "',0)");
				

				oCN.Commit();
				return true;
			}
			catch
			{
				oCN.RollBack();
				return false;
			}

		}

		/// <summary>
		/// sYear and sPeriod find the existing row while the fields supply the new values, so the
		/// key itself can be changed; HEndFlag is left as stored.
		/// </summary>
		public bool	ModifyByID(int sYear,int sPeriod)
		{
			try
			{
				oCN.BeginTran();
				oCN.RunProc("Update Xt_AccountPeriod set  " +
					" HYear=" + HYear.ToString() + ",HPeriod=" + HPeriod.ToString() + ",HBeginDate='" + SqlText(HBeginDate) + "',HEndDate='" + SqlText(HEndDate) + "'" +
					" Where  HYear=" + sYear.ToString() + "  and  HPeriod=" + sPeriod.ToString());
				oCN.Commit();
				return true;
			}
			catch
			{
				oCN.RollBack();
				return false;
			}
		}

		public bool DeleteByID(int sYear,int sPeriod)
		{
			try
			{
				oCN.RunProc("Delete from Xt_AccountPeriod where HYear=" + sYear.ToString() + "  and  HPeriod=" + sPeriod.ToString());

				return true; 
			}
			catch
			{
				return false;
			}
		}

		public bool	HavSameNumber(int sYear,int sPeriod)
		{
			try
			{
				DataSet ds = oCN.RunProcReturn("Select HYear from Xt_AccountPeriod Where HYear=" + sYear.ToString() + " and HPeriod=" + sPeriod.ToString(),"Xt_AccountPeriod");
				if( ds.Tables[0].Rows.Count == 0)
					return false;
				else
					return true;
			}
			catch
			{
				// A query failure returns true, so a period that could not be checked is not added.
				return true;
			}
		}

		/// <summary>
		/// Sets HEndFlag=1 on the row for the period that Sub_GetCurPeriod reports, then calls it
		/// again so ClsPub.CurYear and CurPeriod are read after the update.
		/// </summary>
		public bool CloseAcc ()
		{
			try
			{
				ClsPub.Sub_GetCurPeriod(ref ClsPub.CurYear,ref ClsPub.CurPeriod);

				this.oCN.RunProc("UpDate Xt_AccountPeriod set HEndFlag=1 where HYear="+ClsPub.CurYear.ToString()+" and HPeriod="+ClsPub.CurPeriod.ToString());
				ClsPub.Sub_GetCurPeriod(ref ClsPub.CurYear,ref ClsPub.CurPeriod);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool UnCloseAcc ()
		{
			try
			{
				ClsPub.Sub_GetCurPeriod(ref ClsPub.CurYear,ref ClsPub.CurPeriod);

			
				// The stored procedure takes no arguments here, so it works out for itself which
				// period to reopen; the surrounding calls read the current period before and after
				// it.
				this.oCN.RunProc("exec h_p_Xt_UnCloseAccount ");
				ClsPub.Sub_GetCurPeriod(ref ClsPub.CurYear,ref ClsPub.CurPeriod);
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
