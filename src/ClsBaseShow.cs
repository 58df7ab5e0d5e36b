/*
 * Fills WinForms controls from area-set records looked up through DAL.ClsGy_AreaSet_View. Each
 * method creates a fresh view, queries it by the model's ID, name or number according to a mode
 * string, and on a hit copies the view's loaded omodel into the control. On a miss it writes blank
 * values. A mode that matches none of the three leaves the control untouched.
 */
using System;
using System.Windows.Forms;
using DBUtility;
namespace BLL
{
    public class ClsBaseShow
    {

        #region ClsAreaSet

       /// <summary>
       /// sType is upper-cased before comparison, so "id" and "Id" both select the ID lookup, and
       /// it must not be null. On a hit Text shows the name and Tag holds the ID as a string. On a
       /// miss only Text is cleared, so Tag keeps whatever ID it held before.
       /// </summary>
       public  static void ShowTextByAreaSet(TextBox txt, Model.ClsGy_AreaSet_Model omodel,string  sType)
        {
            DAL.ClsGy_AreaSet_View oview = new DAL.ClsGy_AreaSet_View();
            // These are separate if blocks, but a given sType can equal only one of "ID", "NAME"
            // or "NUMBER", so at most one lookup runs per call.
            if (sType.ToUpper() == "ID")
            {
                if (oview.GetInfoByID(omodel.HItemID))
                {
                    txt.Text = oview.omodel.HName;
                    txt.Tag = oview.omodel.HItemID.ToString();
                }
                else
                {
                    txt.Text = "";
                }
            }

            if (sType.ToUpper() == "NAME")
            {
                if (oview.GetInfoByName(omodel.HName))
                {
                    txt.Text = oview.omodel.HName;
                    txt.Tag = oview.omodel.HItemID.ToString();
                }
                else
                {
                    txt.Text = "";
                }

            }

            if (sType.ToUpper() == "NUMBER")
            {
                if (oview.GetInfoByNumber(omodel.HNumber))
                {
                    txt.Text = oview.omodel.HName;
                    txt.Tag = oview.omodel.HItemID.ToString();
                }
                else
                {
                    txt.Text = "";
                }
            }

            return;
        }
        /// <summary>
        /// Writes into row i of grdMain, so i and the three column indexes must exist in the grid.
        /// Unlike the TextBox variant, a miss resets all three cells, leaving the row in a
        /// consistent cleared state.
        /// </summary>
        public static void ShowGridByAreaSet(DataGridView grdMain, int i, int HIDCol, int HNumberCol, int HNameCol, Model.ClsGy_AreaSet_Model omodel, string sType)
        {
            DAL.ClsGy_AreaSet_View oview = new DAL.ClsGy_AreaSet_View();
            if (sType.ToUpper() == "ID")
            {
                if (oview.GetInfoByID(omodel.HItemID))
                {
                    grdMain.Rows[i].Cells[HIDCol].Value = oview.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HNumberCol].Value = oview.omodel.HNumber;
                    grdMain.Rows[i].Cells[HNameCol].Value = oview.omodel.HName;
                }
                else
                {
                    // On a miss the ID cell gets the string "0", the same type as the stringified
                    // ID written on a hit.
                    grdMain.Rows[i].Cells[HIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HNameCol].Value = "";
                }

            }

            if (sType.ToUpper() == "NAME")
            {
                if (oview.GetInfoByName(omodel.HName))
                {
                    grdMain.Rows[i].Cells[HIDCol].Value = oview.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HNumberCol].Value = oview.omodel.HNumber;
                    grdMain.Rows[i].Cells[HNameCol].Value = oview.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HNameCol].Value = "";
                }
            }


            if (sType.ToUpper() == "NUMBER")
            {
                if (oview.GetInfoByNumber(omodel.HNumber))
                {
                    grdMain.Rows[i].Cells[HIDCol].Value = oview.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HNumberCol].Value = oview.omodel.HNumber;
                    grdMain.Rows[i].Cells[HNameCol].Value = oview.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HNameCol].Value = "";
                }
            }

            return;
        }

        #endregion

      

       
    }
}
