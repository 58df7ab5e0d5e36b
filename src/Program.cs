/*
 * Records the program folder and the Windows user name in ClsPub, enables visual styles, and then
 * builds one form inside Application.Run's argument. Because the form is built there, its
 * constructor already sees AppPath and CurUserName. Run returns when that form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 程序入口：打开 args[0] 指定的界面（默认系统日志），其余参数赋给调用方要设置的公共字段
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            ClsPub.AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            ClsPub.CurUserName = Environment.UserName;
            Application.EnableVisualStyles();
            Application.Run(OpenForm(args));
        }

        private static Form OpenForm(string[] args)
        {
            // Matching is exact and case-sensitive; a missing or unlisted first argument falls
            // through to Xt_SystemLog.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "Xt_File":
                    return new Xt_File { HBillNo = Arg(args, 1), HBillType = Arg(args, 2) };
                case "Gy_DataInTmp":
                    return new Gy_DataInTmp { sSheetName = Arg(args, 1) };
                case "Xt_UpDownBillList":
                    return new Xt_UpDownBillList { sSQL_Out = Arg(args, 1) };
                case "OA_EmpMessageBill":
                    // Any second argument, even an empty one, selects Init and loads that ID; with
                    // none the bill opens in Add status and the ID stays 0, because isLong("") is
                    // 0.
                    OA_EmpMessageBill frm = new OA_EmpMessageBill { BillStatus = args.Length > 1 ? ClsPub.Enum_BillStatus.Init : ClsPub.Enum_BillStatus.Add };
                    frm.BillOld.omodel.HInterID = ClsPub.isLong(Arg(args, 1));
                    return frm;
                default:
                    return new Xt_SystemLog();
            }
        }

        private static string Arg(string[] args, int i)
        {
            // Positions past the end read as "": args {"Xt_File","B1"} gives HBillNo "B1" and
            // HBillType "".
            return args.Length > i ? args[i] : "";
        }
    }
}
