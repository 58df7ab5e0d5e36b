/*
 * Reads one Xt_Xtgnb row by id into public fields, creating its own ClsCN on each call and
 * returning any error message through s.
 */
using System;
using System.Data;
using SQLHelper;
using Pub_Class;
namespace BLL
{
	internal class ClsXt_XtgnbHlp
	{
		string mvarReportTitle=null;
		public string WherePart,ClsName;

		#region 属性定义

		public string MvarReportTitle
		{
			get{return mvarReportTitle;}
			set{mvarReportTitle = value;}
		}

		public ClsXt_XtgnbHlp()
		{
			mvarReportTitle = "系统功能表设置";
			ClsName = "系统功能表";
		}
		#endregion
		
		#region 数据处理

		public	long id;

		public string	gnbm=null;

		public string	gnsy=null;

		public string	gnmc=null;

		public string	gnms=null;

		public string	sjgnbm;

		public bool	mjbz;

		public bool MenuList;

		public bool RightFlag;

		public bool	useflag;

		public bool NetMenuList;


		public bool GetInfoByID(long sItemID,ref string s)
		{
			DataSet	oDs;
			ClsCN oCN=new ClsCN();
			try
			{
				oDs = oCN.RunProcReturn("Select * from Xt_Xtgnb Where id=" + sItemID.ToString(),"Xt_Xtgnb");
				// A missing row returns false and leaves s unchanged, while a failed query sets s.
				if( oDs.Tables[0].Rows.Count == 0)
					return false;

				id = ClsPub.isLong(oDs.Tables[0].Rows[0]["id"]);
				gnbm = oDs.Tables[0].Rows[0]["gnbm"].ToString();
				gnsy = oDs.Tables[0].Rows[0]["gnsy"].ToString();
				gnmc = oDs.Tables[0].Rows[0]["gnmc"].ToString();
				gnms = oDs.Tables[0].Rows[0]["gnms"].ToString();
				// Only sjgnbm is trimmed, so padding in the other text columns is kept.
				sjgnbm = oDs.Tables[0].Rows[0]["sjgnbm"].ToString().Trim();
				// The flags go through ClsPub.isBool rather than the direct casts used in
				// ClsXt_Xtgnb.HavParentCode.
				mjbz = ClsPub.isBool(oDs.Tables[0].Rows[0]["mjbz"]);
				MenuList = ClsPub.isBool(oDs.Tables[0].Rows[0]["MenuList"]);
				RightFlag = ClsPub.isBool(oDs.Tables[0].Rows[0]["RightFlag"]);
				useflag = ClsPub.isBool(oDs.Tables[0].Rows[0]["useflag"]);
				NetMenuList = ClsPub.isBool(oDs.Tables[0].Rows[0]["NetMenuList"]);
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
