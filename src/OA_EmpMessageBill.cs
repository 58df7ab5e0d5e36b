/*
 * Edits one personal message at a time as a bill. The header holds the bill number, date, sender,
 * receivers and body, and a collapsible panel shows maker, checker, closer, updater and voider
 * names and dates. Toolbar handlers call Sub_ methods that act on BillOld, the bill loaded from
 * storage, or BillNew, the bill built from the screen on save. Most of those methods end in
 * Sub_OperStatus, which sets which buttons and inputs are enabled from BillStatus and from the
 * audit label texts. On its first tick, timer1 either shows the bill in BillOld or starts a new
 * bill pre-filled from the HRelation fields; check, close, void and delete first pass a permission
 * name to ClsPub.Security_Log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

//*******DLL区********
using DBUtility;
using SQLHelper;
using Model;
using DAL;
using Pub_Class;
using ClsPub = Pub_Class.ClsPub;
using System.Drawing.Drawing2D;
using Pub_Control;
namespace BLL
{
    public partial class OA_EmpMessageBill : Form
    {
        //*******定义常量区***********
        public const string ModRightName = "OA_EmpMessageBill";
        /// <summary>
        /// Of these right names, only Check, Close and Delete are passed to ClsPub.Security_Log in
        /// this class; the check and uncheck steps share the Check name.
        /// </summary>
        public const string ModRightNameEdit = "OA_EmpMessageBill_Edit";
        public const string ModRightNameCheck = "OA_EmpMessageBill_Check";
        public const string ModRightNameClose = "OA_EmpMessageBill_Close";
        public const string ModRightNameDelete = "OA_EmpMessageBill_Delete";

 

//*******定义公共变量区*********
		public string ModName = "4510";
		/// <summary>
		/// Set to true after any delete, check, uncheck, close, reopen, void, restore or save
		/// succeeds, so the opener can tell whether stored data changed while the form was open.
		/// </summary>
		public bool BillChange = false;
        public string ModCaption = "个人消息";

        /// <summary>
        /// BillNew is rebuilt from the screen on every save. BillOld holds the currently shown
        /// bill, and its omodel.HInterID is the key every check, close, void and delete call acts
        /// on; a fresh instance means no bill is loaded.
        /// </summary>
        public ClsOA_EmpMessageBill BillNew = new ClsOA_EmpMessageBill();
        public ClsOA_EmpMessageBill BillOld = new ClsOA_EmpMessageBill();

        /// <summary>
        /// Relation fields are filled by the opener. Sub_ShowBillByID uses them to pre-fill
        /// receivers and body, and Sub_SaveBill copies all four into the saved header.
        /// </summary>
        public long HRelationInterID;
        public long HRelationEntryID;
        public string HRelationBillType;
        public string HRelationBillNo;



       

        /// <summary>
        /// Drives Sub_OperStatus and the first timer tick: Init means a stored bill is being
        /// viewed, while Add and Edit unlock the header for input.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;

        public long KeyID;//表示该单据号
        /// <summary>
        /// True while the form is in Add or Edit state and false in Init, as Sub_OperStatus sets
        /// it.
        /// </summary>
        public bool grdStatus = false;

     
        //*******事件操作区*********
		public OA_EmpMessageBill()
		{			
        	// The designer enables timer1 here, so the first bill is shown on its first tick
        	// rather than in the constructor or in Load.
        	InitializeComponent();
		}
		   
       
        //清空当前单据内容
		public void Sub_ClearBill()
        {
            // Only direct children of gbUp are reset. The audit labels live in panel2 and are
            // cleared by hand below.
            foreach (Control ctl in gbUp.Controls)
            {
                // The match is on the exact runtime type name, so a derived control such as a
                // custom TextBox subclass falls through unchanged.
                switch (ctl.GetType().Name)
                {

                    case "ListBox":
                        ((ListBox)ctl).Items.Clear();
                        break;
                    case "CheckBox":
                        ((CheckBox)ctl).Checked = false;
                        break;
                    case "RadioButton":
                        break;
                    case "ComboBox":
                        ((ComboBox)ctl).SelectedIndex = 0;
                        break;
                    case "TextBox":

                        ((TextBox)ctl).Text = "";
                        break;
                    case "DateTimePicker":
                       ((DateTimePicker)ctl).Value = System.DateTime.Today;
                        break;
            }
            

            }
			// A cleared bill names the current user as maker, while every other audit label is
			// blanked.
			txtHMaker.Text = ClsPub.CurUserName;
			txtHMakeDate.Text="";
			txtHChecker.Text="";
			txtHCheckDate .Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";

            initGrid();
        }
        

        //进入编辑状态
        private void Sub_EditBill()
        {
            // The check is on the loaded model, not on the screen label. On a new, unsaved
            // BillOld, HChecker reads as whatever the model defaults to.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Edit state unlocks gbUp through Sub_OperStatus; the updater label is filled only
            // after that call, so the button states are computed before it changes.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
        }

        //删除单据功能，先判断单据是否已被审核，没审核允许删除
        //提示用户是否确认删除，如果确认，状态置为Init，清空已有的数据
        private void Sub_DeleteBill()
        {
            // Permission comes first, then the checked rule, then the user's confirmation. A
            // refusal at any step returns without touching the shown bill.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");

            }
            else
            {
                
               
      
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A fresh BillOld has HInterID 0. The two tests below use that value to detect
                // whether navigation found a neighbouring bill.
                BillOld = new ClsOA_EmpMessageBill();

                // Navigation is anchored on txtHBillNo, which still shows the deleted bill's
                // number. If no next bill exists, the previous one is tried, and if neither exists
                // the form is cleared.
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();    
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill(); 
                }
                
               
                // Init is set again here because the clear-only path never calls Sub_ShowBill,
                // which is what would otherwise refresh the buttons.
                BillStatus = ClsPub.Enum_BillStatus.Init;
                Sub_OperStatus();
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            
        }

        //放弃操作：如果状态为Add或Edit时，确认后重新新增单据
        private void Sub_AbandonBill()
        {
            // Only Add and Edit have unsaved input. In Init this does nothing, and fq is disabled
            // there anyway.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if(MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) !=DialogResult.OK)
                {
                    return;
                }
                // Sub_First does not reload the earlier bill: it discards the input and starts a
                // new blank bill in Add state.
                Sub_First();
            }
        }
        
        private void OA_EmpMessageBill_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void Sub_ControlLocation()
        {
           
            
            
        }
        
        //当窗口加载时，一般加载一些控件数据，初始化某些变量为初值
        private void OA_EmpMessageBill_Load(object sender, EventArgs e)
        {
            // Only the date and captions are set at load; bill content is filled later by
            // timer1_Tick.
            dtpHDate.Value = DateTime.Today;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        
        //将状态置为Init，单据初始化，重新新增单据
        private void Sub_First()
        {
            // The Init status set here is replaced at once, because Sub_AddBill switches to Add.
            // The sz button therefore opens a blank new bill.
            BillStatus = ClsPub.Enum_BillStatus.Init;
            BillOld = new ClsOA_EmpMessageBill();
            Sub_AddBill();
        }

        //显示上一张 
        private void Sub_Prev()
        {
            // BillOld is not reset, and the current bill number anchors the search. When
            // GetPrevousBill returns false, nothing is shown and no message appears.
            BillStatus = ClsPub.Enum_BillStatus.Init;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
         
        //显示下一张
        private void Sub_Next()
        {
            // Same pattern as Sub_Prev, with the number in txtHBillNo as the anchor for the next
            // bill.
            BillStatus = ClsPub.Enum_BillStatus.Init;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        

        //显示最后一张
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Init;
            // BillOld is reset before the lookup, so GetLastBill does not depend on the bill
            // currently shown.
            BillOld = new ClsOA_EmpMessageBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        
        //审核，判断是否已审核，没有的话，写上相应字段
        private void Sub_CheckBill()
        {
            
            // The form does not check whether the bill is already checked; CheckBill's result
            // decides, and its reason comes back through sExeReturnInfo.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) ) return;
           
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                
                // The labels must be set before Sub_OperStatus, because it reads txtHChecker to
                // decide which buttons to enable. The date comes from BillOld.omodel as it stands
                // after CheckBill.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
              
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:"+ClsPub.sExeReturnInfo, "提示");
            }
           
        }
       
        //反审核，判断是否已审核，有的话，清空相应字段
        private void Sub_AbandonCheck()
        {
            // Unchecking uses the same right name as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // Blanking the checker label is what makes Sub_OperStatus re-enable sh, xg and sc.
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        
        //关闭单据，写上关闭部分，只有在已审核状态下关闭才有效
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            // Whether closing an unchecked bill is refused is up to CloseBill; the form passes
            // only the bill key.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // A non-empty closer label leads Sub_OperStatus into its closed branch, which
                // enables hf and shows the closed picture.
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;

                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        
        //取消关闭，清空关闭相应的字段
        private void Sub_Cancel()
        {
            // Reopening a closed bill uses the close right.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
              txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            
        }
       
        //作废
        private void Sub_Cancelltion()
        {
            // Voiding and restoring use the delete right, the same one Sub_DeleteBill uses.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

                     
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {  BillChange = true;
            // A non-empty voider label makes Sub_OperStatus disable edit, delete, save, abandon,
            // check and close, whatever the bill's other states are.
            txtHDeleteMan.Text = ClsPub.CurUserName;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            Sub_OperStatus();
            }
            else
            {
             MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo, "提示"); 
            }
            
        }
       
        //恢复，清空作废，序时簿中应当显示为正常颜色
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
                     
            // Clearing the voider labels below lets Sub_OperStatus fall back to the checked and
            // closed rules.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            
        }
        #region 主窗口工具栏

        //新增单据按钮
        private void xz_Click(object sender, EventArgs e)
        {
            // Each toolbar handler below only forwards to its Sub_ method; the rules sit in those
            // methods.
            Sub_AddBill();
        }
        
        //编辑单据按钮
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
           
        }
        
        //删除按钮
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
            
        }
        
        //保存按钮
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
           
        }
        
        //放弃按钮
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        
        //审核按钮
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        
        //弃审按钮
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        
        //关闭按钮
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        
        //恢复按钮
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        
        //作废按钮
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        
        //正常按钮
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        
        //首张按钮
        private void sz_Click(object sender, EventArgs e)
        {
            // The "first" button runs Sub_First, which starts a new bill rather than loading the
            // earliest stored one.
            Sub_First();
        }
        
        //上一张按钮
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        
        //下一张按钮
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        
        //末张按钮
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        
        //退出按钮
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 主窗口事件

        private void OA_EmpMessageBill_Resize(object sender, EventArgs e)
        {
            
            // Sub_ControlLocation has an empty body, so resizing changes nothing here.
            Sub_ControlLocation();
        }

        //设定控件的状态
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp switches every header input at once, the bill number box
            // included.
            if (TextEnabled)
            {
                gbUp.Enabled = true;
            }
            else
            {
                gbUp.Enabled = false;
            }
        }
        #endregion

        //复制按钮
        private void Sub_CopyBill()
        {

            // The copy keeps the header text already on screen and takes a new bill number.
            // BillOld is not reset, so the later save goes through AddBill as a new bill.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo,true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from ClsPub.GetServerDate with argument -1 rather than from the
            // local clock, and the other audit labels are blanked.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }
        
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
       
        //为了解决窗体还没有load结束而就Move控件，用Timer延后处理
        private void timer1_Tick(object sender, EventArgs e)
        {
            ClsCN cn = new ClsCN(); 
            // The timer is switched off first, so this setup runs only once, on the first tick
            // after the form is shown.
            timer1.Enabled = false; 
            Sub_ControlLocation();  
            // The opener chooses the mode: leaving BillStatus at Init shows the bill whose key it
            // put in BillOld.omodel.HInterID, while any other status starts a new bill pre-filled
            // from the relation fields.
            if (BillStatus == ClsPub.Enum_BillStatus.Init) 
            {
                Sub_ShowBill();      
            }
            else
            {
                Sub_AddBill();
                Sub_ShowBillByID();
            }
        }

        private void OA_EmpMessageBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the status changes here; closing is never cancelled, even with unsaved input.
            BillStatus = ClsPub.Enum_BillStatus.Add;
        }

        #region 公共方法区
        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld.omodel.HInterID goes back to 0 and later
            // check or delete calls have no stored bill to act on until a save.
            BillNew = new ClsOA_EmpMessageBill();
            BillOld = new ClsOA_EmpMessageBill();

            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Add state is applied before clearing, so the header is already enabled when
            // Sub_ClearBill resets it and the new bill number is written.
            Sub_OperStatus();
            Sub_ClearBill();
            // A new bill number is fetched for BillNew.BillType on every call, including when
            // Sub_First runs after an abandon.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        
        //按当前单据的状态来设置该加载项的控制状态
        public void Sub_OperStatus()
        {
            // The earlier picture is captured so it can be disposed at the end once a new one has
            // replaced it.
            Image oldPic = pic1.Image;
            //设置单据的按钮操作
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Init:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    
                    // In Init, the buttons follow the audit labels. Example: checker "A" and an
                    // empty closer give the middle branch (qsh and gb on, Checked.jpg); checker
                    // "A" and closer "B" give the last branch (hf on, Closed.jpg).
                    if (txtHChecker.Text.Trim() == "")//没有审核
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//审核有，关闭没有
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    //作废
                    if (txtHDeleteMan.Text.Trim()== "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;

                        xg.Enabled = false;
                        sc.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        // The picture loaded earlier in this same call is released here, because
                        // the deleted picture replaces it before the end-of-method disposal, which
                        // only sees the picture from before the call.
                        if (pic1.Image != null) pic1.Image.Dispose();
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Viewing a stored bill always locks the header inputs.
                    Sub_LrtextStatus(false);

                    grdStatus = false;
                    break;
                // Add and Edit set the same states: only save, abandon and exit remain active, and
                // navigation is locked so unsaved input cannot be left behind by moving.
                case ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
            // The picture shown before is released once replaced, so its file is not kept open.
            if (oldPic != null && oldPic != pic1.Image) oldPic.Dispose();
        }
        
        //显示整张单据
        public void Sub_ShowBill()
        {//取单据
            // ShowBill loads by BillOld's current key. On failure, the reason is shown and the
            // screen keeps its previous content and button states.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //显示单据内容
            Sub_ClearBill();
       
            // The fields are filled after Sub_ClearBill so that no value from the previous bill
            // stays behind, and the audit labels are filled before Sub_OperStatus reads them.
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHDescription.Text = BillOld.omodel.HDescription;
            txtHSendMan.Text = BillOld.omodel.HSendMan;
            txtHReceiveMan.Text = BillOld.omodel.HReceiveMan;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            //设置操作状态
            Sub_OperStatus();

        }
        
        //根据关联单据显示消息内容
        public void Sub_ShowBillByID()
        {
            // Without a relation key and type there is nothing to pre-fill, and the new bill stays
            // blank.
            if (HRelationInterID == 0 || HRelationBillType == "")
            {
                return;
            }

            //显示单据内容
            string strSendMessage = "";
            string strReceiveMan= "";
            ClsPub_BLL.GetOA_SendMessage(HRelationInterID, HRelationBillType, ref strSendMessage);
            ClsPub_BLL.GetOA_ReceiveMan(HRelationInterID, HRelationBillType, ref strReceiveMan);

            txtHReceiveMan.Text = strReceiveMan;
            txtHDescription.Text = strSendMessage;
            // The current user becomes the sender. Sub_OperStatus then reapplies the current
            // status, which is Add on the timer path.
            txtHSendMan.Text = ClsPub.CurUserName;
            
            //设置操作状态
            Sub_OperStatus();

        }
        
        //允许位置如下：
        //Sub_EditBill修改单据
        //Sub_SaveBill保存单据
        //过滤掉不允许存盘的情况    
        private bool Sub_AllowSave()
        {
            // The duplicate test is given the trimmed number, the current status and the loaded
            // bill's key, so the data layer can tell a new bill from an edit of the same bill.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }
        
        //保存单据按钮，过滤掉错误情况后保存，并将保存标错置为true，Init该单据
        private bool Sub_SaveBill()
        {
            ClsOA_EmpMessageBillSub receiveman=new ClsOA_EmpMessageBillSub();
            txtHBillNo.Focus();
            // BillNew is rebuilt on each save, so nothing from an earlier failed save carries
            // over.
            BillNew = new ClsOA_EmpMessageBill();
            if (!Sub_AllowSave()) return false;
            // Year and Period stay 0 and are written as such into the header.
            int i = 0; bool bResult; int Year = 0; int Period = 0;

            // An edit keeps the stored key; an add leaves it at the model default for AddBill to
            // assign.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit) BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            BillNew.omodel.HYear = Year;
            BillNew.omodel.HPeriod = Period;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            // Single quotes are doubled in the header text fields before they are handed to the
            // data layer.
            BillNew.omodel.HSendMan = txtHSendMan.Text.Trim().Replace("'", "''");
            BillNew.omodel.HReceiveMan = txtHReceiveMan.Text.Trim().Replace("'", "''");

            BillNew.omodel.HRemark = "";
           

            BillNew.omodel.HDescription = txtHDescription.Text.Trim().Replace("'", "''");

            //关联单据
            BillNew.omodel.HRelationInterID = HRelationInterID;
            BillNew.omodel.HRelationEntryID = HRelationEntryID;
            BillNew.omodel.HRelationBillNo = HRelationBillNo;
            BillNew.omodel.HRelationBillType = HRelationBillType;

            BillNew.DetailColl = new List<ClsOA_EmpMessageBillSub>();

            char cSeparator = Convert.ToChar(",");

            // Receivers are split on commas, and each non-blank piece becomes one detail row.
            // HEntryID uses the original position, so "a,,b" yields entries 1 and 3, and the
            // detail names are trimmed but not quote-doubled like the header fields.
            string[] arrReceiveMan = txtHReceiveMan.Text.Split(cSeparator);
            for (i = 0; i < arrReceiveMan.Length; i++)
            {
                ClsOA_EmpMessageBillSub receiveman1 = new ClsOA_EmpMessageBillSub();

                if (arrReceiveMan[i].Trim() != "")
                {
                    receiveman1.HEntryID = i + 1;
                    receiveman1.HReceiveMan = arrReceiveMan[i].Trim(); 
                    // Every receiver row starts unread.
                    receiveman1.HReadFlag = false;
                    BillNew.DetailColl.Add(receiveman1);
                }
            }

            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bResult = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
                
            }
            if (bResult)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim() , "提示");
                
                //单据存盘成功后操作
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    // After an add, the new key is copied from BillNew so that Sub_ShowBill
                    // reloads the stored bill, with its server-side audit values, into BillOld.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                    
                    // Sub_ShowBill has just called Sub_OperStatus while the status was still Add.
                    // The Init set here and the call below are what lock the form.
                    BillStatus = ClsPub.Enum_BillStatus.Init;
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // After an edit the bill is not reloaded, so the audit labels keep their
                    // on-screen values.
                    BillStatus = ClsPub.Enum_BillStatus.Init;

                }
               
                Sub_OperStatus();


               
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:"+ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }
        
        private void initGrid()
        {   
          
        }

        #endregion

        private void label7_Click(object sender, EventArgs e)
        {
            // The panel state is read from the label text itself, so both captions must match
            // these exact strings.
            if (label7.Text == "收起<<<<")
            {
                panel2.Visible = false;
                label7.Text = "展开>>>>";
            }
            else
            { 
                panel2.Visible = true;
                label7.Text = "收起<<<<";
            }
        }

        private void cmdHSendMan_Click(object sender, EventArgs e)
        {
            // Single-select user picker. If the dialog is not confirmed with IsOk equal to 1, the
            // sender box is cleared rather than left as it was.
            Gy_UserSelect sf = new Gy_UserSelect();
            sf.bSingle = true;
            sf.ShowDialog();
            if (sf.IsOk == 1)
            {
                txtHSendMan.Text =sf.sReturn;
            }
            else
            {
                txtHSendMan.Text = "";
            }
        }

        private void cmdHReceiveMan_Click(object sender, EventArgs e)
        {
            // Multi-select picker. The save step splits this box on commas, so several receivers
            // become separate detail rows only if sReturn separates them with commas; a cancel
            // clears the box.
            Gy_UserSelect sf = new Gy_UserSelect();
            sf.bSingle = false;

            sf.ShowDialog();
            if (sf.IsOk == 1)
            {
                txtHReceiveMan.Text = sf.sReturn;
            }
            else
            {
                txtHReceiveMan.Text = "";
            }
        }

        private void msg_Click(object sender, EventArgs e)
        {
            // The msg button starts hidden in the designer, and this handler only forwards to
            // BackMessage, whose body is empty.
            BackMessage();
        }
        
        //退回消息
        public void BackMessage()
        {

        }
    }
}
