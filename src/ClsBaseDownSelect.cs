/*
 * Fills WinForms text boxes and grid cells from a drop-down lookup over one kind of base record.
 * Each method builds a LIKE filter from the user's typed text and hands it, with the x and y
 * values, to a matching *_View object's RefreshViewDownMenu. When that call returns true, the
 * method reads the chosen record from the view's oModel and writes it back to the control.
 * Text-box methods put the name or number in Text, the ID in Tag, and colour the text; grid
 * methods write only the ID into one cell of one row. All typed text passes through the private
 * SqlText helper before it is joined into a filter.
 */
using System;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using Pub_Control;
using Model;
using DAL;

namespace BLL
{
    /// <summary>
    /// Static helpers only; there is no shared state. Every call creates its own view object, so
    /// each call is independent and calls can come in any order. Most methods come in pairs: the
    /// plain form shows the record's HName and the "Num" form shows its HNumber. Both forms use the
    /// same filter and store the same HItemID in Tag.
    /// </summary>
    public class ClsBaseDownSelect
    {
        #region 给控件赋值方法(选择单据行后新增行)

        #region 按部门编码查找
        /// <summary>
        /// Department lookup that shows the code (HNumber), not the name. It uses the same filter
        /// as SetTextByDepartment and SetTextByDeptNum; only the field written to Text differs.
        /// </summary>
        public static void SetTextByDepartmentNum(TextBox txt, int x, int y)
        {
            // A new view object is created for each call, so nothing chosen in an earlier lookup
            // carries over into this one.
            ClsGy_Department_View bll = new ClsGy_Department_View();
            // The typed text is matched as a substring of either the name or the number. For
            // example, text "A'1" becomes " and ( HName like '%A''1%' or HNumber like '%A''1%')".
            // Empty text gives like '%%', which matches every non-null value. The fragment starts
            // with " and ", so it has to follow an existing condition and cannot stand on its own
            // as a WHERE clause.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Success branch: the code reads oModel only after RefreshViewDownMenu has
                // returned true, and treats it as the record that was picked.
                txt.Text = bll.oModel.HNumber;
                // Tag keeps the record ID as a string, so callers that need the numeric key must
                // parse Tag rather than Text.
                txt.Tag = bll.oModel.HItemID.ToString();
                // A blue foreground marks the box as holding a value that was resolved from the
                // lookup, not free typing.
                txt.ForeColor = System.Drawing.Color.Blue;
                // Selecting all the text means the next keystroke replaces the whole resolved
                // value.
                txt.SelectAll();
            }
            else
            {
                // No match or no choice: Text is cleared and the colour goes back to black. Tag is
                // not touched on this branch, so it keeps whatever it held before the call.
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region 按岗位查找
        /// <summary>
        /// 按岗位查找
        /// </summary>
        public static void SetTextByPost(TextBox txt, int x, int y)
        {
            // Post lookup. It shows HName in the box and stores HItemID in Tag, using the same
            // name-or-number substring filter.
            ClsGy_Post_View bll = new ClsGy_Post_View();
            // Same two-column LIKE fragment as the other lookups, built from the box's current
            // text after quote doubling.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The name replaces whatever partial text the user typed, so the box shows the
                // canonical value.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                // Miss path: text is cleared and the colour reset, the same as every other
                // text-box lookup in this group.
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region 按工资类别查找
        /// <summary>
        /// 按工资类别查找
        /// </summary>
        public static void SetTextByWorkPayType(TextBox txt, int x, int y)
        {
            // Wage-category lookup. The flow matches the post lookup; only the view class differs.
            ClsGy_WorkPayType_View bll = new ClsGy_WorkPayType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // HName goes to Text and HItemID to Tag, the same split used by every name-form
                // method.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按部门查找
        /// <summary>
        /// 按部门查找
        /// </summary>
        public static void SetTextByDepartment(TextBox txt, int x, int y)
        {
            // Department lookup that shows the name. SetTextByDept below has the same body.
            ClsGy_Department_View bll = new ClsGy_Department_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Display the department name. The ID in Tag is what identifies the record
                // afterwards.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按来源查找
        /// <summary>
        /// 按来源查找
        /// </summary>
        public static void SetTextBySource(TextBox txt, int x, int y)
        {
            // Source lookup, name form. SetTextBySourceNum uses the identical filter and differs
            // only in showing HNumber.
            ClsGy_Source_View bll = new ClsGy_Source_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The name is written to Text here, where the Num variant would write the number.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按来源查找
        /// </summary>
        public static void SetTextBySourceNum(TextBox txt, int x, int y)
        {
            // Source lookup, number form. The box ends up showing HNumber.
            ClsGy_Source_View bll = new ClsGy_Source_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The number is written instead of the name, which suits boxes where users type
                // codes.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按线种类查找
        /// <summary>
        /// 按线种类查找
        /// </summary>
        public static void SetTextByConkType(TextBox txt, int x, int y)
        {
            // Line-type lookup, name form. It is paired with SetTextByConkTypeNum.
            ClsGy_ConkType_View bll = new ClsGy_ConkType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The display value is HName; the Tag value is the same as in the number form.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按线种类查找
        /// </summary>
        public static void SetTextByConkTypeNum(TextBox txt, int x, int y)
        {
            // Line-type lookup, number form.
            ClsGy_ConkType_View bll = new ClsGy_ConkType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // HNumber goes to the box; the rest of the success path matches the name form.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按模具类别查找
        /// <summary>
        /// 按模具类别查找
        /// </summary>
        public static void SetTextByMouldType(TextBox txt, int x, int y)
        {
            // Mould-type lookup. There is only a name form, with the standard name-or-number
            // filter.
            ClsGy_MouldType_View bll = new ClsGy_MouldType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the mould type name and records its ID in Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按BOM组查找
        /// <summary>
        /// 按BOM组查找
        /// </summary>
        public static void SetTextByICBomGroup(TextBox txt, int x, int y)
        {
            // BOM-group lookup. There is only a name form.
            ClsGy_ICBomGroup_View bll = new ClsGy_ICBomGroup_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The group name goes to Text; Tag receives the ID as a string.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按设备查找
        /// <summary>
        /// 按设备查找
        /// </summary>
        public static void SetTextByEquipMent(TextBox txt, int x, int y)
        {
            // Equipment lookup, name form. It is paired with SetTextByEquipMentNum.
            ClsGy_EquipMent_View bll = new ClsGy_EquipMent_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The equipment name is shown; its ID is kept in Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按设备查找
        /// </summary>
        public static void SetTextByEquipMentNum(TextBox txt, int x, int y)
        {
            // Equipment lookup, number form.
            ClsGy_EquipMent_View bll = new ClsGy_EquipMent_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The equipment code is shown instead of its name.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按属性查找
        /// <summary>
        /// Property lookup that shows HName and stores HItemID. Apart from the view class, the flow
        /// is the same as the other name-form methods.
        /// </summary>
        public static void SetTextByProperty(TextBox txt, int x, int y)
        {
            // The property view supplies the drop-down; the filter matches the name or number
            // columns.
            ClsGy_Property_View bll = new ClsGy_Property_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按物料查找
        /// <summary>
        /// Material lookup, name form. Its filter searches a third column, HModel, besides the name
        /// and number.
        /// </summary>
        public static void SetTextByMater(TextBox txt, int x, int y)
        {
            ClsGy_Material_View bll = new ClsGy_Material_View();
            // Text that matches only the model column still finds the record. For example, typing
            // "X2" matches a material whose HModel contains "X2" even when its name and number do
            // not.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                // The material name is displayed even when the match came through HModel.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }


        /// <summary>
        /// Material lookup, number form, with the same three-column filter.
        /// </summary>
        public static void SetTextByMaterNum(TextBox txt, int x, int y)
        {
            ClsGy_Material_View bll = new ClsGy_Material_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                // The material code is written into the box.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按单位查找
        /// <summary>
        /// Unit lookup, name form.
        /// </summary>
        public static void SetTextByUnit(TextBox txt, int x, int y)
        {
            ClsGy_Unit_View bll = new ClsGy_Unit_View();
            // The standard two-column filter: HModel is searched only by the material lookups.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Unit lookup, number form.
        /// </summary>
        public static void SetTextByUnitNum(TextBox txt, int x, int y)
        {
            ClsGy_Unit_View bll = new ClsGy_Unit_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The unit code goes to Text; Tag is set the same way as in the name form.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按仓库查找
        /// <summary>
        /// 按仓库查找
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt, int x, int y)
        {
            // Warehouse lookup, name form. SetTextByWarehouseNum is its number-form partner.
            ClsGy_Warehouse_View bll = new ClsGy_Warehouse_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The warehouse name is displayed and its ID is placed in Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }


        /// <summary>
        /// 按仓库查找
        /// </summary>
        public static void SetTextByVirtualWarehouse(TextBox txt, int x, int y)
        {
            // Lookup against the virtual-warehouse view, name form. It has no number-form partner.
            ClsGy_VirtualWarehouse_View bll = new ClsGy_VirtualWarehouse_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The name comes from the virtual-warehouse record, not from the regular warehouse
                // view.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按仓库查找
        /// </summary>
        public static void SetTextByWarehouseNum(TextBox txt, int x, int y)
        {
            // Warehouse lookup, number form, using the regular warehouse view.
            ClsGy_Warehouse_View bll = new ClsGy_Warehouse_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The warehouse code is written to the box.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按库位查找
        /// <summary>
        /// 按库位查找
        /// </summary>
        public static void SetTextByStockPlace(TextBox txt, int x, int y)
        {
            // Stock-place lookup, name form.
            ClsGy_StockPlace_View bll = new ClsGy_StockPlace_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The stock place name is shown; its ID goes into Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }


        /// <summary>
        /// 按库位查找
        /// </summary>
        public static void SetTextByStockPlaceNum(TextBox txt, int x, int y)
        {
            // Stock-place lookup, number form.
            ClsGy_StockPlace_View bll = new ClsGy_StockPlace_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The stock place code is shown.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按库位组查找
        /// <summary>
        /// 按库位组查找
        /// </summary>
        public static void SetTextByStockPlaceGroup(TextBox txt, int x, int y)
        {
            // Stock-place group lookup, name form.
            ClsGy_StockPlaceGroup_View bll = new ClsGy_StockPlaceGroup_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The group name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按库位组查找
        /// </summary>
        public static void SetTextByStockPlaceGroupNum(TextBox txt, int x, int y)
        {
            // Stock-place group lookup, number form.
            ClsGy_StockPlaceGroup_View bll = new ClsGy_StockPlaceGroup_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The group code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按维修类别查找
        /// <summary>
        /// 按维修类别查找
        /// </summary>
        public static void SetTextByRepair(TextBox txt, int x, int y)
        {
            // Repair-category lookup, name form.
            ClsGy_Repair_View bll = new ClsGy_Repair_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The repair category name is shown and its ID stored.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按维修类别查找
        /// </summary>
        public static void SetTextByRepairNum(TextBox txt, int x, int y)
        {
            // Repair-category lookup, number form.
            ClsGy_Repair_View bll = new ClsGy_Repair_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The repair category code is shown.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按职员查找
        /// <summary>
        /// 按职员查找
        /// </summary>
        public static void SetTextByEmployee(TextBox txt, int x, int y)
        {
            // Employee lookup, name form. Users may type part of the name or part of the employee
            // number.
            ClsGy_Employee_View bll = new ClsGy_Employee_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The employee name is shown; callers that need the employee key should read Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按职员查找
        /// </summary>
        public static void SetTextByEmployeeNum(TextBox txt, int x, int y)
        {
            // Employee lookup, number form.
            ClsGy_Employee_View bll = new ClsGy_Employee_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The employee number is written to the box.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按部门查找
        /// <summary>
        /// 按部门查找
        /// </summary>
        public static void SetTextByDept(TextBox txt, int x, int y)
        {
            // Department lookup, name form. Its body is the same as SetTextByDepartment.
            ClsGy_Department_View bll = new ClsGy_Department_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The department name is shown.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按部门查找
        /// </summary>
        public static void SetTextByDeptNum(TextBox txt, int x, int y)
        {
            // Department lookup, number form. Its body is the same as SetTextByDepartmentNum.
            ClsGy_Department_View bll = new ClsGy_Department_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The department code is shown.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按客户查找
        /// <summary>
        /// 按客户查找
        /// </summary>
        public static void SetTextByCustomer(TextBox txt, int x, int y)
        {
            // Customer lookup, name form.
            ClsGy_Customer_View bll = new ClsGy_Customer_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The customer name is displayed; its ID is kept in Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按客户查找
        /// </summary>
        public static void SetTextByCustomerNum(TextBox txt, int x, int y)
        {
            // Customer lookup, number form.
            ClsGy_Customer_View bll = new ClsGy_Customer_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The customer code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按供应商查找
        /// <summary>
        /// 按供应商查找
        /// </summary>
        public static void SetTextBySupplier(TextBox txt, int x, int y)
        {
            // Supplier lookup, name form.
            ClsGy_Supplier_View bll = new ClsGy_Supplier_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The supplier name is displayed; its ID is kept in Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按供应商查找
        /// </summary>
        public static void SetTextBySupplierNum(TextBox txt, int x, int y)
        {
            // Supplier lookup, number form.
            ClsGy_Supplier_View bll = new ClsGy_Supplier_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The supplier code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按工序查找
        /// <summary>
        /// Process lookup limited to one parent process. The HMainProcID value is appended to the
        /// filter, so only children of that ID are offered. Unlike the unscoped lookups, this
        /// method never changes ForeColor.
        /// </summary>
        public static void SetTextByProcess(TextBox txt, Int64 HMainProcID, int x, int y)
        {
            // Uses the same process view as the unscoped SetTextByProcess overload.
            ClsGy_Process_View bll = new ClsGy_Process_View();
            // With HMainProcID = 5 and text "cut", the fragment ends "... or HNumber like '%cut%')
            // and HMainProcID=5". The ID is a number, so it is appended without quotes.
            if (bll.RefreshViewDownMenu("    and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')  and HMainProcID=" + HMainProcID.ToString(), x, y))
            {
                // Only Text, Tag and the selection change on success; the colour stays as it was.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.SelectAll();
            }
            else
            {
                // On a miss only Text is cleared; Tag and ForeColor are left unchanged.
                txt.Text = "";
            }
        }

        /// <summary>
        /// 按班组查找
        /// </summary>
        public static void SetTextByGroup(TextBox txt, Int64 HCenterID, int x, int y)
        {
            // Group lookup limited to one HCenterID. It is an overload of the unscoped
            // SetTextByGroup and leaves the colour alone in both branches.
            ClsGy_Group_View bll = new ClsGy_Group_View();
            // The center ID is appended as a numeric equality after the name-or-number match. For
            // example, HCenterID 12 gives "... and HCenterID=12".
            if (bll.RefreshViewDownMenu("    and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')  and HCenterID=" + HCenterID.ToString(), x, y))
            {
                // The group name is shown; Tag receives the group's ID.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.SelectAll();
            }
            else
            {
                // A miss clears the text only.
                txt.Text = "";
            }
        }


        /// <summary>
        /// 按班组查找
        /// </summary>
        public static void SetTextByGroup(TextBox txt, int x, int y)
        {
            // Unscoped group lookup, name form. Unlike the HCenterID overload, it colours the
            // text.
            ClsGy_Group_View bll = new ClsGy_Group_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The group name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Group lookup, number form, with no center restriction.
        /// </summary>
        public static void SetTextByGroupNum(TextBox txt, int x, int y)
        {
            ClsGy_Group_View bll = new ClsGy_Group_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The group code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Unscoped process lookup, name form. This overload has no parent-process filter and does
        /// set the colour.
        /// </summary>
        public static void SetTextByProcess(TextBox txt, int x, int y)
        {
            ClsGy_Process_View bll = new ClsGy_Process_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The process name is shown.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Unscoped process lookup, number form.
        /// </summary>
        public static void SetTextByProcessNum(TextBox txt, int x, int y)
        {
            ClsGy_Process_View bll = new ClsGy_Process_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The process code is shown.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按工种类别查找
        /// <summary>
        /// 按工种类别查找
        /// </summary>
        public static void SetTextByWorkType(TextBox txt, int x, int y)
        {
            // Work-type lookup, name form.
            ClsGy_WorkType_View bll = new ClsGy_WorkType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The work type name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按工种类别查找
        /// </summary>
        public static void SetTextByWorkTypeNum(TextBox txt, int x, int y)
        {
            // Work-type lookup, number form.
            ClsGy_WorkType_View bll = new ClsGy_WorkType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The work type code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按加班补偿类别查找
        /// <summary>
        /// 按加班补偿类别查找
        /// </summary>
        public static void SetTextByDuSubsidyItem(TextBox txt, int x, int y)
        {
            // Overtime-compensation item lookup, name form.
            ClsGy_DuSubsidyItem_View bll = new ClsGy_DuSubsidyItem_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The item name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按加班补偿类别查找
        /// </summary>
        public static void SetTextByDuSubsidyItemNum(TextBox txt, int x, int y)
        {
            // Overtime-compensation item lookup, number form.
            ClsGy_DuSubsidyItem_View bll = new ClsGy_DuSubsidyItem_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The item code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按考勤类别查找
        /// <summary>
        /// 按考勤类别查找
        /// </summary>
        public static void SetTextByLeave(TextBox txt, int x, int y)
        {
            // Attendance-category lookup, name form.
            ClsGy_Leave_View bll = new ClsGy_Leave_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The attendance category name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 按考勤类别查找
        /// </summary>
        public static void SetTextByLeaveNum(TextBox txt, int x, int y)
        {
            // Attendance-category lookup, number form.
            ClsGy_Leave_View bll = new ClsGy_Leave_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The attendance category code is displayed.
                txt.Text = bll.oModel.HNumber;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按币别查找
        /// <summary>
        /// 按币别查找
        /// </summary>
        public static void SetTextByCurrency(TextBox txt, TextBox txt2, int x, int y)
        {
            // Currency lookup that fills two boxes: txt gets the currency name and ID, and txt2
            // gets the exchange rate.
            ClsGy_Currency_View bll = new ClsGy_Currency_View();
            // This filter also matches the typed text against HExchangeRate, so typing part of a
            // rate such as "6.8" can find a currency.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'or HExchangeRate like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // txt receives the currency name and its ID, as in the other name-form lookups.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
                // The rate is written to the second box as text. txt2's colour and selection are
                // not changed.
                txt2.Text = bll.omodel.HExchangeRate.ToString();
                txt.ForeColor = System.Drawing.Color.Blue;
                txt.SelectAll();
            }
            else
            {
                // On a miss only txt is cleared; txt2 keeps its previous rate.
                txt.Text = "";
                txt.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region 按结算方式查找
        /// <summary>
        /// 按结算方式查找
        /// </summary>
        public static void SetTextBySettleStyle(TextBox txt, int x, int y)
        {
            // Settlement-style lookup. There is only a name form.
            ClsGy_SettleStyle_View bll = new ClsGy_SettleStyle_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The settlement style name is displayed and its ID stored.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按采购方式查找
        /// <summary>
        /// 按采购方式查找
        /// </summary>
        public static void SetTextByPoStockStyle(TextBox txt, int x, int y)
        {
            // Purchase-style lookup. There is only a name form.
            ClsGy_PoStockStyle_View bll = new ClsGy_PoStockStyle_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The purchase style name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按销售方式查找
        /// <summary>
        /// 按销售方式查找
        /// </summary>
        public static void SetTextBySellStyle(TextBox txt, int x, int y)
        {
            // Sales-style lookup. There is only a name form.
            ClsGy_SellStyle_View bll = new ClsGy_SellStyle_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The sales style name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按银行查找
        /// <summary>
        /// 按银行查找
        /// </summary>
        public static void SetTextByBank(TextBox txt, int x, int y)
        {
            // Bank lookup. There is only a name form.
            ClsGy_Bank_View bll = new ClsGy_Bank_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The bank name is displayed; its ID is in Tag.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按运输公司查找
        /// <summary>
        /// 按运输公司查找
        /// </summary>
        public static void SetTextByConveyComp(TextBox txt, int x, int y)
        {
            // Carrier-company lookup. There is only a name form.
            ClsGy_ConveyComp_View bll = new ClsGy_ConveyComp_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The carrier name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按运输方式查找
        /// <summary>
        /// 按运输方式查找
        /// </summary>
        public static void SetTextByConveyType(TextBox txt, int x, int y)
        {
            // Transport-type lookup. There is only a name form.
            ClsGy_ConveyType_View bll = new ClsGy_ConveyType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The transport type name is displayed.
                txt.Text = bll.oModel.HName;
                txt.Tag = bll.oModel.HItemID.ToString();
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

        #region 按工单号查找
        public static void SetTextByICMOBillNo(TextBox txt, int x, int y)
        {

        }
        #endregion

        #endregion

        #region 给表格控件赋值方法

        #region 按班次表查找
        /// <summary>
        /// Grid form of the lookup. Despite its name, sWhere is treated as plain search text: it is
        /// quote-escaped and wrapped in LIKE patterns. The result goes into column HSchClassIDCol
        /// of row i. grdMain.Rows[i] throws ArgumentOutOfRangeException when i is not a valid row
        /// index.
        /// </summary>
        public static void SetGridByShifts(DataGridView grdMain, string sWhere, int i, int HSchClassIDCol, int x, int y)
        {
            // Shift view; like the text-box methods, each call gets a fresh instance.
            ClsGy_Shifts_View bll = new ClsGy_Shifts_View();
            // With sWhere "day", the fragment is " and ( HName like '%day%' or HNumber like
            // '%day%' )".
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // On success the cell holds the ID as a string, not as a number.
                grdMain.Rows[i].Cells[HSchClassIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                // On a miss the cell gets the integer 0, so a cell can hold either type depending
                // on the outcome.
                grdMain.Rows[i].Cells[HSchClassIDCol].Value = 0;
            }
        }
        #endregion

        #region 按班别方案查找
        /// <summary>
        /// Grid lookup for class-time plans. The ID goes into column HCTPrjIDCol of row i.
        /// </summary>
        public static void SetGridByClassTimePrj(DataGridView grdMain, string sWhere, int i, int HCTPrjIDCol, int x, int y)
        {
            ClsGy_ClassTimePrj_View bll = new ClsGy_ClassTimePrj_View();
            // The same name-or-number filter as the other grid lookups, built from sWhere.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Writes the plan ID as text. Only the ID cell is touched; name or number columns
                // are not filled here.
                grdMain.Rows[i].Cells[HCTPrjIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                // 0 marks "nothing chosen" in the ID column.
                grdMain.Rows[i].Cells[HCTPrjIDCol].Value = 0;
            }
        }
        #endregion

        #region 按岗位查找
        /// <summary>
        /// 按岗位查找
        /// </summary>
        public static void SetGridByPost(DataGridView grdMain, string sWhere, int i, int HPostIDCol, int x, int y)
        {
            // Grid lookup for posts into column HPostIDCol.
            ClsGy_Post_View bll = new ClsGy_Post_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The post ID is stored as a string.
                grdMain.Rows[i].Cells[HPostIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                // A miss stores integer 0.
                grdMain.Rows[i].Cells[HPostIDCol].Value = 0;
            }
        }
        #endregion

        #region 按来源查找
        /// <summary>
        /// Grid lookup for sources into column HSourceIDCol.
        /// </summary>
        public static void SetGridBySource(DataGridView grdMain, string sWhere, int i, int HSourceIDCol, int x, int y)
        {
            ClsGy_Source_View bll = new ClsGy_Source_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Only the ID cell changes; the row's other cells are left to the caller.
                grdMain.Rows[i].Cells[HSourceIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HSourceIDCol].Value = 0;
            }
        }
        #endregion

        #region 按不良项查找
        /// <summary>
        /// Grid lookup for defect reasons into column HBadReasonIDCol.
        /// </summary>
        public static void SetGridByBadReason(DataGridView grdMain, string sWhere, int i, int HBadReasonIDCol, int x, int y)
        {
            ClsGy_BadReason_View bll = new ClsGy_BadReason_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The defect reason ID is written as a string.
                grdMain.Rows[i].Cells[HBadReasonIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HBadReasonIDCol].Value = 0;
            }
        }
        #endregion

        #region 按属性查找
        /// <summary>
        /// Grid lookup for properties into column HPropertyIDCol.
        /// </summary>
        public static void SetGridByProperty(DataGridView grdMain, string sWhere, int i, int HPropertyIDCol, int x, int y)
        {
            ClsGy_Property_View bll = new ClsGy_Property_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The property ID is written as a string.
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = 0;
            }
        }
        #endregion

        #region 按返修规则查找
        /// <summary>
        /// Grid lookup for repair rules, using the repair view, into column HRepairIDCol.
        /// </summary>
        public static void SetGridByRepair(DataGridView grdMain, string sWhere, int i, int HRepairIDCol, int x, int y)
        {
            ClsGy_Repair_View bll = new ClsGy_Repair_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The repair ID is written as a string.
                grdMain.Rows[i].Cells[HRepairIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairIDCol].Value = 0;
            }
        }
        #endregion

        #region 按包装箱查找
        /// <summary>
        /// Grid lookup against the ConkReason view, storing the ID in column HConkReasonIDCol.
        /// </summary>
        public static void SetGridByConkReason(DataGridView grdMain, string sWhere, int i, int HConkReasonIDCol, int x, int y)
        {
            ClsGy_ConkReason_View bll = new ClsGy_ConkReason_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The ID is written as a string; a miss writes 0.
                grdMain.Rows[i].Cells[HConkReasonIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HConkReasonIDCol].Value = 0;
            }
        }
        #endregion

        #region 按生产线查找
        /// <summary>
        /// Grid lookup for work centers into column HWorkCenterIDCol.
        /// </summary>
        public static void SetGridByWorkCenter(DataGridView grdMain, string sWhere, int i, int HWorkCenterIDCol, int x, int y)
        {
            ClsGy_WorkCenter_View bll = new ClsGy_WorkCenter_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The work center ID is written as a string.
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = 0;
            }
        }
        #endregion

        #region 按维修类别查找
        /// <summary>
        /// 按维修类别查找
        /// </summary>
        public static void SetGridByRepairCheck(DataGridView grdMain, string sWhere, int i, int HRepairCheckIDCol, int x, int y)
        {
            // Grid lookup against the repair-check view into column HRepairCheckIDCol. This is a
            // different view from the one used by SetGridByRepair.
            ClsGy_RepairCheck_View bll = new ClsGy_RepairCheck_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The repair-check ID is written as a string.
                grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = 0;
            }
        }
        #endregion

        #region 按设备查找
        /// <summary>
        /// Grid lookup for equipment into column HEquipIDCol.
        /// </summary>
        public static void SetGridByEquipMent(DataGridView grdMain, string sWhere, int i, int HEquipIDCol, int x, int y)
        {
            ClsGy_EquipMent_View bll = new ClsGy_EquipMent_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The equipment ID is written as a string.
                grdMain.Rows[i].Cells[HEquipIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HEquipIDCol].Value = 0;
            }
        }
        #endregion

        #region 按物料查找
        /// <summary>
        /// Grid lookup for materials. Unlike the text-box material lookups, this filter does not
        /// search HModel.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int x, int y)
        {
            ClsGy_Material_View bll = new ClsGy_Material_View();
            // Only name and number are matched here, so text that appears only in a material's
            // model finds nothing in the grid.
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The material ID is written as a string.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = 0;
            }
        }
        #endregion

        #region 按单位查找
        /// <summary>
        /// Grid lookup for units into column HUnitIDCol.
        /// </summary>
        public static void SetGridByUnit(DataGridView grdMain, string sWhere, int i, int HUnitIDCol, int x, int y)
        {
            ClsGy_Unit_View bll = new ClsGy_Unit_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The unit ID is written as a string.
                grdMain.Rows[i].Cells[HUnitIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = 0;
            }
        }
        #endregion

        #region 按仓库查找
        /// <summary>
        /// Grid lookup against the regular warehouse view into column HWhIDCol.
        /// </summary>
        public static void SetGridByWareHouse(DataGridView grdMain, string sWhere, int i, int HWhIDCol, int x, int y)
        {
            ClsGy_Warehouse_View bll = new ClsGy_Warehouse_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The warehouse ID is written as a string.
                grdMain.Rows[i].Cells[HWhIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = 0;
            }
        }
        #endregion

        #region 按虚拟仓查找
        /// <summary>
        /// Grid lookup against the virtual-warehouse view. It shares the HWhIDCol parameter name
        /// with SetGridByWareHouse, so callers choose the view by choosing the method.
        /// </summary>
        public static void SetGridByVirtualWareHouse(DataGridView grdMain, string sWhere, int i, int HWhIDCol, int x, int y)
        {
            ClsGy_VirtualWarehouse_View bll = new ClsGy_VirtualWarehouse_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The virtual warehouse ID is written as a string.
                grdMain.Rows[i].Cells[HWhIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = 0;
            }
        }
        #endregion

        #region 按库位查找
        /// <summary>
        /// Grid lookup for stock places into column HStockPlaceIDCol.
        /// </summary>
        public static void SetGridByStockPlace(DataGridView grdMain, string sWhere, int i, int HStockPlaceIDCol, int x, int y)
        {
            ClsGy_StockPlace_View bll = new ClsGy_StockPlace_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The stock place ID is written as a string.
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = 0;
            }
        }
        #endregion

        #region 按库位组查找
        /// <summary>
        /// Grid lookup for stock-place groups into column HStockPlaceGroupIDCol.
        /// </summary>
        public static void SetGridByStockPlaceGroup(DataGridView grdMain, string sWhere, int i, int HStockPlaceGroupIDCol, int x, int y)
        {
            ClsGy_StockPlaceGroup_View bll = new ClsGy_StockPlaceGroup_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The group ID is written as a string.
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = 0;
            }
        }
        #endregion

        #region 按职员查找
        /// <summary>
        /// 按职员查找
        /// </summary>
        public static void SetGridByEmp(DataGridView grdMain, string sWhere, int i, int HEmpIDCol, int x, int y)
        {
            // Grid lookup for employees into column HEmpIDCol.
            ClsGy_Employee_View bll = new ClsGy_Employee_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The employee ID is written as a string; a miss gives 0.
                grdMain.Rows[i].Cells[HEmpIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = 0;
            }
        }
        #endregion

        #region 按部门查找
        /// <summary>
        /// 按部门查找
        /// </summary>
        public static void SetGridByDept(DataGridView grdMain, string sWhere, int i, int HDeptIDCol, int x, int y)
        {
            // Grid lookup for departments into column HDeptIDCol.
            ClsGy_Department_View bll = new ClsGy_Department_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The department ID is written as a string.
                grdMain.Rows[i].Cells[HDeptIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = 0;
            }
        }
        #endregion

        #region 按客户查找
        /// <summary>
        /// 按客户查找
        /// </summary>
        public static void SetGridByCustomer(DataGridView grdMain, string sWhere, int i, int HCustomerIDCol, int x, int y)
        {
            // Grid lookup for customers into column HCustomerIDCol.
            ClsGy_Customer_View bll = new ClsGy_Customer_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The customer ID is written as a string.
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = 0;
            }
        }
        #endregion

        #region 按供应商查找
        /// <summary>
        /// 按供应商查找
        /// </summary>
        public static void SetGridBySupplier(DataGridView grdMain, string sWhere, int i, int HSupplierIDCol, int x, int y)
        {
            // Grid lookup for suppliers into column HSupplierIDCol.
            ClsGy_Supplier_View bll = new ClsGy_Supplier_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The supplier ID is written as a string.
                grdMain.Rows[i].Cells[HSupplierIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HSupplierIDCol].Value = 0;
            }
        }
        #endregion

        #region 按班组查找
        /// <summary>
        /// 按班组查找
        /// </summary>
        public static void SetGridByGroup(DataGridView grdMain, string sWhere, int i, int HGroupIDCol, int x, int y)
        {
            // Grid lookup for groups, with no center restriction, into column HGroupIDCol.
            ClsGy_Group_View bll = new ClsGy_Group_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The group ID is written as a string.
                grdMain.Rows[i].Cells[HGroupIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = 0;
            }
        }
        #endregion

        #region 按工序查找
        /// <summary>
        /// 按工序查找
        /// </summary>
        public static void SetGridByProc(DataGridView grdMain, string sWhere, int i, int HProcIDCol, int x, int y)
        {
            // Grid lookup for processes, with no parent-process restriction, into column
            // HProcIDCol.
            ClsGy_Process_View bll = new ClsGy_Process_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The process ID is written as a string.
                grdMain.Rows[i].Cells[HProcIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = 0;
            }
        }
        #endregion

        #region 按工种查找
        /// <summary>
        /// 按工种类别查找
        /// </summary>
        public static void SetGridByWorkType(DataGridView grdMain, string sWhere, int i, int HWorkTypeIDCol, int x, int y)
        {
            // Grid lookup for work types into column HWorkTypeIDCol.
            ClsGy_WorkType_View bll = new ClsGy_WorkType_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The work type ID is written as a string.
                grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = 0;
            }
        }
        #endregion

        #region 按加班补偿类别查找
        /// <summary>
        /// 按加班补偿类别查找
        /// </summary>
        public static void SetGridByDuSubsidyItem(DataGridView grdMain, string sWhere, int i, int HDuSubsidyItemIDCol, int x, int y)
        {
            // Grid lookup for overtime-compensation items into column HDuSubsidyItemIDCol.
            ClsGy_DuSubsidyItem_View bll = new ClsGy_DuSubsidyItem_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The item ID is written as a string.
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = 0;
            }
        }
        #endregion

        #region 按考勤类别查找
        /// <summary>
        /// 按考勤类别查找
        /// </summary>
        public static void SetGridByLeave(DataGridView grdMain, string sWhere, int i, int HLeaveIDCol, int x, int y)
        {
            // Grid lookup for attendance categories into column HLeaveIDCol.
            ClsGy_Leave_View bll = new ClsGy_Leave_View();
            if (bll.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // The category ID is written as a string; a miss stores 0.
                grdMain.Rows[i].Cells[HLeaveIDCol].Value = bll.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HLeaveIDCol].Value = 0;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Prepares typed text for the SQL string literals built above. Every lookup in the class
        /// passes user text through here before joining it into a filter.
        /// </summary>
        private static string SqlText(string value)
        {
            // Null becomes the empty string, and each single quote is doubled so it stays inside
            // the quoted literal. For example, "O'Neil" becomes "O''Neil". Percent and underscore
            // are not changed, so they still act as LIKE wildcards inside the pattern.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
