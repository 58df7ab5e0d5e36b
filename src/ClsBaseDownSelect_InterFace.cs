/*
 * Fills WinForms text boxes and DataGridView cells with records picked through DAL view classes.
 * Each public method creates a new DAL view object and builds a SQL filter fragment from the typed
 * text, escaped by EscapeSql. It passes that fragment and the x and y values to
 * RefreshViewDownMenu. On a true result it copies fields of the view's oModel (or, after
 * GetInfoByID, omodel) record into the control. Text-box methods write a name or number into Text
 * and the HItemID into Tag and colour the box blue, and grid methods write only the HItemID into
 * one cell of row i. No state is kept between calls, and every method works out its result from
 * its arguments and a fresh view alone.
 */
using System.Windows.Forms;

namespace BLL
{
/// <summary>
/// All members are static and none keeps a field, so two calls never see each other's view objects
/// or results.
/// </summary>
public class ClsBaseDownSelect_InterFace
{
    /// <summary>
    /// Makes typed text fit inside a single-quoted SQL literal by doubling each single quote, so
    /// the quote cannot end the literal early; for example a'b becomes a''b. A null input becomes
    /// an empty string, so no method below throws here on a null Text or sWhere.
    /// </summary>
    private static string EscapeSql(string sValue)
    {
        // Only the quote is changed: % and _ in the input keep their LIKE wildcard meaning, so
        // typing 1_2 also matches 1A2, and typing % matches every non-null value.
        return sValue == null ? "" : sValue.Replace("'", "''");
    }

 #region 结算方式
    /// <summary>
    /// 结算方式
    /// </summary>
    public static void SetTextBySettleStyle(TextBox txt, int x, int y)
    {
        // A fresh view per call means the oModel read below can only have been filled by this
        // call's RefreshViewDownMenu.
        DAL.ClsIF_SettleStyle_View oView = new DAL.ClsIF_SettleStyle_View();
        // The fragment starts with " and (", so it is joined onto a condition of the view's own,
        // and the parentheses keep the OR inside it. Because AND binds tighter than OR, dropping
        // them would make "X and HName like .. or HNumber like .." match any row by number
        // regardless of X. For typed text ab the fragment is " and ( HName like '%ab%' or HNumber
        // like '%ab%')". Empty text gives '%%', which matches every row whose HName or HNumber is
        // not null. The x and y values are passed through unchanged.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')",  x, y))
        {
            // The box shows the record's name while Tag carries its HItemID, so code reading the
            // box afterwards should use Tag for the key and Text only for display.
            txt.Text = oView.oModel.HName;
            // Stored as a string, so readers must parse Tag back to a number; it is never set to
            // an integer here.
            txt.Tag = oView.oModel.HItemID.ToString();
            // Blue marks a box whose text came from a picked record; the failure branch resets it
            // to black.
            txt.ForeColor = System.Drawing.Color.Blue;
            // Selecting the whole text means the next keystroke replaces the picked name instead
            // of appending to it.
            txt.SelectAll();
        }
        else
        {
            // Only Text and colour are reset: Tag is left as it was, so after a failed lookup it
            // may still hold the HItemID from an earlier successful one.
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

   #region 仓库性质
    /// <summary>
    /// 仓库性质
    /// </summary>
    public static void SetTextByPoStockStyle(TextBox txt, int x, int y)
    {
        // Same flow as the method above, against ClsIF_PoStockStyle_View: name into Text, HItemID
        // into Tag.
        DAL.ClsIF_PoStockStyle_View oView = new DAL.ClsIF_PoStockStyle_View();
        // Filter is built exactly as in the previous method, matching on HName or HNumber.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            // As above, Tag keeps any earlier value when nothing is picked.
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 币别
    /// <summary>
    /// 币别
    /// </summary>
    public static void SetTextByCurrency(TextBox txt, TextBox txt2, int x, int y)
    {
        // Fills two boxes: txt gets the name and Tag, txt2 gets the exchange rate.
        DAL.ClsIF_Currency_View oView = new DAL.ClsIF_Currency_View();
        // The typed text is matched against the name, the number and the exchange rate.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%'or HExchangeRate like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // The name comes from oModel while the exchange rate on the line after next is read
            // from omodel, so both members must hold the picked record for the two boxes to agree.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            // HExchangeRate is turned into text with ToString, so its format follows the current
            // culture, for example a comma decimal separator under some cultures.
            txt2.Text = oView.omodel.HExchangeRate.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            // txt2 is not cleared here, so it keeps whatever rate it showed before a failed
            // lookup.
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 供应商
    /// <summary>
    /// 供应商
    /// </summary>
    /// <param name="txt">控件</param>
    /// <param name="x">弹出框的X轴</param>
    /// <param name="y">弹出框的Y轴</param>
    public static void SetTextBySupplier(TextBox txt, int x, int y)
    {
        // Same pattern for ClsIF_Supplier_View; the x and y parameters are forwarded unchanged to
        // RefreshViewDownMenu.
        DAL.ClsIF_Supplier_View oView = new DAL.ClsIF_Supplier_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')" , x, y))
        {
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            // Tag is not reset, matching the other single-box methods.
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 工作站
    /// <summary>
    /// 工作站
    /// </summary>
    public static void SetTextByStation(TextBox txt, int x, int y)
    {
        // Uses ClsGy_WorkStation_View rather than a ClsIF_ class, but the call pattern is the
        // same.
        DAL.ClsGy_WorkStation_View oView = new DAL.ClsGy_WorkStation_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Unlike most single-box methods this one writes HNumber, not HName, into Text, while
            // the filter still matches either field.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region MES 模具
    /// <summary>
    /// MES 模具
    /// </summary>
    public static void SetTextByMould(TextBox txt, int x, int y)
    {
        // Mould lookup that searches three columns instead of two.
        DAL.ClsIF_Mould_View oView = new DAL.ClsIF_Mould_View();
        // HModel is added to the OR group, so text matching only a model value also finds the
        // record; for typed X1 the group is HName, HNumber or HModel like '%X1%'.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%'  or HModel like '%" + EscapeSql(txt.Text) + "%' )", x, y))
        {
            // Text shows HName even when the match was on HNumber or HModel.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 物料
    /// <summary>
    /// 物料
    /// </summary>
    public static void SetTextByMater(TextBox txt, TextBox txt2, TextBox txt3, int x, int y)
    {
        // Three-box variant: after the pick it reloads the record by its HItemID and fills number,
        // name and model from that reload.
        DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
        // The same typed text from txt is matched against HName, HNumber and HModel.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%'  or HModel like '%" + EscapeSql(txt.Text) + "%' )", x, y))
        {
            // GetInfoByID is asked for the full record of the picked HItemID. When it returns
            // false, none of the three boxes is touched, so they keep the text the user typed, in
            // the user's colour.
            if (oView.GetInfoByID(oView.oModel.HItemID) != false)
            {
                // From here on fields are read from omodel, the member GetInfoByID fills, not from
                // the oModel used to get the ID.
                txt.Text = oView.omodel.HNumber;
                // Tag is set only on txt; txt2 and txt3 receive display text only.
                txt.Tag = oView.omodel.HItemID.ToString();
                txt2.Text = oView.omodel.HName;
                txt3.Text = oView.omodel.HModel;
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
        }
        else
        {
            // A failed pick clears all three boxes, but txt.Tag keeps any earlier ID.
            txt.Text = "";
            txt2.Text = "";
            txt3.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    /// <summary>
    /// 物料
    /// </summary>
    public static void SetTextByMater(TextBox txtNumber, TextBox txtName, TextBox txtModel, TextBox txtUnit, int x, int y)
    {
        // Four-box variant that also resolves the unit of the picked record through a second view.
        DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
        // Created up front but used only after both the pick and the reload succeed.
        DAL.ClsIF_Unit_View ounit = new DAL.ClsIF_Unit_View();
        // Each column is matched against its own box: HName against txtName, HNumber against
        // txtNumber, HModel against txtModel. An empty box gives '%%', which matches every
        // non-null value in its column. So with txtNumber A1 and an empty name box, every row with
        // a non-null HName matches, not just numbers containing A1.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txtName.Text) + "%' or HNumber like '%" + EscapeSql(txtNumber.Text) + "%'  or HModel like '%" + EscapeSql(txtModel.Text) + "%' )", x, y))
        {
            // The picked HItemID is reloaded into omodel; the fields and HUnitID below come from
            // that reload.
            if (oView.GetInfoByID(oView.oModel.HItemID) != false)
            {
                // Number is the box that carries the key and the colour; name and model get text
                // only.
                txtNumber.Text = oView.omodel.HNumber;
                txtNumber.Tag = oView.omodel.HItemID.ToString();
                txtName.Text = oView.omodel.HName;
                txtModel.Text = oView.omodel.HModel;
                txtNumber.ForeColor = System.Drawing.Color.Blue;
                txtNumber.SelectAll();
                // The unit is looked up by the reloaded record's HUnitID; a false result clears
                // the unit box and sets its Tag to "0" rather than leaving an old unit.
                if (ounit.GetInfoByID(oView.omodel.HUnitID) != false)
                {
                    // Unit text and Tag both come from the second view's omodel, so they always
                    // describe the same unit record.
                    txtUnit.Text = ounit.omodel.HName;
                    txtUnit.Tag = ounit.omodel.HItemID.ToString();
                }
                else { txtUnit.Text = ""; txtUnit.Tag = "0"; }
            }
            else
            {
                // Reload failed: all four boxes are cleared and both Tags set to "0", but
                // ForeColor is left unchanged, unlike the outer failure branch.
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
            // Unlike the single-box methods, both Tags are reset to "0" here, so a failed lookup
            // never leaves a stale ID in this group.
            txtNumber.Text = "";
            txtNumber.Tag = "0";
            txtName.Text = "";
            txtModel.Text = "";
            txtUnit.Text = "";
            txtUnit.Tag = "0";
            // Black is restored only on txtNumber, since only that box is ever coloured blue.
            txtNumber.ForeColor = System.Drawing.Color.Black;
        }
    }
   #endregion

 #region 物料
    /// <summary>
    /// 物料
    /// </summary>
    public static void SetTextByMater(TextBox txt, int x, int y)
    {
        // One-box material lookup that shows the name; SetTextByMaterNum below is the same search
        // but shows the number.
        DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
        // Matches HName, HNumber or HModel against the one box's text, as in the three-box
        // variant.
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%'  or HModel like '%" + EscapeSql(txt.Text) + "%' )", x, y))
        {
            // Reads straight from oModel with no GetInfoByID reload, unlike the multi-box
            // overloads.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
   #endregion

 #region 物料
    /// <summary>
    /// 物料
    /// </summary>
    public static void SetTextByMaterNum(TextBox txt, int x, int y)
    {
        // Identical search to SetTextByMater(TextBox, int, int); only the field written to Text
        // differs.
        DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%'  or HModel like '%" + EscapeSql(txt.Text) + "%' )", x, y))
        {
            // HNumber rather than HName goes into Text; Tag still gets the HItemID.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 计量单位
    /// <summary>
    /// 计量单位
    /// </summary>
    public static void SetTextByUnit(TextBox txt, int x, int y)
    {
        // Unit lookup over ClsIF_Unit_View, matching HName or HNumber.
        DAL.ClsIF_Unit_View oView = new DAL.ClsIF_Unit_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text; SetTextByUnitNum below writes HNumber instead from the same search.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            // Tag keeps its previous value.
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 计量单位代码
    /// <summary>
    /// 计量单位代码
    /// </summary>
    public static void SetTextByUnitNum(TextBox txt, int x, int y)
    {
        // Same filter as SetTextByUnit, so the same record set is offered; only the displayed
        // field changes.
        DAL.ClsIF_Unit_View oView = new DAL.ClsIF_Unit_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 仓库
    /// <summary>
    /// 仓库
    /// </summary>
    public static void SetTextByWarehouse(TextBox txt, int x, int y)
    {
        // ClsIF_Warehouse_View lookup showing the name.
        DAL.ClsIF_Warehouse_View oView = new DAL.ClsIF_Warehouse_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 仓库代码
    /// <summary>
    /// 仓库代码
    /// </summary>
    public static void SetTextByWarehouseNum(TextBox txt, int x, int y)
    {
        // Code-showing counterpart of SetTextByWarehouse over the same view.
        DAL.ClsIF_Warehouse_View oView = new DAL.ClsIF_Warehouse_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 库位
    /// <summary>
    /// 库位
    /// </summary>
    public static void SetTextByStockPlace(TextBox txt, int x, int y)
    {
        // ClsIF_StockPlace_View lookup showing the name.
        DAL.ClsIF_StockPlace_View oView = new DAL.ClsIF_StockPlace_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 库位代码
    /// <summary>
    /// 库位代码
    /// </summary>
    public static void SetTextByStockPlaceNum(TextBox txt, int x, int y)
    {
        // Code-showing counterpart of SetTextByStockPlace.
        DAL.ClsIF_StockPlace_View oView = new DAL.ClsIF_StockPlace_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 库位组
    /// <summary>
    /// 库位组
    /// </summary>
    public static void SetTextByStockPlaceGroup(TextBox txt, int x, int y)
    {
        // ClsIF_StockPlaceGroup_View lookup showing the name.
        DAL.ClsIF_StockPlaceGroup_View oView = new DAL.ClsIF_StockPlaceGroup_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 库位组代码
    /// <summary>
    /// 库位组代码
    /// </summary>
    public static void SetTextByStockPlaceGroupNum(TextBox txt, int x, int y)
    {
        // Code-showing counterpart over the same view.
        DAL.ClsIF_StockPlaceGroup_View oView = new DAL.ClsIF_StockPlaceGroup_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 职员
    /// <summary>
    /// ClsIF_Employee_View lookup: name into Text, HItemID into Tag, same failure handling as the
    /// others.
    /// </summary>
    public static void SetTextByEmployee(TextBox txt, int x, int y)
    {
        DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')" , x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 职员代码
    /// <summary>
    /// Employee lookup that writes HNumber into Text; the search is the same as SetTextByEmployee.
    /// </summary>
    public static void SetTextByEmployeeNum(TextBox txt, int x, int y)
    {
        DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 部门
    /// <summary>
    /// 部门
    /// </summary>
    public static void SetTextByDept(TextBox txt, int x, int y)
    {
        // ClsIF_Department_View lookup showing the name.
        DAL.ClsIF_Department_View oView = new DAL.ClsIF_Department_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

 #region 部门，代码
    /// <summary>
    /// 部门，代码
    /// </summary>
    public static void SetTextByDeptNum(TextBox txt, int x, int y)
    {
        // Code-showing counterpart of SetTextByDept.
        DAL.ClsIF_Department_View oView = new DAL.ClsIF_Department_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion
    
 #region 客户
    /// <summary>
    /// ClsIF_Customer_View lookup showing the name.
    /// </summary>
    public static void SetTextByCustomer(TextBox txt, int x, int y)
    {
        DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 客户代码
    /// <summary>
    /// Code-showing counterpart of SetTextByCustomer.
    /// </summary>
    public static void SetTextByCustomerNum(TextBox txt, int x, int y)
    {
        DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 班组
    /// <summary>
    /// 班组
    /// </summary>
    public static void SetTextByGroup(TextBox txt, int x, int y)
    {
        // ClsIF_Group_View lookup showing the name.
        DAL.ClsIF_Group_View oView = new DAL.ClsIF_Group_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 班组代码
    /// <summary>
    /// 班组代码
    /// </summary>
    public static void SetTextByGroupNum(TextBox txt, int x, int y)
    {
        // Code-showing counterpart over the same view.
        DAL.ClsIF_Group_View oView = new DAL.ClsIF_Group_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 工序
    /// <summary>
    /// 工序
    /// </summary>
    public static void SetTextByProcess(TextBox txt, int x, int y)
    {
        // ClsIF_Process_View lookup showing the name.
        DAL.ClsIF_Process_View oView = new DAL.ClsIF_Process_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')", x, y))
        {
            // Name into Text, HItemID into Tag.
            txt.Text = oView.oModel.HName;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion

    #region 工序代码
    /// <summary>
    /// 工序代码
    /// </summary>
    public static void SetTextByProcessNum(TextBox txt, int x, int y)
    {
        // Code-showing counterpart of SetTextByProcess.
        DAL.ClsIF_Process_View oView = new DAL.ClsIF_Process_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(txt.Text) + "%' or HNumber like '%" + EscapeSql(txt.Text) + "%')" , x, y))
        {
            // Writes HNumber into Text.
            txt.Text = oView.oModel.HNumber;
            txt.Tag = oView.oModel.HItemID.ToString();
            txt.ForeColor = System.Drawing.Color.Blue;
            txt.SelectAll();
        }
        else
        {
            txt.Text = "";
            txt.ForeColor = System.Drawing.Color.Black;
        }
    }
    #endregion
 #region 属性
    /// <summary>
    /// Grid variant: sWhere is the search text itself, not a WHERE clause; it is escaped and
    /// wrapped in LIKE patterns. Row i and column HPropertyIDCol must exist, or the indexers throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static void SetGridByProperty(DataGridView grdMain, string sWhere, int i, int HPropertyIDCol, int x, int y)
    {
        DAL.ClsIF_Property_View oView = new DAL.ClsIF_Property_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // On success the cell gets the HItemID as a string; on failure it gets the integer 0.
            // Code reading the cell should convert it through ToString rather than cast it to one
            // type.
            grdMain.Rows[i].Cells[HPropertyIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            // Any earlier value in the cell is overwritten with 0 when nothing is picked, unlike
            // the text-box methods, which leave Tag alone.
            grdMain.Rows[i].Cells[HPropertyIDCol].Value = 0;
        }
    }
    #endregion

 #region 来源类型
    /// <summary>
    /// Same grid pattern over ClsIF_Source_View; only the ID column of row i is written.
    /// </summary>
    public static void SetGridBySource(DataGridView grdMain, string sWhere, int i, int HSourceIDCol, int x, int y)
    {
        DAL.ClsIF_Source_View oView = new DAL.ClsIF_Source_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 otherwise, as in SetGridByProperty.
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HSourceIDCol].Value = 0;
        }
    }
    #endregion

    /// <summary>
    /// MES 模具
    /// </summary>
    public static void SetGridByMould(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int x, int y)
    {
        // Grid mould lookup matches only HName and HNumber, unlike SetTextByMould, which also
        // searches HModel.
        DAL.ClsIF_Mould_View oView = new DAL.ClsIF_Mould_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // Writes the mould's HItemID into the column passed as HMaterIDCol.
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HMaterIDCol].Value = 0;
        }
    }
    #region 物料
    /// <summary>
    /// Grid material lookup; like the mould grid method it leaves HModel out of the search.
    /// </summary>
    public static void SetGridByMater(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int x, int y)
    {
        DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // Only the ID is written; name, number and model cells of the row are not filled here.
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HMaterIDCol].Value = 0;
        }
    }
    #endregion

    #region 工作站
    /// <summary>
    /// Workstation grid lookup. The ID goes into column HWorkStationIDCol of row i.
    /// </summary>
    public static void SetGridByStation(DataGridView grdMain, string sWhere, int i, int HWorkStationIDCol, int x, int y)
    {
        // Same ClsGy_WorkStation_View used by SetTextByStation, with the HName/HNumber filter.
        DAL.ClsGy_WorkStation_View oView = new DAL.ClsGy_WorkStation_View ();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HWorkStationIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HWorkStationIDCol].Value = 0;
        }
    }
    #endregion

    #region 中心
    /// <summary>
    /// Work-centre grid lookup. The ID goes into column HCenterIDCol of row i.
    /// </summary>
    public static void SetGridByCenter(DataGridView grdMain, string sWhere, int i, int HCenterIDCol, int x, int y)
    {
        // ClsIF_WorkCenter_View has no text-box counterpart in this class; only this grid method
        // uses it.
        DAL.ClsIF_WorkCenter_View oView = new DAL.ClsIF_WorkCenter_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HCenterIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HCenterIDCol].Value = 0;
        }
    }
    #endregion

    #region 计量单位
    /// <summary>
    /// Unit grid lookup; the same filter as SetTextByUnit, built from sWhere instead of a box.
    /// </summary>
    public static void SetGridByUnit(DataGridView grdMain, string sWhere, int i, int HUnitIDCol, int x, int y)
    {
        DAL.ClsIF_Unit_View oView = new DAL.ClsIF_Unit_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HUnitIDCol].Value = 0;
        }
    }
    #endregion 计量单位

    #region 仓库
    /// <summary>
    /// 仓库
    /// </summary>
    public static void SetGridByWareHouse(DataGridView grdMain, string sWhere, int i, int HWhIDCol, int x, int y)
    {
        // Warehouse grid lookup writing into column HWhIDCol of row i.
        DAL.ClsIF_Warehouse_View oView = new DAL.ClsIF_Warehouse_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HWhIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HWhIDCol].Value = 0;
        }
    }
    #endregion 仓库

    #region 库位
    /// <summary>
    /// Stock place grid lookup writing into column HStockPlaceIDCol.
    /// </summary>
    public static void SetGridByStockPlace(DataGridView grdMain, string sWhere, int i, int HStockPlaceIDCol, int x, int y)
    {
        DAL.ClsIF_StockPlace_View oView = new DAL.ClsIF_StockPlace_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = 0;
        }
    }
    #endregion

    #region 库位组
    /// <summary>
    /// Stock place group grid lookup writing into column HStockPlaceGroupIDCol.
    /// </summary>
    public static void SetGridByStockPlaceGroup(DataGridView grdMain, string sWhere, int i, int HStockPlaceGroupIDCol, int x, int y)
    {
        DAL.ClsIF_StockPlaceGroup_View oView = new DAL.ClsIF_StockPlaceGroup_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = 0;
        }
    }
    #endregion

    #region 职员
    /// <summary>
    /// Employee grid lookup writing into column HEmpIDCol.
    /// </summary>
    public static void SetGridByEmp(DataGridView grdMain, string sWhere, int i, int HEmpIDCol, int x, int y)
    {
        DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HEmpIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HEmpIDCol].Value = 0;
        }
    }
    #endregion

    #region 部门
    /// <summary>
    /// Department grid lookup writing into column HDeptIDCol.
    /// </summary>
    public static void SetGridByDept(DataGridView grdMain, string sWhere, int i, int HDeptIDCol, int x, int y)
    {
        DAL.ClsIF_Department_View oView = new DAL.ClsIF_Department_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HDeptIDCol].Value = 0;
        }
    }
    #endregion

    #region 客户
    /// <summary>
    /// Customer grid lookup writing into column HCustomerIDCol.
    /// </summary>
    public static void SetGridByCustomer(DataGridView grdMain, string sWhere, int i, int HCustomerIDCol, int x, int y)
    {
        DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HCustomerIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HCustomerIDCol].Value = 0;
        }
    }
    #endregion

    #region 班组
    /// <summary>
    /// Group grid lookup writing into column HGroupIDCol.
    /// </summary>
    public static void SetGridByGroup(DataGridView grdMain, string sWhere, int i, int HGroupIDCol, int x, int y)
    {
        DAL.ClsIF_Group_View oView = new DAL.ClsIF_Group_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HGroupIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HGroupIDCol].Value = 0;
        }
    }
    #endregion

    #region 工序
    /// <summary>
    /// Process grid lookup writing into column HProcIDCol; same filter and failure value as the
    /// other grid methods.
    /// </summary>
    public static void SetGridByProc(DataGridView grdMain, string sWhere, int i, int HProcIDCol, int x, int y)
    {
        DAL.ClsIF_Process_View oView = new DAL.ClsIF_Process_View();
        if (oView.RefreshViewDownMenu(" and ( HName like '%" + EscapeSql(sWhere) + "%' or HNumber like '%" + EscapeSql(sWhere) + "%' )", x, y))
        {
            // String ID on success, integer 0 on failure.
            grdMain.Rows[i].Cells[HProcIDCol].Value = oView.oModel.HItemID.ToString();
        }
        else
        {
            grdMain.Rows[i].Cells[HProcIDCol].Value = 0;
        }
    }
    #endregion
}
}
