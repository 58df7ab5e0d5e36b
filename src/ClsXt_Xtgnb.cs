/*
 * Maintains Xt_Xtgnb rows, where each row has a code in gnbm and names its parent by that code in
 * sjgnbm. The public fields hold the values that AddNew and ModifyByID write inside a transaction,
 * and HavParentCode also fills them from the row it finds. The lookups return false when their
 * query fails. DeleteByID passes the error message back through s.
 */
using System;
using System.Data;
using SQLHelper;
using Pub_Class;
namespace BLL
{
	internal class ClsXt_Xtgnb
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


		public ClsXt_Xtgnb()
		{
			MvarItemKey = "Xt_Xtgnb";
			MvarReportTitle = "系统功能表设置";
		}

		#endregion
		
		#region 数据处理

		public long	id;
		public string	gnbm;
		public string	gnsy;
		public string	gnmc;
		public string	gnms;
		public string	sjgnbm;
		public bool	mjbz;
		public bool MenuList;
		public bool RightFlag;
		public bool	useflag;
		public bool NetMenuList;
		public string HOldNumber = null;

		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public bool	AddNew()
		{
			try
			{
				oCN.BeginTran();
				// The five flags go in as 1 or 0 through the ternaries; no id is supplied in this
				// statement.
				oCN.RunProc("Insert into Xt_Xtgnb " +
					" (gnbm,gnsy,gnmc,gnms,sjgnbm,mjbz,MenuList,RightFlag,useflag,NetMenuList) " + 
					" Values('" + SqlText(gnbm) + "','" + SqlText(gnsy) + "','" + SqlText(gnmc) + "','" + SqlText(gnms) + "','" + SqlText(sjgnbm) + "'," + 
					Convert.ToString(mjbz?1:0) + "," + Convert.ToString(MenuList?1:0) + "," + Convert.ToString(RightFlag?1:0) + "," + Convert.ToString(useflag?1:0) + "," + Convert.ToString(NetMenuList?1:0) + ")");

				oCN.Commit();
				return true;
			}
			catch
			{
				oCN.RollBack();
				return false;
			}

		}

		public bool	ModifyByID(long sItemID)
		{
			try
			{
				oCN.BeginTran();
				// Every column but id is overwritten from the fields, so a text field left null is
				// written as ''.
				oCN.RunProc("Update Xt_Xtgnb set  " +
					" gnbm='" + SqlText(gnbm) + "',gnsy='" + SqlText(gnsy) + "',gnmc='" + SqlText(gnmc) + "',gnms='" + SqlText(gnms) + "',sjgnbm='" + SqlText(sjgnbm) + "'," +
					"mjbz=" + Convert.ToString(mjbz?1:0) + ",MenuList=" + Convert.ToString(MenuList?1:0) + ",RightFlag=" + Convert.ToString(RightFlag?1:0) + ",useflag=" + Convert.ToString(useflag?1:0) + ",NetMenuList= " + Convert.ToString(NetMenuList?1:0) + 
					" Where id=" + sItemID.ToString());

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
		/// Returns true when some row's sjgnbm equals this row's gnbm; if row sItemID does not
		/// exist the subquery yields NULL, which matches nothing, so the result is false.
		/// </summary>
		public bool HavChildCodes(long sItemID)
		{
			try
			{
				// A child holds the code (gnbm) of row sItemID in sjgnbm.
				DataSet ds = oCN.RunProcReturn("Select id from Xt_Xtgnb Where sjgnbm=(Select gnbm from Xt_Xtgnb Where id=" + sItemID.ToString() + ")","Xt_Xtgnb");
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

		/// <summary>
		/// Looks for a row with code sCode other than sItemID; when one exists its values replace
		/// all the public fields, so a later AddNew or ModifyByID would write that row's data.
		/// </summary>
		public bool HavParentCode(string sCode,long sItemID)
		{
			try
			{
				DataSet ds = oCN.RunProcReturn("Select * from Xt_Xtgnb Where gnbm='" + SqlText(sCode) + "' and id<>'" + sItemID.ToString() + "'","Xt_Xtgnb");
				if( ds.Tables[0].Rows.Count == 0)
					return false;
				else
				{			
					id = Convert.ToInt64(ds.Tables[0].Rows[0]["id"]);
					gnbm = ds.Tables[0].Rows[0]["gnbm"].ToString().Trim();
					gnsy = ds.Tables[0].Rows[0]["gnsy"].ToString().Trim();
					gnmc = ds.Tables[0].Rows[0]["gnmc"].ToString().Trim();
					gnms = ds.Tables[0].Rows[0]["gnms"].ToString().Trim();
					sjgnbm =  ds.Tables[0].Rows[0]["sjgnbm"].ToString().Trim();
					// These direct casts throw on a DBNull flag, which ends in false with the
					// fields above already overwritten.
					mjbz = (bool)ds.Tables[0].Rows[0]["mjbz"];
					MenuList = (bool)ds.Tables[0].Rows[0]["MenuList"];
					RightFlag = (bool)ds.Tables[0].Rows[0]["RightFlag"];
					useflag = (bool)ds.Tables[0].Rows[0]["useflag"];
					NetMenuList = (bool)ds.Tables[0].Rows[0]["NetMenuList"];
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Duplicate test on gnbm that excludes row sItemID: editing row 5 to code 01 while row 7
		/// holds 01 gives true.
		/// </summary>
		public bool HavSameNumber(long sItemID,string sNumber)
		{
			try
			{
				DataSet ds = oCN.RunProcReturn("Select id from Xt_Xtgnb Where id<>'" + sItemID.ToString() + "' and gnbm='" + SqlText(sNumber) + "'","Xt_Xtgnb");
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

		public bool DeleteByID(long sItemID,ref string s)
		{
			try
			{
				oCN.RunProc("Delete from Xt_Xtgnb where id='" + sItemID.ToString() + "'");

				return true; 
			}
			catch(System.Exception e)
			{
				s = e.Message;
				return false;
			}
		}

		#endregion   
	}
}
