/*
 * Static helpers that fill WinForms text boxes, or one DataGridView row, from a record picked
 * through a view class in the DAL namespace. Most text-box helpers create a fresh view and call
 * RefreshView. When it returns true, they copy HName (or HNumber in the number overloads) from
 * oModel into Text, and HItemID as text into Tag. Most grid helpers add a second step:
 * GetInfoByID(oModel.HItemID) reloads the record into omodel, whose fields go into the cells at
 * the column indices the caller passes. They write "0" and empty strings when either step returns
 * false. The class keeps no fields, so calls can come in any order; inside a method the order is
 * refresh, then detail lookup, then writes.
 */
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using DAL;
using ClsPub = Pub_Class.ClsPub;
namespace BLL
{
    /// <summary>
    /// Select数据表操作
    /// </summary>
    public class ClsBaseSelect
    {
        #region  ///  1.  信息窗口
        #region       /// 1.1     子信息窗口
        /// <summary>
        /// Fills one box from ClsGy_MaterType_View. When RefreshView returns true, HName goes to
        /// Text and HItemID to Tag as text. A record with HItemID 42 leaves Tag holding the string
        /// "42", which callers must parse back into a number.
        /// </summary>
        public static void SetTextByMaterType(TextBox txt)
        {
            ClsGy_MaterType_View DAL = new ClsGy_MaterType_View();
            // The view instance lives only for this call, so the next call starts with a new
            // object and no leftover record.
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                // Only Text is reset on a false result. Tag is not written, so it still holds the
                // ID from any earlier pick.
                txt.Text = "";
            }
        }
        /// <summary>
        /// Narrows the employee list to one group by passing RefreshView a filter fragment built
        /// from HGroupID. For HGroupID 7 the text is "and HGroupID=7". Because the parameter is a
        /// long, only numeric text is joined into the fragment.
        /// </summary>
        public static void SetTextByEmp_Group(TextBox txt,long HGroupID)
        {
            ClsGy_Employee_View DAL = new ClsGy_Employee_View();
            // The fragment is passed on unchanged, with its leading "and", and only a true result
            // copies the employee into the box.
            if (DAL.RefreshView("and HGroupID=" + HGroupID.ToString()) == true)
            {
                // Text is assigned before Tag. A TextChanged handler on the box runs between the
                // two lines and still sees the previous Tag.
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Same single-step pattern for ClsGy_VirtualWarehouse_View. No GetInfoByID follows
        /// RefreshView, so the box shows only what oModel holds after the refresh.
        /// </summary>
        public static void SetTextByVirtualWarehouse(TextBox txt)
        {
            ClsGy_VirtualWarehouse_View DAL = new ClsGy_VirtualWarehouse_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Copies name and ID from ClsGy_VirtualStockClass_View. Setting a TextBox's Text to null
        /// shows an empty box, so a record with no HName still yields a blank Text with its ID in
        /// Tag.
        /// </summary>
        public static void SetTextByVirtualStockClass(TextBox txt)
        {
            ClsGy_VirtualStockClass_View DAL = new ClsGy_VirtualStockClass_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Reads ClsGy_CheckToolsFileMain_View after RefreshView. Nothing here catches exceptions,
        /// so an error thrown by the view reaches the caller before the box changes.
        /// </summary>
        public static void SetTextByCheckTools(TextBox txt)
        {
            ClsGy_CheckToolsFileMain_View DAL = new ClsGy_CheckToolsFileMain_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ConveyComp pick. It writes to a WinForms control, so it has to run on the thread that
        /// owns the text box, like the other text-box helpers.
        /// </summary>
        public static void SetTextByConveyComp(TextBox txt)
        {
            ClsGy_ConveyComp_View DAL = new ClsGy_ConveyComp_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// HItemID.ToString() turns an ID of 0 into "0". That is the text SetTextByMaterial stores
        /// in Tag after a failed pick, so a true result with ID 0 looks the same in Tag as a
        /// cleared box.
        /// </summary>
        public static void SetTextByArchivesArk(TextBox txt)
        {
            ClsGy_ArchivesArk_View DAL = new ClsGy_ArchivesArk_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Name-only display for ClsGy_ArchivesFloor_View. Unlike the overloads with a bool second
        /// argument, HNumber is not shown; only the ID in Tag leads back to the record.
        /// </summary>
        public static void SetTextByArchivesFloor(TextBox txt)
        {
            ClsGy_ArchivesFloor_View DAL = new ClsGy_ArchivesFloor_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Unlike its neighbours, this helper reads the omodel member right after RefreshView, with
        /// no GetInfoByID call between them. The box shows whatever RefreshView leaves in omodel.
        /// </summary>
        public static void SetTextByAreaSet(TextBox txt)
        {
            ClsGy_AreaSet_View DAL = new ClsGy_AreaSet_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.omodel.HName;
                txt.Tag = DAL.omodel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Copies the chosen bad-reason record into the box. Its grid counterpart
        /// SetGridByBadReason reloads the record with GetInfoByID first; here the refreshed oModel
        /// is used directly.
        /// </summary>
        public static void SetTextByBadReason(TextBox txt)
        {
            ClsGy_BadReason_View DAL = new ClsGy_BadReason_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// For a picked bank with HItemID 305, Text becomes its HName and Tag becomes "305". If
        /// RefreshView returns false, the box text is emptied instead and Tag stays as it was.
        /// </summary>
        public static void SetTextByBank(TextBox txt)
        {
            ClsGy_Bank_View DAL = new ClsGy_Bank_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Each call builds its own ClsGy_Car_View, so two boxes filled one after the other do not
        /// share a selection.
        /// </summary>
        public static void SetTextByCar(TextBox txt)
        {
            ClsGy_Car_View DAL = new ClsGy_Car_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Class-time project group pick. Text is written before Tag, so any handler reacting to
        /// the new text reads the old Tag during that moment.
        /// </summary>
        public static void SetTextByClassTimePrjGroup(TextBox txt)
        {
            ClsGy_ClassTimePrjGroup_View DAL = new ClsGy_ClassTimePrjGroup_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ComKind pick with no error handling: an exception from constructing the view or from
        /// RefreshView leaves both Text and Tag untouched.
        /// </summary>
        public static void SetTextByComKind(TextBox txt)
        {
            ClsGy_ComKind_View DAL = new ClsGy_ComKind_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Text and Tag agree only on the true path, where both come from the same oModel. The
        /// false path writes Text alone.
        /// </summary>
        public static void SetTextByComScope(TextBox txt)
        {
            ClsGy_ComScope_View DAL = new ClsGy_ComScope_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ComSort pick. A null HName still clears the box rather than failing, because the
        /// WinForms Text setter treats null as an empty string.
        /// </summary>
        public static void SetTextByComSort(TextBox txt)
        {
            ClsGy_ComSort_View DAL = new ClsGy_ComSort_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ComType pick. Like every helper that touches controls, it must be called from the UI
        /// thread that created the text box.
        /// </summary>
        public static void SetTextByComType(TextBox txt)
        {
            ClsGy_ComType_View DAL = new ClsGy_ComType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// For a conk-reason record with HItemID 9, the box ends with its HName and Tag "9".
        /// HItemID is converted with ToString, so Tag is always text on the true path.
        /// </summary>
        public static void SetTextByConkReason(TextBox txt)
        {
            ClsGy_ConkReason_View DAL = new ClsGy_ConkReason_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Mirrors SetGridByConkType without its GetInfoByID step: the box takes HName and HItemID
        /// straight from the oModel that RefreshView leaves.
        /// </summary>
        public static void SetTextByConkType(TextBox txt)
        {
            ClsGy_ConkType_View DAL = new ClsGy_ConkType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// RefreshView is called with no arguments here, unlike SetTextByEmp_Group and the sWhere
        /// overload of SetTextByUnit, so no filter text reaches the cost-center view.
        /// </summary>
        public static void SetTextByCostCenter(TextBox txt)
        {
            ClsGy_CostCenter_View DAL = new ClsGy_CostCenter_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Currency pick that also fills an exchange-rate box. After RefreshView it reloads the
        /// record with GetInfoByID(oModel.HItemID) and reads name, ID and HExchangeRate from
        /// omodel. The rate shown is therefore the one the reload returns.
        /// </summary>
        public static void SetTextByCur(TextBox txt,TextBox txtHRate)
        {
            ClsGy_Currency_View DAL = new ClsGy_Currency_View();
            if (DAL.RefreshView() == true)
            {
                // When RefreshView returns true but GetInfoByID returns false, neither branch
                // assigns anything, so both boxes keep their previous contents.
                if (DAL.GetInfoByID(DAL.oModel.HItemID) == true)
                {
                    txt.Text = DAL.omodel.HName;
                    txt.Tag = DAL.omodel.HItemID.ToString();
                    // ToString on the numeric rate uses the current culture, so the decimal
                    // separator in the box follows the machine's regional settings.
                    txtHRate.Text = DAL.omodel.HExchangeRate.ToString();
                }
            }
            else
            {
                txt.Text = "";
                // A false refresh resets the rate box to "1" rather than leaving it blank, so the
                // rate box holds numeric text on this path. The currency box's Tag is not written.
                txtHRate.Text = "1";
            }
        }
        /// <summary>
        /// Currency overload taking a bool second argument. It uses the same two-step lookup as the
        /// rate version, but Text receives HNumber and no rate box is involved.
        /// </summary>
        public static void SetTextByCur(TextBox txt,bool backNumber)
        {
            ClsGy_Currency_View DAL = new ClsGy_Currency_View();
            if (DAL.RefreshView() == true)
            {
                // As in the rate overload, a true refresh followed by a false GetInfoByID leaves
                // the box exactly as it was.
                if (DAL.GetInfoByID(DAL.oModel.HItemID) == true)
                {
                    txt.Text = DAL.omodel.HNumber;
                    txt.Tag = DAL.omodel.HItemID.ToString();
                }
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Customer pick: a customer with HItemID 1203 gives Tag "1203" and its HName in Text. A
        /// false result empties only Text.
        /// </summary>
        public static void SetTextByCus(TextBox txt)
        {
            ClsGy_Customer_View DAL = new ClsGy_Customer_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Customer-type pick with the single refresh step. The ID is carried as a string, so
        /// comparing Tag against a number needs a conversion first.
        /// </summary>
        public static void SetTextByCusType(TextBox txt)
        {
            ClsGy_CusType_View DAL = new ClsGy_CusType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Department pick showing HName. The overload below shows HNumber instead; both store the
        /// same ID text in Tag.
        /// </summary>
        public static void SetTextByDept(TextBox txt)
        {
            ClsGy_Department_View DAL = new ClsGy_Department_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Department variant that puts HNumber in Text instead of HName, still read from oModel
        /// without a GetInfoByID call. Tag gets the ID either way, so code that saves from Tag
        /// works with both overloads.
        /// </summary>
        public static void SetTextByDept(TextBox txt,bool backNumber)
        {
            ClsGy_Department_View DAL = new ClsGy_Department_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HNumber;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Dorm pick using ClsGy_Dorm_View. Only the two members HName and HItemID of oModel are
        /// read; other fields of the record are not carried into the box.
        /// </summary>
        public static void SetTextByDorm(TextBox txt)
        {
            ClsGy_Dorm_View DAL = new ClsGy_Dorm_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Subsidy-item pick. A fresh view per call means a cancelled or failed refresh cannot
        /// reuse an earlier choice; the box just loses its text.
        /// </summary>
        public static void SetTextByDuSubsidyItem(TextBox txt)
        {
            ClsGy_DuSubsidyItem_View DAL = new ClsGy_DuSubsidyItem_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Duty pick. Tag is written only after a true refresh, so a box that was never filled
        /// keeps whatever Tag the designer or caller gave it.
        /// </summary>
        public static void SetTextByDuty(TextBox txt)
        {
            ClsGy_Duty_View DAL = new ClsGy_Duty_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Employee pick with no group filter, unlike SetTextByEmp_Group. Any employee the view
        /// returns can be placed in the box.
        /// </summary>
        public static void SetTextByEmp(TextBox txt)
        {
            ClsGy_Employee_View DAL = new ClsGy_Employee_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Splits the employee pick across two boxes. txt gets HNumber and the ID in Tag, and
        /// txtName gets HName.
        /// </summary>
        public static void SetTextByEmp(TextBox txt,TextBox txtName)
        {
            ClsGy_Employee_View DAL = new ClsGy_Employee_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HNumber;
                txt.Tag = DAL.oModel.HItemID.ToString();
                // The name box gets no Tag. The ID lives only in txt.Tag, so code that reads the
                // pair must look there.
                txtName.Text = DAL.oModel.HName;
            }
            else
            {
                // Both texts are cleared on a false result, but txt.Tag keeps its earlier value.
                txt.Text = "";
                txtName.Text = "";
            }
        }

        /// <summary>
        /// Energy pick. As with the other single-step helpers, the record's HItemID of, say, 27
        /// ends up as the two-character string "27" in Tag.
        /// </summary>
        public static void SetTextByEnergy(TextBox txt)
        {
            ClsGy_Energy_View DAL = new ClsGy_Energy_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Equipment pick from ClsGy_EquipMent_View. Exceptions are not caught, so a failure inside
        /// the view propagates to the form's event handler that called this.
        /// </summary>
        public static void SetTextByEquipMent(TextBox txt)
        {
            ClsGy_EquipMent_View DAL = new ClsGy_EquipMent_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Error-type pick. Setting Text raises the box's TextChanged event before Tag is updated
        /// on the next line.
        /// </summary>
        public static void SetTextByErrType(TextBox txt)
        {
            ClsGy_ErrType_View DAL = new ClsGy_ErrType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Evaluation-status pick with name display. A null name yields an empty box through the
        /// WinForms Text setter rather than an exception.
        /// </summary>
        public static void SetTextByEvaluateStatus(TextBox txt)
        {
            ClsGy_EvaluateStatus_View DAL = new ClsGy_EvaluateStatus_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Expense-status pick. The false branch clears Text only, leaving Tag as the caller last
        /// set it.
        /// </summary>
        public static void SetTextByExpenseStatus(TextBox txt)
        {
            ClsGy_ExpenseStatus_View DAL = new ClsGy_ExpenseStatus_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Factory pick. The view object is not kept after the method returns, so each pick starts
        /// with a fresh object.
        /// </summary>
        public static void SetTextByFactory(TextBox txt)
        {
            ClsGy_Factory_View DAL = new ClsGy_Factory_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Group pick that shows the name. The two-box overload below shows the number and name
        /// separately.
        /// </summary>
        public static void SetTextByGroup(TextBox txt)
        {
            ClsGy_Group_View DAL = new ClsGy_Group_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Two-box group pick: txt takes HNumber plus the ID in Tag, and txtName takes HName. Both
        /// come from oModel, with no GetInfoByID reload.
        /// </summary>
        public static void SetTextByGroup(TextBox txt,TextBox txtName)
        {
            ClsGy_Group_View DAL = new ClsGy_Group_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HNumber;
                txt.Tag = DAL.oModel.HItemID.ToString();
                txtName.Text = DAL.oModel.HName;
            }
            else
            {
                // Both texts are emptied on a false refresh. txt.Tag is not reset, so it may still
                // carry the previously chosen group's ID.
                txt.Text = "";
                txtName.Text = "";
            }
        }

        /// <summary>
        /// Holiday pick. For HItemID 15, Tag becomes "15"; the number itself is never stored in
        /// Tag, only its text form.
        /// </summary>
        public static void SetTextByHoliday(TextBox txt)
        {
            ClsGy_Holiday_View DAL = new ClsGy_Holiday_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Maintenance pick. Must run on the UI thread because it writes Text and Tag of a WinForms
        /// control.
        /// </summary>
        public static void SetTextByMaintain(TextBox txt)
        {
            ClsGy_Maintain_View DAL = new ClsGy_Maintain_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Material-number relation pick using the single refresh step and name display.
        /// </summary>
        public static void SetTextByMateNumRelation(TextBox txt)
        {
            ClsGy_MateNumRelation_View DAL = new ClsGy_MateNumRelation_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Fills four boxes for a material. RefreshView picks it, GetInfoByID reloads it into
        /// omodel for number, name and model, and a unit lookup on HUnitID supplies the unit name
        /// and ID.
        /// </summary>
        public static void SetTextByMaterial(TextBox txtNumber, TextBox txtName, TextBox txtModel, TextBox txtUnit)
        {
            ClsGy_Material_View DAL = new ClsGy_Material_View();
            ClsGy_Unit_View DAL1 = new ClsGy_Unit_View();
            if (DAL.RefreshView() == true)
            {
                // RefreshView only supplies the ID here. GetInfoByID loads the full record, whose
                // HModel and HUnitID are needed below.
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    txtNumber.Text = DAL.omodel.HNumber;
                    txtNumber.Tag = DAL.omodel.HItemID.ToString();
                    txtName.Text = DAL.omodel.HName;
                    txtModel.Text = DAL.omodel.HModel;
                    // Unit lookup on the material's HUnitID: for HUnitID 3, DAL1 loads unit 3. A
                    // false result clears only the unit box, and the material boxes keep their new
                    // values.
                    if (DAL1.GetInfoByID(DAL.omodel.HUnitID))
                    {
                        txtUnit.Text = DAL1.omodel.HName;
                        txtUnit.Tag = DAL1.omodel.HItemID.ToString();
                    }
                    else
                    {
                        txtUnit.Text = "";
                        // Tag set to "0" on failure, so code reading txtUnit.Tag gets a parseable
                        // zero rather than a stale unit ID.
                        txtUnit.Tag = "0";
                    }
                }
                else
                {
                    // A material that RefreshView returned but GetInfoByID cannot load clears all
                    // four boxes and sets both Tags to "0". That is the same end state as the
                    // outer false branch.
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
        /// Number-only material pick with the two-step lookup. Unlike most single-box helpers, it
        /// writes Tag "0" on both failure paths, so the box never keeps a stale material ID.
        /// </summary>
        public static void SetTextByMaterial(TextBox txtNumber)
        {
            ClsGy_Material_View DAL = new ClsGy_Material_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    txtNumber.Text = DAL.omodel.HNumber;
                    txtNumber.Tag = DAL.omodel.HItemID.ToString();
                }
                else
                {
                    txtNumber.Text = "";
                    txtNumber.Tag = "0"; 
                }
            }
            else
            {
                txtNumber.Text = "";
                 txtNumber.Tag = "0";
            }
        }

        /// <summary>
        /// Material-trait pick. Tag is text, and "0" is never written here; a false result leaves
        /// the earlier Tag in place.
        /// </summary>
        public static void SetTextByMaterTrait(TextBox txt)
        {
            ClsGy_MaterTrait_View DAL = new ClsGy_MaterTrait_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Model pick. Text and Tag both come from oModel after a true refresh; no second lookup is
        /// made.
        /// </summary>
        public static void SetTextByModel(TextBox txt)
        {
            ClsGy_Model_View DAL = new ClsGy_Model_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Order-level pick. For a level with HItemID 2, Tag becomes "2" and Text its HName.
        /// </summary>
        public static void SetTextByOrderLev(TextBox txt)
        {
            ClsGy_OrderLev_View DAL = new ClsGy_OrderLev_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Paper-sort pick. An exception inside the view escapes before either property of the box
        /// changes.
        /// </summary>
        public static void SetTextByPaperSort(TextBox txt)
        {
            ClsGy_PaperSort_View DAL = new ClsGy_PaperSort_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        public static void SetTextByPlanShifts(TextBox txt)
        {
        }

        /// <summary>
        /// Port pick using the single-step pattern with name display.
        /// </summary>
        public static void SetTextByPort(TextBox txt)
        {
            ClsGy_Port_View DAL = new ClsGy_Port_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Post pick. As elsewhere, only a true refresh writes Tag; false touches Text alone.
        /// </summary>
        public static void SetTextByPost(TextBox txt)
        {
            ClsGy_Post_View DAL = new ClsGy_Post_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Purchase stock-style pick. The box is written on the calling thread, which must be the
        /// one that created it.
        /// </summary>
        public static void SetTextByPoStockStyle(TextBox txt)
        {
            ClsGy_PoStockStyle_View DAL = new ClsGy_PoStockStyle_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ProcComm pick. Text is set first, so a TextChanged handler sees the new name with the
        /// previous Tag.
        /// </summary>
        public static void SetTextByProcComm(TextBox txt)
        {
            ClsGy_ProcComm_View DAL = new ClsGy_ProcComm_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Process pick. Its grid counterpart is SetGridByProc, which reloads through GetInfoByID;
        /// this one trusts oModel directly.
        /// </summary>
        public static void SetTextByProcess(TextBox txt)
        {
            ClsGy_Process_View DAL = new ClsGy_Process_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ProcMul pick. A record with HItemID 64 leaves Tag "64"; callers convert it back before
        /// using it as a key.
        /// </summary>
        public static void SetTextByProcMul(TextBox txt)
        {
            ClsGy_ProcMul_View DAL = new ClsGy_ProcMul_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ProcPriceRela pick. A new view per call keeps picks on different boxes independent.
        /// </summary>
        public static void SetTextByProcPriceRela(TextBox txt)
        {
            ClsGy_ProcPriceRela_View DAL = new ClsGy_ProcPriceRela_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Group-level counterpart of the ProcPriceRela pick. It follows the same refresh-then-copy
        /// order and clears only Text on false.
        /// </summary>
        public static void SetTextByProcPriceRelaGroup(TextBox txt)
        {
            ClsGy_ProcPriceRelaGroup_View DAL = new ClsGy_ProcPriceRelaGroup_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Product-type pick. A null HName from the view produces an empty box rather than an
        /// error.
        /// </summary>
        public static void SetTextByProdType(TextBox txt)
        {
            ClsGy_ProdType_View DAL = new ClsGy_ProdType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Product-spec pick from ClsGy_ProductSpec_View, name in Text and ID text in Tag.
        /// </summary>
        public static void SetTextByProductSpec(TextBox txt)
        {
            ClsGy_ProductSpec_View DAL = new ClsGy_ProductSpec_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Project pick. The false path does not reset Tag, so a blank box may still carry an old
        /// project ID.
        /// </summary>
        public static void SetTextByProject(TextBox txt)
        {
            ClsGy_Project_View DAL = new ClsGy_Project_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Property pick. No exception handling, so a view failure reaches the caller with the box
        /// unchanged.
        /// </summary>
        public static void SetTextByProperty(TextBox txt)
        {
            ClsGy_Property_View DAL = new ClsGy_Property_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Property-type pick. For HItemID 11, Tag becomes "11".
        /// </summary>
        public static void SetTextByPropertyType(TextBox txt)
        {
            ClsGy_PropertyType_View DAL = new ClsGy_PropertyType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Repair pick. It touches WinForms properties and must run on the UI thread.
        /// </summary>
        public static void SetTextByRepair(TextBox txt)
        {
            ClsGy_Repair_View DAL = new ClsGy_Repair_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// RepairCheck pick, single-step. GetInfoByID is not called, so fields beyond HName and
        /// HItemID are not reloaded.
        /// </summary>
        public static void SetTextByRepairCheck(TextBox txt)
        {
            ClsGy_RepairCheck_View DAL = new ClsGy_RepairCheck_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Repair-type pick. Text changes before Tag, which matters for handlers that read both.
        /// </summary>
        public static void SetTextByRepairType(TextBox txt)
        {
            ClsGy_RepairType_View DAL = new ClsGy_RepairType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Routing-group pick with name display and the ID kept as text in Tag.
        /// </summary>
        public static void SetTextByRoutingGroup(TextBox txt)
        {
            ClsGy_RoutingGroup_View DAL = new ClsGy_RoutingGroup_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Safety pick. A fresh view object per call means no selection is remembered between
        /// calls.
        /// </summary>
        public static void SetTextBySafety(TextBox txt)
        {
            ClsGy_Safety_View DAL = new ClsGy_Safety_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Scrap-reason pick. Its grid counterpart SetGridByScrapReason adds the GetInfoByID reload
        /// step.
        /// </summary>
        public static void SetTextByScrapReason(TextBox txt)
        {
            ClsGy_ScrapReason_View DAL = new ClsGy_ScrapReason_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// SecType pick. A null name leaves the box empty through the WinForms Text setter.
        /// </summary>
        public static void SetTextBySecType(TextBox txt)
        {
            ClsGy_SecType_View DAL = new ClsGy_SecType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Sell-style pick. The false branch empties Text and leaves Tag as it was.
        /// </summary>
        public static void SetTextBySellStyle(TextBox txt)
        {
            ClsGy_SellStyle_View DAL = new ClsGy_SellStyle_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Settle-style pick. On a false refresh it also resets Tag to "0", unlike most single-box
        /// helpers, so Tag never keeps an earlier ID after a failed pick.
        /// </summary>
        public static void SetTextBySettleStyle(TextBox txt)
        {
            ClsGy_SettleStyle_View DAL = new ClsGy_SettleStyle_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
                txt.Tag = "0";
            }
        }

        /// <summary>
        /// Shifts pick. For a shift with HItemID 3, Tag becomes "3".
        /// </summary>
        public static void SetTextByShifts(TextBox txt)
        {
            ClsGy_Shifts_View DAL = new ClsGy_Shifts_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Source pick from ClsGy_Source_View using the single refresh step.
        /// </summary>
        public static void SetTextBySource(TextBox txt)
        {
            ClsGy_Source_View DAL = new ClsGy_Source_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Stock-in style pick. Errors from the view are not caught here.
        /// </summary>
        public static void SetTextByStockInStyle(TextBox txt)
        {
            ClsGy_StockInStyle_View DAL = new ClsGy_StockInStyle_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Stock-out style pick. Its Text and Tag layout matches the stock-in helper above, so
        /// forms can read both the same way.
        /// </summary>
        public static void SetTextByStockOutStyle(TextBox txt)
        {
            ClsGy_StockOutStyle_View DAL = new ClsGy_StockOutStyle_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Stock-place pick with no warehouse filter. The grid helper SetGridByStockPlaceByWh is
        /// the one that can restrict places to a warehouse.
        /// </summary>
        public static void SetTextByStockPlace(TextBox txt)
        {
            ClsGy_StockPlace_View DAL = new ClsGy_StockPlace_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Stock-place group pick. A true refresh writes name and ID text; false clears Text only.
        /// </summary>
        public static void SetTextByStockPlaceGroup(TextBox txt)
        {
            ClsGy_StockPlaceGroup_View DAL = new ClsGy_StockPlaceGroup_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Supplier pick showing the name. The overload below, taking a bool, shows the supplier
        /// number instead.
        /// </summary>
        public static void SetTextBySupplier(TextBox txt)
        {
            ClsGy_Supplier_View DAL = new ClsGy_Supplier_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Supplier overload that puts HNumber in Text. Tag still gets the same ID text, so saving
        /// code does not depend on which overload filled the box.
        /// </summary>
        public static void SetTextBySupplier(TextBox txt,bool backNumber)
        {
            ClsGy_Supplier_View DAL = new ClsGy_Supplier_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HNumber;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Supplier-sort pick, single-step, name display.
        /// </summary>
        public static void SetTextBySupSort(TextBox txt)
        {
            ClsGy_SupSort_View DAL = new ClsGy_SupSort_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Supplier-status pick. For HItemID 5, Tag ends as "5".
        /// </summary>
        public static void SetTextBySupStatus(TextBox txt)
        {
            ClsGy_SupStatus_View DAL = new ClsGy_SupStatus_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Supplier-target pick. The view is local, so repeated calls do not share state.
        /// </summary>
        public static void SetTextBySupTarget(TextBox txt)
        {
            ClsGy_SupTarget_View DAL = new ClsGy_SupTarget_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Supplier-type pick. Text is set before Tag.
        /// </summary>
        public static void SetTextBySupType(TextBox txt)
        {
            ClsGy_SupType_View DAL = new ClsGy_SupType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Trade pick. No exception handling; a view error propagates with the box unchanged.
        /// </summary>
        public static void SetTextByTrade(TextBox txt)
        {
            ClsGy_Trade_View DAL = new ClsGy_Trade_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Unit pick with no filter. The overload below passes caller text to RefreshView.
        /// </summary>
        public static void SetTextByUnit(TextBox txt)
        {
            ClsGy_Unit_View DAL = new ClsGy_Unit_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Passes sWhere to RefreshView unchanged, so the caller fully controls the filter text
        /// that reaches the unit view.
        /// </summary>
        public static void SetTextByUnit(TextBox txt,string sWhere)
        {
            ClsGy_Unit_View DAL = new ClsGy_Unit_View();
            if (DAL.RefreshView(sWhere) == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Unit-group pick. It must run on the UI thread, as it writes to a TextBox.
        /// </summary>
        public static void SetTextByUnitGroup(TextBox txt)
        {
            ClsGy_UnitGroup_View DAL = new ClsGy_UnitGroup_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }


        /// <summary>
        /// Warehouse pick showing the name. A false result clears Text and leaves Tag.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt)
        {
            ClsGy_Warehouse_View DAL = new ClsGy_Warehouse_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Warehouse overload that shows HNumber. Tag receives the ID text exactly as in the name
        /// version.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt,bool backNumber)
        {
            ClsGy_Warehouse_View DAL = new ClsGy_Warehouse_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HNumber;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Work-center pick. For HItemID 21, Tag becomes "21".
        /// </summary>
        public static void SetTextByWorkCenter(TextBox txt)
        {
            ClsGy_WorkCenter_View DAL = new ClsGy_WorkCenter_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Work-pay-type pick using the single refresh step.
        /// </summary>
        public static void SetTextByWorkPayType(TextBox txt)
        {
            ClsGy_WorkPayType_View DAL = new ClsGy_WorkPayType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Work-type pick. Only HName and HItemID are read from oModel.
        /// </summary>
        public static void SetTextByWorkType(TextBox txt)
        {
            ClsGy_WorkType_View DAL = new ClsGy_WorkType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Uses ClsGy_ErrWorkPrice_View, whose spelling differs from the method name; the box takes
        /// its HName and ID text.
        /// </summary>
        public static void SetTextByErrWorkPirce(TextBox txt)
        {
            ClsGy_ErrWorkPrice_View DAL = new ClsGy_ErrWorkPrice_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Collect pick. A new view object per call keeps picks independent.
        /// </summary>
        public static void SetTextByCollect(TextBox txt)
        {
            ClsGy_Collect_View DAL = new ClsGy_Collect_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Room pick. The false path clears Text only.
        /// </summary>
        public static void SetTextByRoom(TextBox txt)
        {
            ClsGy_Room_View DAL = new ClsGy_Room_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Building pick. Its grid counterpart is SetGridByBui, which adds the GetInfoByID reload.
        /// </summary>
        public static void SetTextByBuilding(TextBox txt)
        {
            ClsGy_Building_View DAL = new ClsGy_Building_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// House-type pick, mirroring SetGridByHouseType without the second lookup.
        /// </summary>
        public static void SetTextByHouseType(TextBox txt)
        {
            ClsGy_HouseType_View DAL = new ClsGy_HouseType_View();
            if (DAL.RefreshView() == true)
            {
                txt.Text = DAL.oModel.HName;
                txt.Tag = DAL.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        #endregion

        #region       /// 1.2     表格内信息窗口
        /// <summary>
        /// Lists the stock places of the row's warehouse, or every stock place when the row has no
        /// warehouse yet.
        /// </summary>
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int i,int HWhIDCol,int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol)
        {
            // Row-level stock-place pick. The cell at HWhIDCol chooses which refresh runs, and
            // GetInfoByID reloads the chosen place into omodel before any cell is written.
            ClsGy_StockPlace_View DAL = new ClsGy_StockPlace_View();
            // ClsPub.isLong converts the cell's object value to a long. A result of 0 is what
            // switches to the unfiltered refresh below.
            long HWhID = ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value);
            // With HWhID 0 the plain RefreshView runs; with HWhID 12, RefreshViewByWh(12) runs
            // instead. Both return a bool, so one branch structure serves either path.
            if ((HWhID == 0 ? DAL.RefreshView() : DAL.RefreshViewByWh(HWhID)) == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    // The ID is stored as a string, so a place with HItemID 8 puts "8" in the
                    // cell, matching the "0" text used on the failure paths.
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = DAL.omodel.HName;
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
        /// Stricter overload that refuses to run without a warehouse and reports it through
        /// sBackStr. It also fills the stock-place group columns from a second lookup on the chosen
        /// place's HSPGroupID.
        /// </summary>
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int i, int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol,int HSPGroupIDCol,int HSPGroupNameCol,ref string sBackStr)
        {
            ClsGy_StockPlace_View DAL = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View DAL1 = new ClsGy_StockPlaceGroup_View();
            // isLong is evaluated here and again in the else-if, so the warehouse cell is read
            // twice. Nothing writes it in between, so both reads see the same value.
            if (ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value) == 0)
            {
                // On this path no cell is written, and this message saying no warehouse was chosen
                // is the only output. On every other path sBackStr keeps whatever the caller
                // passed in.
                sBackStr = "没有选择仓库！";
            }
            else if (DAL.RefreshViewByWh(ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)) == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = DAL.omodel.HName;
                    // Group lookup keyed by the place's HSPGroupID: a place in group 4 loads group
                    // 4 into DAL1.omodel. A false result writes "0" and "" to the two group cells
                    // while the place cells keep their new values.
                    if (DAL1.GetInfoByID(DAL.omodel.HSPGroupID))
                    {
                        // The group ID cell receives HItemID itself, not a string. The place ID
                        // cell above and the failure paths write strings.
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = DAL1.omodel.HItemID;
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = DAL1.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                    }
                }
                else
                {
                    // Place reload failure blanks all five cells. That is the same state as a
                    // false RefreshViewByWh in the last branch.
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
        /// Fills seven cells of row i. Material ID, number, name and model come from the reloaded
        /// omodel; unit ID, number and name come from a ClsGy_Unit_View lookup on the material's
        /// HUnitID.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, int i,int HMaterIDCol,int HMaterNumberCol, int HMaterNameCol,int HMaterModelCol, int HUnitIDCol
            ,int HUnitNumberCol, int HUnitNameCol)
        {
            ClsGy_Material_View DAL = new ClsGy_Material_View();
            ClsGy_Unit_View DAL1 = new ClsGy_Unit_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = DAL.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = DAL.omodel.HModel;
                    // A failed unit lookup clears only the three unit cells; the material cells
                    // just written stay.
                    if (DAL1.GetInfoByID(DAL.omodel.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = DAL1.omodel.HNumber;
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = DAL1.omodel.HName;
                        // The unit ID is written after the unit's number and name, so a
                        // CellValueChanged handler on the ID column sees them already in place.
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = DAL1.omodel.HItemID.ToString();
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    }
                }
                else
                {
                    // Material reload failure blanks all seven cells and writes "0" to both ID
                    // cells, the same as a false refresh.
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
            }
        }

        /// <summary>
        /// 添加辅助属性和颜色
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol
            , int HUnitNumberCol, int HUnitNameCol, int HSubjoinCol, int HColorCol )
        {
            // Same as the seven-column material fill, plus HSubjoin and HColor in HSubjoinCol and
            // HColorCol. Both failure paths blank those two cells too, so all nine cells are
            // written whichever path runs.
            ClsGy_Material_View DAL = new ClsGy_Material_View();
            ClsGy_Unit_View DAL1 = new ClsGy_Unit_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = DAL.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = DAL.omodel.HModel;
                    grdMain.Rows[i].Cells[HSubjoinCol].Value = DAL.omodel.HSubjoin;
                    grdMain.Rows[i].Cells[HColorCol].Value = DAL.omodel.HColor;
                    // The unit lookup runs only after the material's own nine-column writes have
                    // started. An out-of-range unit column throws only after the material cells
                    // have changed.
                    if (DAL1.GetInfoByID(DAL.omodel.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = DAL1.omodel.HNumber;
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = DAL1.omodel.HName;
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = DAL1.omodel.HItemID.ToString();
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    }
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HSubjoinCol].Value = "";
                    grdMain.Rows[i].Cells[HColorCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HSubjoinCol].Value = "";
                grdMain.Rows[i].Cells[HColorCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
            }
        }
        /// <summary>
        /// Warehouse cell fill for row i: refresh, reload by ID through GetInfoByID, then ID,
        /// number and name into the three given columns.
        /// </summary>
        public static void SetGridByWareHouse(DataGridView grdMain, int i, int HWhIDCol, int HWhNumberCol, int HWhNameCol)
        {
            ClsGy_Warehouse_View DAL = new ClsGy_Warehouse_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    // If two column parameters point at the same column, the later write wins.
                    // With HWhNumberCol equal to HWhNameCol, the cell ends up showing the name.
                    grdMain.Rows[i].Cells[HWhIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = DAL.omodel.HName;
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
        /// QC check-item fill. An index i or column outside the grid makes the DataGridView throw
        /// ArgumentOutOfRangeException; nothing here catches it.
        /// </summary>
        public static void SetGridByQCCheckItem(DataGridView grdMain, int i, int HQCCheckItemIDCol, int HQCCheckItemNumberCol, int HQCCheckItemNameCol)
        {
            ClsGy_QCCheckItem_View DAL = new ClsGy_QCCheckItem_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = "0";
                grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = "";
            }
        }

        /// <summary>
        /// QC check-class fill using the same two-step lookup. Either step returning false writes
        /// "0", "" and "" to the three cells.
        /// </summary>
        public static void SetGridByQCCheckClass(DataGridView grdMain, int i, int HQCCheckClassIDCol, int HQCCheckClassNumberCol, int HQCCheckClassNameCol)
        {
            ClsGy_QCCheckClass_View DAL = new ClsGy_QCCheckClass_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = "0";
                grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = "";
                grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = "";
            }
        }

        /// <summary>
        /// Unit cells for row i. Unlike SetGridByMater, the unit is chosen directly rather than
        /// derived from a material's HUnitID.
        /// </summary>
        public static void SetGridByUnit(DataGridView grdMain, int i, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            ClsGy_Unit_View DAL = new ClsGy_Unit_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Bad-reason fill. Each cell assignment raises CellValueChanged, in the order ID, number,
        /// name.
        /// </summary>
        public static void SetGridByBadReason(DataGridView grdMain, int i, int HBadReasonIDCol, int HBadReasonNumberCol, int HBadReasonNameCol)
        {
            ClsGy_BadReason_View DAL = new ClsGy_BadReason_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HBadReasonIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HBadReasonNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HBadReasonNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HBadReasonIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HBadReasonNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HBadReasonNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HBadReasonIDCol].Value = "0";
                grdMain.Rows[i].Cells[HBadReasonNumberCol].Value = "";
                grdMain.Rows[i].Cells[HBadReasonNameCol].Value = "";
            }
        }

        /// <summary>
        /// Car fill. A reason with HItemID 14 yields "14" in the ID column; the number and name are
        /// copied as the record holds them.
        /// </summary>
        public static void SetGridByCar(DataGridView grdMain, int i, int HCarIDCol, int HCarNumberCol, int HCarNameCol)
        {
            ClsGy_Car_View DAL = new ClsGy_Car_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCarIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCarNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCarNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCarIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCarNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCarNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCarIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCarNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCarNameCol].Value = "";
            }
        }

        /// <summary>
        /// Conk-reason fill. A view exception after RefreshView but before the writes leaves the
        /// row unchanged.
        /// </summary>
        public static void SetGridByConkReason(DataGridView grdMain, int i, int HConkReasonIDCol, int HConkReasonNumberCol, int HConkReasonNameCol)
        {
            ClsGy_ConkReason_View DAL = new ClsGy_ConkReason_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HConkReasonIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HConkReasonNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HConkReasonNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HConkReasonIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HConkReasonNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HConkReasonNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HConkReasonIDCol].Value = "0";
                grdMain.Rows[i].Cells[HConkReasonNumberCol].Value = "";
                grdMain.Rows[i].Cells[HConkReasonNameCol].Value = "";
            }
        }

        /// <summary>
        /// Conk-type fill. Only row i is touched; other rows keep their values.
        /// </summary>
        public static void SetGridByConkType(DataGridView grdMain, int i, int HConkTypeIDCol, int HConkTypeNumberCol, int HConkTypeNameCol)
        {
            ClsGy_ConkType_View DAL = new ClsGy_ConkType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HConkTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HConkTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HConkTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HConkTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HConkTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HConkTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HConkTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HConkTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HConkTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Cost-center fill. If the name column index is out of range, the ID and number cells are
        /// already written when the exception is thrown.
        /// </summary>
        public static void SetGridByCostCenter(DataGridView grdMain, int i, int HCostCenterIDCol, int HCostCenterNumberCol, int HCostCenterNameCol)
        {
            ClsGy_CostCenter_View DAL = new ClsGy_CostCenter_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCostCenterIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCostCenterNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCostCenterNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCostCenterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCostCenterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCostCenterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCostCenterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCostCenterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCostCenterNameCol].Value = "";
            }
        }

        /// <summary>
        /// Currency fill for a grid row. Unlike SetTextByCur, no exchange rate is copied.
        /// </summary>
        public static void SetGridByCurrency(DataGridView grdMain, int i, int HCurrencyIDCol, int HCurrencyNumberCol, int HCurrencyNameCol)
        {
            ClsGy_Currency_View DAL = new ClsGy_Currency_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCurrencyIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCurrencyNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCurrencyNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCurrencyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCurrencyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCurrencyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCurrencyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCurrencyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCurrencyNameCol].Value = "";
            }
        }

        /// <summary>
        /// Customer fill. The view object is created per call, so filling several rows one after
        /// another runs separate picks.
        /// </summary>
        public static void SetGridByCustomer(DataGridView grdMain, int i, int HCustomerIDCol, int HCustomerNumberCol, int HCustomerNameCol)
        {
            ClsGy_Customer_View DAL = new ClsGy_Customer_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCustomerIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCustomerNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCustomerNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCustomerIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCustomerNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCustomerNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCustomerNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCustomerNameCol].Value = "";
            }
        }

        /// <summary>
        /// Customer-type fill. A null HNumber or HName is stored as a null cell value, which the
        /// grid shows as empty.
        /// </summary>
        public static void SetGridByCusType(DataGridView grdMain, int i, int HCusTypeIDCol, int HCusTypeNumberCol, int HCusTypeNameCol)
        {
            ClsGy_CusType_View DAL = new ClsGy_CusType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCusTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCusTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCusTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCusTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCusTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCusTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCusTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCusTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCusTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Department fill. GetInfoByID reloads the picked department, so the cells show omodel's
        /// values rather than the list row's.
        /// </summary>
        public static void SetGridByDept(DataGridView grdMain, int i, int HDeptIDCol, int HDeptNumberCol, int HDeptNameCol)
        {
            ClsGy_Department_View DAL = new ClsGy_Department_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Building fill for columns named after HBuilding.
        /// </summary>
        public static void SetGridByBui(DataGridView grdMain, int i, int HBuildingIDCol, int HBuildingNumberCol, int HBuildingNameCol)
        {
            ClsGy_Building_View DAL = new ClsGy_Building_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HBuildingIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HBuildingNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HBuildingNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HBuildingIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HBuildingNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HBuildingNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HBuildingIDCol].Value = "0";
                grdMain.Rows[i].Cells[HBuildingNumberCol].Value = "";
                grdMain.Rows[i].Cells[HBuildingNameCol].Value = "";
            }
        }

        /// <summary>
        /// House-type fill. Either step returning false gives the ID cell "0" and blanks the other
        /// two.
        /// </summary>
        public static void SetGridByHouseType(DataGridView grdMain, int i, int HHouseTypeIDCol, int HHouseTypeNumberCol, int HHouseTypeNameCol)
        {
            ClsGy_HouseType_View DAL = new ClsGy_HouseType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HHouseTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HHouseTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HHouseTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HHouseTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HHouseTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HHouseTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HHouseTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HHouseTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HHouseTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Only the material columns are filled.
        /// </summary>
        public static void SetGridByMaterial(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol)
        {
            // Two-step lookup as in SetGridByMater but without the unit lookup, so unit cells
            // elsewhere in the row keep their values when a new material is picked. Four cells
            // change on every path.
            ClsGy_Material_View DAL = new ClsGy_Material_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = DAL.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = DAL.omodel.HModel;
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
        /// Dorm fill. Cell writes run on the calling thread, which has to own the grid.
        /// </summary>
        public static void SetGridByDorm(DataGridView grdMain, int i, int HDormIDCol, int HDormNumberCol, int HDormNameCol)
        {
            ClsGy_Dorm_View DAL = new ClsGy_Dorm_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDormIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDormNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDormNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDormIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDormNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDormNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDormIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDormNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDormNameCol].Value = "";
            }
        }

        /// <summary>
        /// Subsidy-item fill. For HItemID 30 the ID cell holds the string "30".
        /// </summary>
        public static void SetGridByDuSubsidyItem(DataGridView grdMain, int i, int HDuSubsidyItemIDCol, int HDuSubsidyItemNumberCol, int HDuSubsidyItemNameCol)
        {
            ClsGy_DuSubsidyItem_View DAL = new ClsGy_DuSubsidyItem_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = "";
            }
        }

        /// <summary>
        /// Duty fill. An exception from the view escapes before any cell is written.
        /// </summary>
        public static void SetGridByDuty(DataGridView grdMain, int i, int HDutyIDCol, int HDutyNumberCol, int HDutyNameCol)
        {
            ClsGy_Duty_View DAL = new ClsGy_Duty_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDutyIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDutyNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDutyNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDutyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDutyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDutyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDutyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDutyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDutyNameCol].Value = "";
            }
        }

        /// <summary>
        /// Employee fill limited to one group. For HGroupID 6 the filter text is "and HGroupID=6",
        /// and the reload and writes follow only if that filtered refresh returns true.
        /// </summary>
        public static void SetGridByEmp_Group(DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol,long HGroupID)
        {
            ClsGy_Employee_View DAL = new ClsGy_Employee_View();
            if (DAL.RefreshView("and HGroupID=" + HGroupID.ToString()) == true)
            {
                // The reload uses the ID from the filtered list but fetches by ID alone, so the
                // cells show the full employee record.
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Unfiltered employee fill; the grouped variant above narrows the list first.
        /// </summary>
        public static void SetGridByEmp(DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol)
        {
            ClsGy_Employee_View DAL = new ClsGy_Employee_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Energy fill. Setting a cell value raises CellValueChanged, so handlers on these columns
        /// fire three times per pick.
        /// </summary>
        public static void SetGridByEnergy(DataGridView grdMain, int i, int HEnergyIDCol, int HEnergyNumberCol, int HEnergyNameCol)
        {
            ClsGy_Energy_View DAL = new ClsGy_Energy_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEnergyIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEnergyNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEnergyNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEnergyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEnergyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEnergyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEnergyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEnergyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEnergyNameCol].Value = "";
            }
        }

        /// <summary>
        /// Error-type fill. Column indices are independent; the caller may pass them in any order.
        /// </summary>
        public static void SetGridByErrType(DataGridView grdMain, int i, int HErrTypeIDCol, int HErrTypeNumberCol, int HErrTypeNameCol)
        {
            ClsGy_ErrType_View DAL = new ClsGy_ErrType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HErrTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HErrTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HErrTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HErrTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HErrTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HErrTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HErrTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HErrTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HErrTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Evaluation-status fill, using the refresh, reload and write sequence.
        /// </summary>
        public static void SetGridByEvaluateStatus(DataGridView grdMain, int i, int HEvaluateStatusIDCol, int HEvaluateStatusNumberCol, int HEvaluateStatusNameCol)
        {
            ClsGy_EvaluateStatus_View DAL = new ClsGy_EvaluateStatus_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEvaluateStatusIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEvaluateStatusNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEvaluateStatusNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEvaluateStatusIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEvaluateStatusNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEvaluateStatusNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEvaluateStatusIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEvaluateStatusNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEvaluateStatusNameCol].Value = "";
            }
        }

        /// <summary>
        /// Expense-status fill. A false result at either step leaves the ID cell "0" rather than
        /// empty.
        /// </summary>
        public static void SetGridByExpenseStatus(DataGridView grdMain, int i, int HExpenseStatusIDCol, int HExpenseStatusNumberCol, int HExpenseStatusNameCol)
        {
            ClsGy_ExpenseStatus_View DAL = new ClsGy_ExpenseStatus_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HExpenseStatusIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HExpenseStatusNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HExpenseStatusNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HExpenseStatusIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HExpenseStatusNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HExpenseStatusNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HExpenseStatusIDCol].Value = "0";
                grdMain.Rows[i].Cells[HExpenseStatusNumberCol].Value = "";
                grdMain.Rows[i].Cells[HExpenseStatusNameCol].Value = "";
            }
        }

        /// <summary>
        /// Factory fill. An out-of-range row index i throws from grdMain.Rows before any cell
        /// changes.
        /// </summary>
        public static void SetGridByFactory(DataGridView grdMain, int i, int HFactoryIDCol, int HFactoryNumberCol, int HFactoryNameCol)
        {
            ClsGy_Factory_View DAL = new ClsGy_Factory_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HFactoryIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HFactoryNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HFactoryNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HFactoryIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HFactoryNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HFactoryNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HFactoryIDCol].Value = "0";
                grdMain.Rows[i].Cells[HFactoryNumberCol].Value = "";
                grdMain.Rows[i].Cells[HFactoryNameCol].Value = "";
            }
        }

        /// <summary>
        /// Group fill for a grid row. The number goes in its own column, as in the two-box
        /// SetTextByGroup.
        /// </summary>
        public static void SetGridByGroup(DataGridView grdMain, int i, int HGroupIDCol, int HGroupNumberCol, int HGroupNameCol)
        {
            ClsGy_Group_View DAL = new ClsGy_Group_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Holiday fill. For HItemID 2 the ID cell gets "2".
        /// </summary>
        public static void SetGridByHoliday(DataGridView grdMain, int i, int HHolidayIDCol, int HHolidayNumberCol, int HHolidayNameCol)
        {
            ClsGy_Holiday_View DAL = new ClsGy_Holiday_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HHolidayIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HHolidayNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HHolidayNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HHolidayIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HHolidayNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HHolidayNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HHolidayIDCol].Value = "0";
                grdMain.Rows[i].Cells[HHolidayNumberCol].Value = "";
                grdMain.Rows[i].Cells[HHolidayNameCol].Value = "";
            }
        }

        /// <summary>
        /// Maintenance fill. No exception handling around the view calls.
        /// </summary>
        public static void SetGridByMaintain(DataGridView grdMain, int i, int HMaintainIDCol, int HMaintainNumberCol, int HMaintainNameCol)
        {
            ClsGy_Maintain_View DAL = new ClsGy_Maintain_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaintainIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaintainNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaintainNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaintainIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaintainNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaintainNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaintainIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaintainNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaintainNameCol].Value = "";
            }
        }

        /// <summary>
        /// Material-number relation fill. The reload step means the cells reflect what GetInfoByID
        /// returns for the picked ID.
        /// </summary>
        public static void SetGridByMateNumRelation(DataGridView grdMain, int i, int HMateNumRelationIDCol, int HMateNumRelationNumberCol, int HMateNumRelationNameCol)
        {
            ClsGy_MateNumRelation_View DAL = new ClsGy_MateNumRelation_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMateNumRelationIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMateNumRelationNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMateNumRelationNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMateNumRelationIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMateNumRelationNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMateNumRelationNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMateNumRelationIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMateNumRelationNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMateNumRelationNameCol].Value = "";
            }
        }
        /// <summary>
        /// Material-trait fill. Number and name are copied as the record holds them, nulls
        /// included.
        /// </summary>
        public static void SetGridByMaterTrait(DataGridView grdMain, int i, int HMaterTraitIDCol, int HMaterTraitNumberCol, int HMaterTraitNameCol)
        {
            ClsGy_MaterTrait_View DAL = new ClsGy_MaterTrait_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterTraitIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterTraitNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterTraitNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterTraitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterTraitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterTraitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterTraitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterTraitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterTraitNameCol].Value = "";
            }
        }

        /// <summary>
        /// Model fill. Only the three given cells of row i change.
        /// </summary>
        public static void SetGridByModel(DataGridView grdMain, int i, int HModelIDCol, int HModelNumberCol, int HModelNameCol)
        {
            ClsGy_Model_View DAL = new ClsGy_Model_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HModelIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HModelNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HModelNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HModelIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HModelNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HModelNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HModelIDCol].Value = "0";
                grdMain.Rows[i].Cells[HModelNumberCol].Value = "";
                grdMain.Rows[i].Cells[HModelNameCol].Value = "";
            }
        }

        /// <summary>
        /// Order-level fill. The ID cell's text "0" on failure matches what other helpers write, so
        /// later checks can treat "0" as no pick.
        /// </summary>
        public static void SetGridByOrderLev(DataGridView grdMain, int i, int HOrderLevIDCol, int HOrderLevNumberCol, int HOrderLevNameCol)
        {
            ClsGy_OrderLev_View DAL = new ClsGy_OrderLev_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HOrderLevIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HOrderLevNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HOrderLevNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HOrderLevIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HOrderLevNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HOrderLevNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HOrderLevIDCol].Value = "0";
                grdMain.Rows[i].Cells[HOrderLevNumberCol].Value = "";
                grdMain.Rows[i].Cells[HOrderLevNameCol].Value = "";
            }
        }

        /// <summary>
        /// Paper-sort fill. Cell writes raise CellValueChanged in ID, number, name order.
        /// </summary>
        public static void SetGridByPaperSort(DataGridView grdMain, int i, int HPaperSortIDCol, int HPaperSortNumberCol, int HPaperSortNameCol)
        {
            ClsGy_PaperSort_View DAL = new ClsGy_PaperSort_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPaperSortIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPaperSortNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPaperSortNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPaperSortIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPaperSortNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPaperSortNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPaperSortIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPaperSortNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPaperSortNameCol].Value = "";
            }
        }

        /// <summary>
        /// Port fill, using the same two-step lookup.
        /// </summary>
        public static void SetGridByPort(DataGridView grdMain, int i, int HPortIDCol, int HPortNumberCol, int HPortNameCol)
        {
            ClsGy_Port_View DAL = new ClsGy_Port_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPortIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPortNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPortNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPortIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPortNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPortNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPortIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPortNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPortNameCol].Value = "";
            }
        }

        /// <summary>
        /// Post fill. If the number and name columns coincide, the name overwrites the number.
        /// </summary>
        public static void SetGridByPost(DataGridView grdMain, int i, int HPostIDCol, int HPostNumberCol, int HPostNameCol)
        {
            ClsGy_Post_View DAL = new ClsGy_Post_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPostIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPostNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPostNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPostIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPostNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPostNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPostIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPostNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPostNameCol].Value = "";
            }
        }

        /// <summary>
        /// ProcComm fill. A view exception leaves the row untouched.
        /// </summary>
        public static void SetGridByProcComm(DataGridView grdMain, int i, int HProcCommIDCol, int HProcCommNumberCol, int HProcCommNameCol)
        {
            ClsGy_ProcComm_View DAL = new ClsGy_ProcComm_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcCommIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcCommNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcCommNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcCommIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcCommNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcCommNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcCommIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcCommNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcCommNameCol].Value = "";
            }
        }

        /// <summary>
        /// Process fill via ClsGy_Process_View; the method name is shortened to Proc.
        /// </summary>
        public static void SetGridByProc(DataGridView grdMain, int i, int HProcIDCol, int HProcNumberCol, int HProcNameCol)
        {
            ClsGy_Process_View DAL = new ClsGy_Process_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcNameCol].Value = DAL.omodel.HName;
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
        /// ProcMul fill. For HItemID 40 the ID cell holds "40".
        /// </summary>
        public static void SetGridByProcMul(DataGridView grdMain, int i, int HProcMulIDCol, int HProcMulNumberCol, int HProcMulNameCol)
        {
            ClsGy_ProcMul_View DAL = new ClsGy_ProcMul_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcMulIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcMulNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcMulNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcMulIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcMulNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcMulNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcMulIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcMulNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcMulNameCol].Value = "";
            }
        }

        /// <summary>
        /// ProcPriceRela fill. The view is local to the call.
        /// </summary>
        public static void SetGridByProcPriceRela(DataGridView grdMain, int i, int HProcPriceRelaIDCol, int HProcPriceRelaNumberCol, int HProcPriceRelaNameCol)
        {
            ClsGy_ProcPriceRela_View DAL = new ClsGy_ProcPriceRela_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcPriceRelaNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcPriceRelaNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcPriceRelaNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcPriceRelaNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcPriceRelaIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcPriceRelaNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcPriceRelaNameCol].Value = "";
            }
        }

        /// <summary>
        /// ProcPriceRela group fill. Either failing step writes the "0" plus blanks triple.
        /// </summary>
        public static void SetGridByProcPriceRelaGroup(DataGridView grdMain, int i, int HProcPriceRelaGroupIDCol, int HProcPriceRelaGroupNumberCol, int HProcPriceRelaGroupNameCol)
        {
            ClsGy_ProcPriceRelaGroup_View DAL = new ClsGy_ProcPriceRelaGroup_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcPriceRelaGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcPriceRelaGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcPriceRelaGroupNameCol].Value = "";
            }
        }

        /// <summary>
        /// Product-type fill. It must run on the grid's UI thread.
        /// </summary>
        public static void SetGridByProdType(DataGridView grdMain, int i, int HProdTypeIDCol, int HProdTypeNumberCol, int HProdTypeNameCol)
        {
            ClsGy_ProdType_View DAL = new ClsGy_ProdType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProdTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProdTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProdTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProdTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProdTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProdTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProdTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProdTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProdTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Product-spec fill. The reloaded omodel, not oModel, provides number and name.
        /// </summary>
        public static void SetGridByProductSpec(DataGridView grdMain, int i, int HProductSpecIDCol, int HProductSpecNumberCol, int HProductSpecNameCol)
        {
            ClsGy_ProductSpec_View DAL = new ClsGy_ProductSpec_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProductSpecIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProductSpecNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProductSpecNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProductSpecIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProductSpecNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProductSpecNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProductSpecIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProductSpecNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProductSpecNameCol].Value = "";
            }
        }

        /// <summary>
        /// Project fill. An out-of-range column throws after any earlier cells in the sequence are
        /// already set.
        /// </summary>
        public static void SetGridByProject(DataGridView grdMain, int i, int HProjectIDCol, int HProjectNumberCol, int HProjectNameCol)
        {
            ClsGy_Project_View DAL = new ClsGy_Project_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProjectIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProjectNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProjectNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProjectIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProjectNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProjectNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProjectIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProjectNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProjectNameCol].Value = "";
            }
        }

        /// <summary>
        /// Property fill, using the same two-step lookup.
        /// </summary>
        public static void SetGridByProperty(DataGridView grdMain, int i, int HPropertyIDCol, int HPropertyNumberCol, int HPropertyNameCol)
        {
            ClsGy_Property_View DAL = new ClsGy_Property_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPropertyIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
            }
        }

        /// <summary>
        /// Property-type fill. For HItemID 6 the ID cell reads "6".
        /// </summary>
        public static void SetGridByPropertyType(DataGridView grdMain, int i, int HPropertyTypeIDCol, int HPropertyTypeNumberCol, int HPropertyTypeNameCol)
        {
            ClsGy_PropertyType_View DAL = new ClsGy_PropertyType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPropertyTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPropertyTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPropertyTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPropertyTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPropertyTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPropertyTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Repair fill. Three CellValueChanged events follow a successful pick.
        /// </summary>
        public static void SetGridByRepair(DataGridView grdMain, int i, int HRepairIDCol, int HRepairNumberCol, int HRepairNameCol)
        {
            ClsGy_Repair_View DAL = new ClsGy_Repair_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRepairIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRepairNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRepairNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRepairIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRepairNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRepairNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRepairNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRepairNameCol].Value = "";
            }
        }

        /// <summary>
        /// RepairCheck fill. No exception handling around RefreshView or GetInfoByID.
        /// </summary>
        public static void SetGridByRepairCheck(DataGridView grdMain, int i, int HRepairCheckIDCol, int HRepairCheckNumberCol, int HRepairCheckNameCol)
        {
            ClsGy_RepairCheck_View DAL = new ClsGy_RepairCheck_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRepairCheckNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRepairCheckNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRepairCheckNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRepairCheckNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRepairCheckNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRepairCheckNameCol].Value = "";
            }
        }

        /// <summary>
        /// Repair-type fill. The ID cell gets "0" on failure, never an empty string.
        /// </summary>
        public static void SetGridByRepairType(DataGridView grdMain, int i, int HRepairTypeIDCol, int HRepairTypeNumberCol, int HRepairTypeNameCol)
        {
            ClsGy_RepairType_View DAL = new ClsGy_RepairType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRepairTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRepairTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRepairTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRepairTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRepairTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRepairTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRepairTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRepairTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Routing-group fill. Only row i is written.
        /// </summary>
        public static void SetGridByRoutingGroup(DataGridView grdMain, int i, int HRoutingGroupIDCol, int HRoutingGroupNumberCol, int HRoutingGroupNameCol)
        {
            ClsGy_RoutingGroup_View DAL = new ClsGy_RoutingGroup_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRoutingGroupIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRoutingGroupNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRoutingGroupNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRoutingGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRoutingGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRoutingGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRoutingGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRoutingGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRoutingGroupNameCol].Value = "";
            }
        }

        /// <summary>
        /// Safety fill, using the refresh, reload and write order.
        /// </summary>
        public static void SetGridBySafety(DataGridView grdMain, int i, int HSafetyIDCol, int HSafetyNumberCol, int HSafetyNameCol)
        {
            ClsGy_Safety_View DAL = new ClsGy_Safety_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSafetyIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSafetyNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSafetyNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSafetyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSafetyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSafetyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSafetyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSafetyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSafetyNameCol].Value = "";
            }
        }

        /// <summary>
        /// Scrap-reason fill. Nulls in number or name become null cell values.
        /// </summary>
        public static void SetGridByScrapReason(DataGridView grdMain, int i, int HScrapReasonIDCol, int HScrapReasonNumberCol, int HScrapReasonNameCol)
        {
            ClsGy_ScrapReason_View DAL = new ClsGy_ScrapReason_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HScrapReasonIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HScrapReasonNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HScrapReasonNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HScrapReasonIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HScrapReasonNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HScrapReasonNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HScrapReasonIDCol].Value = "0";
                grdMain.Rows[i].Cells[HScrapReasonNumberCol].Value = "";
                grdMain.Rows[i].Cells[HScrapReasonNameCol].Value = "";
            }
        }

        /// <summary>
        /// SecType fill. The view instance is not kept after the call.
        /// </summary>
        public static void SetGridBySecType(DataGridView grdMain, int i, int HSecTypeIDCol, int HSecTypeNumberCol, int HSecTypeNameCol)
        {
            ClsGy_SecType_View DAL = new ClsGy_SecType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSecTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSecTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSecTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSecTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSecTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSecTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Sell-style fill. For HItemID 1 the ID cell reads "1".
        /// </summary>
        public static void SetGridBySellStyle(DataGridView grdMain, int i, int HSellStyleIDCol, int HSellStyleNumberCol, int HSellStyleNameCol)
        {
            ClsGy_SellStyle_View DAL = new ClsGy_SellStyle_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSellStyleIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSellStyleNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSellStyleNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSellStyleIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSellStyleNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSellStyleNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSellStyleIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSellStyleNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSellStyleNameCol].Value = "";
            }
        }

        /// <summary>
        /// Settle-style fill. Either false step gives the "0" plus blanks triple.
        /// </summary>
        public static void SetGridBySettleStyle(DataGridView grdMain, int i, int HSettleStyleIDCol, int HSettleStyleNumberCol, int HSettleStyleNameCol)
        {
            ClsGy_SettleStyle_View DAL = new ClsGy_SettleStyle_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSettleStyleIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSettleStyleNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSettleStyleNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSettleStyleIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSettleStyleNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSettleStyleNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSettleStyleIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSettleStyleNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSettleStyleNameCol].Value = "";
            }
        }

        /// <summary>
        /// Shifts fill. Cell writes must happen on the grid's owning thread.
        /// </summary>
        public static void SetGridByShifts(DataGridView grdMain, int i, int HShiftsIDCol, int HShiftsNumberCol, int HShiftsNameCol)
        {
            ClsGy_Shifts_View DAL = new ClsGy_Shifts_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HShiftsIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HShiftsNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HShiftsNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HShiftsIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HShiftsNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HShiftsNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HShiftsIDCol].Value = "0";
                grdMain.Rows[i].Cells[HShiftsNumberCol].Value = "";
                grdMain.Rows[i].Cells[HShiftsNameCol].Value = "";
            }
        }

        /// <summary>
        /// Source fill. Column parameters may coincide, in which case the later assignment wins.
        /// </summary>
        public static void SetGridBySource(DataGridView grdMain, int i, int HSourceIDCol, int HSourceNumberCol, int HSourceNameCol)
        {
            ClsGy_Source_View DAL = new ClsGy_Source_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Stock-place fill with no warehouse filter, unlike the ByWh overloads above.
        /// </summary>
        public static void SetGridByStockPlace(DataGridView grdMain, int i, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol)
        {
            ClsGy_StockPlace_View DAL = new ClsGy_StockPlace_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = DAL.omodel.HName;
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
        /// Stock-place group fill chosen directly, not derived from a place's HSPGroupID as in the
        /// second ByWh overload.
        /// </summary>
        public static void SetGridByStockPlaceGroup(DataGridView grdMain, int i, int HStockPlaceGroupIDCol, int HStockPlaceGroupNumberCol, int HStockPlaceGroupNameCol)
        {
            ClsGy_StockPlaceGroup_View DAL = new ClsGy_StockPlaceGroup_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceGroupNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceGroupNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceGroupNameCol].Value = "";
            }
        }

        /// <summary>
        /// Supplier fill. The reload step fetches the picked supplier again by ID before writing.
        /// </summary>
        public static void SetGridBySupplier(DataGridView grdMain, int i, int HSupplierIDCol, int HSupplierNumberCol, int HSupplierNameCol)
        {
            ClsGy_Supplier_View DAL = new ClsGy_Supplier_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSupplierIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSupplierNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSupplierNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSupplierIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSupplierNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSupplierNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSupplierIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSupplierNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSupplierNameCol].Value = "";
            }
        }

        /// <summary>
        /// Supplier-target fill. For HItemID 12 the ID cell reads "12".
        /// </summary>
        public static void SetGridBySupTarget(DataGridView grdMain, int i, int HSupTargetIDCol, int HSupTargetNumberCol, int HSupTargetNameCol)
        {
            ClsGy_SupTarget_View DAL = new ClsGy_SupTarget_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSupTargetIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSupTargetNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSupTargetNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSupTargetIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSupTargetNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSupTargetNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSupTargetIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSupTargetNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSupTargetNameCol].Value = "";
            }
        }

        /// <summary>
        /// Unit-group fill. View exceptions pass through to the caller.
        /// </summary>
        public static void SetGridByUnitGroup(DataGridView grdMain, int i, int HUnitGroupIDCol, int HUnitGroupNumberCol, int HUnitGroupNameCol)
        {
            ClsGy_UnitGroup_View DAL = new ClsGy_UnitGroup_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HUnitGroupIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HUnitGroupNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitGroupNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// Work-center fill, using the same two-step lookup.
        /// </summary>
        public static void SetGridByWorkCenter(DataGridView grdMain, int i, int HWorkCenterIDCol, int HWorkCenterNumberCol, int HWorkCenterNameCol)
        {
            ClsGy_WorkCenter_View DAL = new ClsGy_WorkCenter_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = DAL.omodel.HName;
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

        /// <summary>
        /// Work-pay-type fill. Either false step writes "0", "" and "".
        /// </summary>
        public static void SetGridByWorkPayType(DataGridView grdMain, int i, int HWorkPayTypeIDCol, int HWorkPayTypeNumberCol, int HWorkPayTypeNameCol)
        {
            ClsGy_WorkPayType_View DAL = new ClsGy_WorkPayType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkPayTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkPayTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkPayTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkPayTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkPayTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkPayTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkPayTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkPayTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkPayTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Work-type fill. Only row i of grdMain is touched.
        /// </summary>
        public static void SetGridByWorkType(DataGridView grdMain, int i, int HWorkTypeIDCol, int HWorkTypeNumberCol, int HWorkTypeNameCol)
        {
            ClsGy_WorkType_View DAL = new ClsGy_WorkType_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkTypeNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkTypeNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkTypeNameCol].Value = "";
            }
        }

        /// <summary>
        /// Virtual-warehouse fill into columns named like the real warehouse ones, so a form can
        /// point both helpers at the same cells.
        /// </summary>
        public static void SetGridByVirtualWarehouse(DataGridView grdMain, int i, int HWhIDCol, int HWhNumberCol, int HWhNameCol)
        {
            ClsGy_VirtualWarehouse_View DAL = new ClsGy_VirtualWarehouse_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = DAL.omodel.HName;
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
        /// Virtual stock-place fill. The ID goes in as text, e.g. "9" for HItemID 9.
        /// </summary>
        public static void SetGridByVirtualStockPlace(DataGridView grdMain, int i, int HVirtualStockPlaceIDCol, int HVirtualStockPlaceNumberCol, int HVirtualStockPlaceNameCol)
        {
            ClsGy_VirtualStockPlace_View DAL = new ClsGy_VirtualStockPlace_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HVirtualStockPlaceIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HVirtualStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HVirtualStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HVirtualStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HVirtualStockPlaceNameCol].Value = "";
            }
        }
        /// <summary>
        /// Fills DotCheckItem columns from ClsGy_DotCheck_View, using the same two-step lookup.
        /// </summary>
        public static void SetGridByDotCheckItem(DataGridView grdMain, int i, int HDotCheckItemIDCol, int HDotCheckItemNumberCol, int HDotCheckItemNameCol)
        {
            ClsGy_DotCheck_View DAL = new ClsGy_DotCheck_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDotCheckItemIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDotCheckItemNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDotCheckItemNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDotCheckItemIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDotCheckItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDotCheckItemNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDotCheckItemIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDotCheckItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDotCheckItemNameCol].Value = "";
            }
        }

        /// <summary>
        /// Here the cells are filled from oModel. GetInfoByID's return value decides the branch,
        /// but the values written are the ones RefreshView left in oModel.
        /// </summary>
        public static void SetGridByCheckTools(DataGridView grdMain, int i, int HCheckToolsIDCol, int HCheckToolsNumberCol, int HCheckToolsNameCol)
        {
            ClsGy_CheckToolsFileMain_View DAL = new ClsGy_CheckToolsFileMain_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCheckToolsIDCol].Value = DAL.oModel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCheckToolsNumberCol].Value = DAL.oModel.HNumber;
                    grdMain.Rows[i].Cells[HCheckToolsNameCol].Value = DAL.oModel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCheckToolsIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCheckToolsNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCheckToolsNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCheckToolsIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCheckToolsNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCheckToolsNameCol].Value = "";
            }
        }

        /// <summary>
        /// Writes the ClsGy_MouldFileMain_View pick into columns named HMater. Like the check-tools
        /// helper, it reads oModel after GetInfoByID returns true.
        /// </summary>
        public static void SetGridByMouldFile(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol)
        {
            ClsGy_MouldFileMain_View DAL = new ClsGy_MouldFileMain_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = DAL.oModel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = DAL.oModel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = DAL.oModel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
            }
        }
        /// <summary>
        /// Technology-parameter fill. omodel supplies the values after the reload.
        /// </summary>
        public static void SetGridByTech(DataGridView grdMain, int i, int HTechParamIDCol, int HTechParamNumberCol, int HTechParamNameCol)
        {
            ClsGy_TechnologyParameter_View DAL = new ClsGy_TechnologyParameter_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HTechParamIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HTechParamNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HTechParamNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HTechParamIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HTechParamNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HTechParamNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HTechParamIDCol].Value = "0";
                grdMain.Rows[i].Cells[HTechParamNumberCol].Value = "";
                grdMain.Rows[i].Cells[HTechParamNameCol].Value = "";
            }
        }
        /// <summary>
        /// Technology-parameter unit fill. On failure the ID cell gets "0" and the number and name
        /// cells are blanked.
        /// </summary>
        public static void SetGridByTechU(DataGridView grdMain, int i, int HTechParamUnitIDCol, int HTechParamUnitNumberCol, int HTechParamUnitNameCol)
        {
            ClsGy_TechnologyParameterUnit_View DAL = new ClsGy_TechnologyParameterUnit_View();
            if (DAL.RefreshView() == true)
            {
                if (DAL.GetInfoByID(DAL.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HTechParamUnitIDCol].Value = DAL.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HTechParamUnitNumberCol].Value = DAL.omodel.HNumber;
                    grdMain.Rows[i].Cells[HTechParamUnitNameCol].Value = DAL.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HTechParamUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HTechParamUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HTechParamUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HTechParamUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HTechParamUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HTechParamUnitNameCol].Value = "";
            }
        }
        #endregion
        #endregion
    }
}
