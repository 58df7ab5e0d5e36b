/*
 * Static helpers that let a WinForms screen fill a text box, or one row of a DataGridView, with a
 * record picked from master data such as settle styles, currencies, employees, suppliers,
 * departments, processes, customers, materials, units, warehouses, storage locations, areas and
 * work centers. Each helper creates a new DAL view object and calls one of its RefreshView
 * variants. When that call returns true, the helper copies HItemID, HNumber, HName and related
 * fields from the view object into the controls. The ID goes into Tag or an ID column as text, and
 * the visible values go into Text or the other columns. Every grid helper first reloads the record
 * with GetInfoByID and reads it from omodel. On a false result, text helpers empty Text and most
 * grid helpers write "0" to the ID cell and "" to the text cells; no state survives between calls.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Pub_Class;
using DAL;
using DBUtility;
using SQLHelper;
using ClsPub = Pub_Class.ClsPub;
namespace BLL
{
    /// <summary>
    /// Has only static methods, so each call is independent and needs no instance. Overloads share
    /// a name and differ only in the controls, columns or filter they take. The argument types
    /// therefore choose the lookup: a TextBox plus a string picks the filtered supplier, department
    /// or warehouse lookup, and a string first plus three TextBoxes picks the filtered material
    /// lookup.
    /// </summary>
    public class ClsBaseSelect_InterFace
    {

        #region 结算方式结算方式

        /// <summary>
        /// On a true RefreshView the name goes to Text and HItemID as a string to Tag. For example,
        /// an item with HItemID 7 and HName "Cash" leaves Text "Cash" and Tag "7". Values are read
        /// from oModel right after RefreshView, with no GetInfoByID call.
        /// </summary>
        public static void SetTextBySettleStyle(System.Windows.Forms.TextBox txt)
        {
            ClsIF_SettleStyle_View oClass = new ClsIF_SettleStyle_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                // On cancel Tag is reset with Text, so a caller that reads Tag does not get an
                // earlier selection that is no longer shown.
                txt.Text = "";
                txt.Tag = "0";
            }
        }
        //收货类型
        public static void SetTextByPoStockStyle(System.Windows.Forms.TextBox txt)
        {
            // Same flow as the settle-style helper, but a false RefreshView only empties Text. Tag
            // keeps whatever ID it held before, so code that reads Tag after a false result still
            // sees the earlier ID.
            ClsIF_PoStockStyle_View oClass = new ClsIF_PoStockStyle_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 币别

        /// <summary>
        /// Uses two lookups: RefreshView supplies the chosen ID through oModel, then GetInfoByID
        /// reloads that ID. The name box, its Tag and the rate box are then filled from the full
        /// record in omodel, which is where HExchangeRate comes from.
        /// </summary>
        public static void SetTextByCur(System.Windows.Forms.TextBox txt, System.Windows.Forms.TextBox txtHRate)
        {
            ClsIF_Currency_View oClass = new ClsIF_Currency_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                // If RefreshView is true but GetInfoByID returns false, none of the three values
                // is written, so both boxes keep what they showed before the call.
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    txt.Text = oClass.omodel.HName;
                    txt.Tag = oClass.omodel.HItemID.ToString();
                    txtHRate.Text = oClass.omodel.HExchangeRate.ToString();
                }
            }
            else
            {
                // On a false RefreshView the rate box is set to "1" rather than emptied, and the
                // name box is cleared. Tag of txt is not touched here.
                txt.Text = "";
                txtHRate.Text = "1";
            }
        }

        #endregion

        #region 不显示全部的操作人员

        /// <summary>
        /// Employee lookup limited to one group. Only the name and ID are written, both read from
        /// oModel with no GetInfoByID call. A false result empties Text and leaves Tag as it was.
        /// </summary>
        public static void SetTextByEmp_Group(System.Windows.Forms.TextBox txt, long HGroupID)
        {
            // The filter is "and HGroupID=" followed by the group ID, so HGroupID 12 gives "and
            // HGroupID=12". It is handed to RefreshView unchanged. Because it is built from a
            // long, the appended part holds only digits and an optional minus sign.
            DAL.ClsIF_Employee_View oClass = new DAL.ClsIF_Employee_View();
            //刷新按钮或空格
            if (oClass.RefreshView("and HGroupID=" + HGroupID.ToString()))
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Writes into row i of grdMain at the three given column indexes. Row i and every column
        /// index must exist, because the DataGridView Rows and Cells indexers throw
        /// ArgumentOutOfRangeException otherwise. The group filter is built the same way as in
        /// SetTextByEmp_Group.
        /// </summary>
        public static void SetGridByEmp_Group(System.Windows.Forms.DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol, long HGroupID)
        {
            DAL.ClsIF_Employee_View oClass = new DAL.ClsIF_Employee_View();
            //刷新按钮或空格
            if (oClass.RefreshView("and HGroupID=" + HGroupID.ToString()))
            {
                // GetInfoByID reloads the picked ID so the number can be taken from omodel. If the
                // reload fails, the row is reset exactly as for a false RefreshView, so the ID
                // cell ends as "0" and never keeps an earlier employee.
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    // The ID is stored as a string, matching the "0" string written on both
                    // failure paths, so this column holds text in every branch.
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
            }
        }

        #endregion

        #region 供应商

        /// <summary>
        /// Unfiltered supplier lookup that writes name and ID from oModel. On a false result only
        /// Text is emptied; Tag keeps its previous value.
        /// </summary>
        public static void SetTextBySupplier(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Supplier_View oClass = new DAL.ClsIF_Supplier_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 带条件的供应商档案

        /// <summary>
        /// Filtered supplier lookup: sWhere reaches RefreshView unchanged. Callers pass a condition
        /// fragment in the same form as the "and ..." strings this class builds itself. A null or
        /// empty sWhere is passed through too, and RefreshView alone decides what it does with it.
        /// </summary>
        public static void SetTextBySupplier(System.Windows.Forms.TextBox txt, string sWhere)
        {
            DAL.ClsIF_Supplier_View oClass = new DAL.ClsIF_Supplier_View();
            //刷新按钮或空格
            if (oClass.RefreshView(sWhere))
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        #endregion

        #region 生产任务单工序

        /// <summary>
        /// Process lookup limited to the processes linked to one production task. Name and ID come
        /// from oModel, and a false result only empties Text.
        /// </summary>
        public static void SetTextByProc_ICMO(System.Windows.Forms.TextBox txt, long HICMOInterID)
        {
            // The fragment keeps processes whose HItemID appears as HProcID in
            // K3_ICMOBillList_HProcID rows with hmainid equal to HICMOInterID. For HICMOInterID
            // 1005 it reads " and HItemID in (select HProcID  from K3_ICMOBillList_HProcID where
            // hmainid=1005)". The leading space on each piece keeps the words apart after
            // concatenation.
            DAL.ClsIF_Process_View oClass = new DAL.ClsIF_Process_View();
            //刷新按钮或空格
            if (oClass.RefreshView(" and HItemID in (select HProcID "
                + " from K3_ICMOBillList_HProcID"
                + " where hmainid=" + HICMOInterID.ToString() + ")"))
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 客户

        /// <summary>
        /// Unfiltered customer lookup into a text box: name to Text and ID string to Tag on
        /// success. Only Text is emptied on a false result.
        /// </summary>
        public static void SetTextByCus(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Customer_View oClass = new DAL.ClsIF_Customer_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 源单类型

        /// <summary>
        /// Source-type lookup into a text box, using the same Text/Tag pattern as the other
        /// single-box helpers. Tag is left untouched when RefreshView returns false.
        /// </summary>
        public static void SetTextBySource(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Source_View oClass = new DAL.ClsIF_Source_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Fills the source-type ID, number and name cells of row i from the record reloaded by
        /// GetInfoByID. Both the reload failure and a false RefreshView reset the ID cell to "0"
        /// and the two text cells to "".
        /// </summary>
        public static void SetGridBySource(System.Windows.Forms.DataGridView grdMain, int i, int HSourceIDCol, int HSourceNumberCol, int HSourceNameCol)
        {
            DAL.ClsIF_Source_View oClass = new DAL.ClsIF_Source_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSourceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSourceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSourceNameCol].Value = "";
            }
        }

        #endregion

        #region 部门

        /// <summary>
        /// Unfiltered department lookup into a text box. On success, name goes to Text and ID to
        /// Tag; on a false result only Text is cleared.
        /// </summary>
        public static void SetTextByDept(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Department_View oClass = new DAL.ClsIF_Department_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 带条件的部门

        /// <summary>
        /// Filtered department lookup: sWhere goes to RefreshView as given, in the same shape as
        /// the supplier and warehouse sWhere overloads.
        /// </summary>
        public static void SetTextByDept(System.Windows.Forms.TextBox txt, string sWhere)
        {
            DAL.ClsIF_Department_View oClass = new DAL.ClsIF_Department_View();
            //刷新按钮或空格
            if (oClass.RefreshView(sWhere))
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Department version of the three-column grid pattern: GetInfoByID confirms the chosen ID,
        /// and on either failure the ID cell becomes "0" and number and name become "".
        /// </summary>
        public static void SetGridByDept(System.Windows.Forms.DataGridView grdMain, int i, int HDeptIDCol, int HDeptNumberCol, int HDeptNameCol)
        {
            DAL.ClsIF_Department_View oClass = new DAL.ClsIF_Department_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDeptNameCol].Value = "";
            }
        }

        #region 操作人员

        /// <summary>
        /// Unfiltered employee lookup into a text box. Unlike SetTextByEmp_Group, it applies no
        /// group condition, so the list is whatever RefreshView returns without arguments.
        /// </summary>
        public static void SetTextByEmp(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Employee_View oClass = new DAL.ClsIF_Employee_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Unfiltered counterpart of SetGridByEmp_Group, with the same column handling: the ID goes
        /// in as a string, and both failure paths reset the row's three cells.
        /// </summary>
        public static void SetGridByEmp(System.Windows.Forms.DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol)
        {
            DAL.ClsIF_Employee_View oClass = new DAL.ClsIF_Employee_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
            }
        }
        #endregion

        #region 工序

        /// <summary>
        /// Process lookup that writes the process name, not its number, into Text and the ID into
        /// Tag. The two-box overload below puts the number in the first box instead.
        /// </summary>
        public static void SetTextByProc(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Process_View oClass = new DAL.ClsIF_Process_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region 工序2

        /// <summary>
        /// Splits the picked process over two boxes: the number goes to txt with the ID in txt.Tag,
        /// and the name goes to txt2. A false result empties both Text values but leaves txt.Tag
        /// unchanged.
        /// </summary>
        public static void SetTextByProc(System.Windows.Forms.TextBox txt, System.Windows.Forms.TextBox txt2)
        {
            DAL.ClsIF_Process_View oClass = new DAL.ClsIF_Process_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HNumber;
                txt.Tag = oClass.oModel.HItemID.ToString();
                txt2.Text = oClass.oModel.HName;
            }
            else
            {
                txt.Text = "";
                txt2.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Process version of the three-column grid pattern, filled from omodel after GetInfoByID.
        /// Failure on either lookup writes "0" and two empty strings.
        /// </summary>
        public static void SetGridByProc(System.Windows.Forms.DataGridView grdMain, int i, int HProcIDCol, int HProcNumberCol, int HProcNameCol)
        {
            DAL.ClsIF_Process_View oClass = new DAL.ClsIF_Process_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcNameCol].Value = "";
            }
        }

        /// <summary>
        /// Customer version of the three-column grid pattern. The ID is taken from oModel after
        /// RefreshView, then reloaded with GetInfoByID before any cell is written.
        /// </summary>
        public static void SetGridByCus(System.Windows.Forms.DataGridView grdMain, int i, int HCusIDCol, int HCusNumberCol, int HCusNameCol)
        {
            DAL.ClsIF_Customer_View oClass = new DAL.ClsIF_Customer_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCusIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCusNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCusNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCusIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCusNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCusNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCusIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCusNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCusNameCol].Value = "";
            }
        }

        /// <summary>
        /// Material lookup that writes the material number into Text and the ID into Tag. Both are
        /// read from omodel straight after RefreshView, without a GetInfoByID call. A false result
        /// empties Text only.
        /// </summary>
        public static void SetTextByMater(System.Windows.Forms.TextBox txt, bool backNumber)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.omodel.HNumber;
                txt.Tag = oClass.omodel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// One-box material lookup that writes the material name, not the number, into Text,
        /// reading omodel right after RefreshView. On a false result Tag keeps its old value.
        /// </summary>
        public static void SetTextByMater(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.omodel.HName;
                txt.Tag = oClass.omodel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Fills number (with the ID in Tag), name and model into three boxes from the record
        /// reloaded by GetInfoByID, whose ID argument is read from omodel. If RefreshView is true
        /// but GetInfoByID is false, nothing is written. A false RefreshView clears the three Text
        /// values and leaves txt.Tag as it was.
        /// </summary>
        public static void SetTextByMater(System.Windows.Forms.TextBox txt, System.Windows.Forms.TextBox txt2, System.Windows.Forms.TextBox txt3)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.omodel.HItemID))
                {
                    txt.Text = oClass.omodel.HNumber;
                    txt.Tag = oClass.omodel.HItemID.ToString();
                    txt2.Text = oClass.omodel.HName;
                    txt3.Text = oClass.omodel.HModel;
                }
            }
            else
            {
                txt.Text = "";
                txt2.Text = "";
                txt3.Text = "";
            }
        }

        #region 带条件的物料

        /// <summary>
        /// Filtered three-box material lookup. The list comes from RefreshViewForBig(sWhere)
        /// instead of RefreshView, and the ID for GetInfoByID is read from oModel. Placing sWhere
        /// first in the parameter list is what separates this overload from the unfiltered one.
        /// </summary>
        public static void SetTextByMater(string sWhere, System.Windows.Forms.TextBox txt, System.Windows.Forms.TextBox txt2, System.Windows.Forms.TextBox txt3)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshViewForBig(sWhere))
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    txt.Text = oClass.omodel.HNumber;
                    txt.Tag = oClass.omodel.HItemID.ToString();
                    txt2.Text = oClass.omodel.HName;
                    txt3.Text = oClass.omodel.HModel;
                }
            }
            else
            {
                txt.Text = "";
                txt2.Text = "";
                txt3.Text = "";
            }
        }

        #endregion

        /// <summary>
        /// Chains two lookups: after the material record is reloaded, its HUnitID is looked up with
        /// a separate ClsIF_Unit_View to fill the unit box and its Tag. If only the unit lookup
        /// fails, the material boxes stay filled and just the unit box is reset. If the material
        /// reload or RefreshView fails, all four boxes are emptied and both Tags are set to "0".
        /// </summary>
        public static void SetTextByMater(System.Windows.Forms.TextBox txtNumber, System.Windows.Forms.TextBox txtName, System.Windows.Forms.TextBox txtModel,
            System.Windows.Forms.TextBox txtUnit)
        {
            DAL.ClsIF_Material_View oClassMater = new DAL.ClsIF_Material_View();
            ClsIF_Unit_View oClassUnit = new ClsIF_Unit_View();
            //刷新按钮或空格
            if (oClassMater.RefreshView())
            {
                if (oClassMater.GetInfoByID(oClassMater.omodel.HItemID))
                {
                    txtNumber.Text = oClassMater.omodel.HNumber;
                    txtNumber.Tag = oClassMater.omodel.HItemID.ToString();
                    txtName.Text = oClassMater.omodel.HName;
                    txtModel.Text = oClassMater.omodel.HModel;
                    // For example, a material with HUnitID 3 fills txtUnit with unit 3's name and
                    // sets its Tag to "3". An ID that GetInfoByID cannot find takes the else
                    // branch, which sets Text to "" and Tag to "0".
                    if (oClassUnit.GetInfoByID(oClassMater.omodel.HUnitID))
                    {
                        txtUnit.Text = oClassUnit.omodel.HName;
                        txtUnit.Tag = oClassUnit.omodel.HItemID.ToString();
                    }
                    else
                    {
                        txtUnit.Text = "";
                        txtUnit.Tag = "0";
                    }
                }
                else
                {
                    txtNumber.Text = "";
                    txtNumber.Tag = "0";
                    txtName.Text = "";
                    txtModel.Text = "";
                    txtUnit.Text = "";
                    txtUnit.Tag = "0";
                }
            }
            else
            {
                txtNumber.Text = "";
                txtNumber.Tag = "0";
                txtName.Text = "";
                txtModel.Text = "";
                txtUnit.Text = "";
                txtUnit.Tag = "0";
            }
        }

        /// <summary>
        /// Fills seven cells of row i: material ID, number, name and model, plus unit ID, number
        /// and name. The unit values are taken from the same omodel record (HUnitID, HUnitNumber,
        /// HUnitName), so no separate unit lookup is made.
        /// </summary>
        public static void SetGridByMater(System.Windows.Forms.DataGridView grdMain, int i, int HMaterIDCol,
            int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.omodel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oClass.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oClass.omodel.HModel;
                    // The unit ID cell receives omodel.HUnitID as is, without the ToString applied
                    // to the material ID, while the failure paths write the string "0". Code
                    // reading this cell should convert the value rather than assume one type.
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = oClass.omodel.HUnitID;
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oClass.omodel.HUnitNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oClass.omodel.HUnitName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }

        #region 带条件
        /// <summary>
        /// Filtered version of the seven-column material fill. The list comes from
        /// RefreshViewForBig(sWhere), and the ID passed to GetInfoByID is read from oModel. Note
        /// that sWhere comes second, between grdMain and the row index.
        /// </summary>
        public static void SetGridByMater(System.Windows.Forms.DataGridView grdMain, string sWhere, int i, int HMaterIDCol,
            int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshViewForBig(sWhere))
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oClass.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oClass.omodel.HModel;
                    // As in the unfiltered overload, the unit ID goes into the cell as the raw
                    // HUnitID value, while the reset paths write "0" as a string.
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = oClass.omodel.HUnitID;
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oClass.omodel.HUnitNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oClass.omodel.HUnitName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }
        #endregion


        /// <summary>
        /// Four-column material fill without the unit columns. The ID passed to GetInfoByID is read
        /// from omodel, and either failure writes "0" and three empty strings.
        /// </summary>
        public static void SetGridByMater(System.Windows.Forms.DataGridView grdMain, int i, int HMaterIDCol,
            int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol)
        {
            DAL.ClsIF_Material_View oClass = new DAL.ClsIF_Material_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.omodel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oClass.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oClass.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
            }
        }

        /// <summary>
        /// Group lookup into a text box, using the same pattern as the other unfiltered single-box
        /// helpers: name and ID from oModel, and only Text cleared on a false result.
        /// </summary>
        public static void SetTextByGroup(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Group_View oClass = new DAL.ClsIF_Group_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Group version of the three-column grid pattern. GetInfoByID reloads the picked ID, and
        /// both failure paths reset the three cells of row i.
        /// </summary>
        public static void SetGridByGroup(System.Windows.Forms.DataGridView grdMain, int i, int HGroupIDCol, int HGroupNumberCol, int HGroupNameCol)
        {
            DAL.ClsIF_Group_View oClass = new DAL.ClsIF_Group_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HGroupNameCol].Value = "";
            }
        }

        #region 单位

        /// <summary>
        /// Unit lookup into a text box using ClsIF_Unit_View, the same view class that
        /// SetTextByMater uses to resolve a material's unit.
        /// </summary>
        public static void SetTextByUnit(System.Windows.Forms.TextBox txt)
        {
            ClsIF_Unit_View oClass = new ClsIF_Unit_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Unit version of the three-column grid pattern, with the ID written as a string on
        /// success and "0" on either failure.
        /// </summary>
        public static void SetGridByUnit(System.Windows.Forms.DataGridView grdMain, int i, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            ClsIF_Unit_View oClass = new ClsIF_Unit_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }
        #endregion

        #region 仓库

        /// <summary>
        /// Unfiltered warehouse lookup into a text box. On a false result only Text is emptied, so
        /// Tag keeps any earlier warehouse ID.
        /// </summary>
        public static void SetTextByWarehouse(System.Windows.Forms.TextBox txt)
        {
            DAL.ClsIF_Warehouse_View oClass = new DAL.ClsIF_Warehouse_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion


        #region 带条件的仓库

        /// <summary>
        /// Filtered warehouse lookup: sWhere goes to RefreshView as given, with the same handling
        /// as the filtered supplier and department overloads.
        /// </summary>
        public static void SetTextByWarehouse(System.Windows.Forms.TextBox txt, string sWhere)
        {
            DAL.ClsIF_Warehouse_View oClass = new DAL.ClsIF_Warehouse_View();
            //刷新按钮或空格
            if (oClass.RefreshView(sWhere))
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Warehouse version of the three-column grid pattern. The ID cell it fills is the one the
        /// storage-location helpers below read to limit their list.
        /// </summary>
        public static void SetGridByWarehouse(System.Windows.Forms.DataGridView grdMain, int i, int HWhIDCol, int HWhNumberCol, int HWhNameCol)
        {
            DAL.ClsIF_Warehouse_View oClass = new DAL.ClsIF_Warehouse_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWhNameCol].Value = "";
            }
        }

        /// <summary>
        /// Area lookup into a text box: name to Text and ID to Tag on success. Only Text is emptied
        /// on a false result.
        /// </summary>
        public static void SetTextByArea(System.Windows.Forms.TextBox txt)
        {
            ClsIF_Area_View oClass = new ClsIF_Area_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                txt.Text = oClass.oModel.HName;
                txt.Tag = oClass.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// The dialog lists the storage locations of the row's warehouse, or all of them when the
        /// row has no warehouse yet.
        /// </summary>
        public static void SetGridByStockPlaceByWh(System.Windows.Forms.DataGridView grdMain, int i, int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol)
        {
            DAL.ClsIF_StockPlace_View oClass = new DAL.ClsIF_StockPlace_View();
            // The warehouse ID is read from the same row before the lookup, so the warehouse
            // column must be filled first for the list to be limited. For example, a cell holding
            // "5" gives HWhID 5 and the call RefreshViewByWh(5).
            long HWhID = ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value);
            //刷新按钮或空格
            if (HWhID == 0 ? oClass.RefreshView() : oClass.RefreshViewByWh(HWhID))
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
            }
        }

        /// <summary>
        /// Stricter variant: with no warehouse in the row, it sets sBackStr to a message and
        /// returns before any lookup, leaving every cell unchanged. Otherwise it lists only that
        /// warehouse's locations and also fills the location's group ID and name. sBackStr is
        /// written only on that early return, so a caller must clear it beforehand to tell a new
        /// message from an earlier value.
        /// </summary>
        public static void SetGridByStockPlaceByWh(System.Windows.Forms.DataGridView grdMain, int i,
           int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol,
           int HSPGroupIDCol, int HSPGroupNameCol, ref string sBackStr)
        {
            DAL.ClsIF_StockPlace_View oClass = new DAL.ClsIF_StockPlace_View();
            ClsIF_StockPlaceGroup_View oClassSPGroup = new ClsIF_StockPlaceGroup_View();
            if (ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value) == 0)
            {
                // The message says that no warehouse was chosen. It is handed back through the ref
                // parameter rather than shown here, so the caller decides how to present it.
                sBackStr = "没有选择仓库！";
                return;
            }
            if (oClass.RefreshViewByWh(ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)))
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = oClass.omodel.HName;
                    // The group comes from a second lookup on omodel.HSPGroupID. If it fails, only
                    // the two group cells are reset and the location cells keep the new values. On
                    // success the group ID cell gets HItemID as is, not as a string, unlike the
                    // "0" written on failure.
                    if (oClassSPGroup.GetInfoByID(oClass.omodel.HSPGroupID))
                    {
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oClassSPGroup.omodel.HItemID;
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oClassSPGroup.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                    }
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                    grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
            }
        }

        /// <summary>
        /// Area version of the three-column grid pattern. GetInfoByID confirms the picked ID, and
        /// either failure writes "0" to the ID cell and "" to number and name.
        /// </summary>
        public static void SetGridByArea(System.Windows.Forms.DataGridView grdMain, int i, int HAreaIDCol, int HAreaNumberCol, int HAreaNameCol)
        {
            ClsIF_Area_View oClass = new ClsIF_Area_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HAreaIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HAreaNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HAreaNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HAreaIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HAreaNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HAreaNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HAreaIDCol].Value = "0";
                grdMain.Rows[i].Cells[HAreaNumberCol].Value = "";
                grdMain.Rows[i].Cells[HAreaNameCol].Value = "";
            }
        }

        /// <summary>
        /// Work-center version of the three-column grid pattern, with the same rules: the ID is
        /// stored as a string, and a false RefreshView or GetInfoByID resets all three cells of row
        /// i.
        /// </summary>
        public static void SetGridByWorkCenter(System.Windows.Forms.DataGridView grdMain, int i, int HWorkCenterIDCol, int HWorkCenterNumberCol, int HWorkCenterNameCol)
        {
            ClsIF_WorkCenter_View oClass = new ClsIF_WorkCenter_View();
            //刷新按钮或空格
            if (oClass.RefreshView())
            {
                if (oClass.GetInfoByID(oClass.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = oClass.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = oClass.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = oClass.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = "";
            }
        }
    }
}
