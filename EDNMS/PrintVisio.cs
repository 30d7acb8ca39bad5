using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    public class PrintVisio
    {
        private AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl axDrawingControl1;

        public PrintVisio()
        {
            this.axDrawingControl1 = new AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl();
            this.axDrawingControl1.CreateControl();
        }
        #region 打印多个系统图
        /// <summary>
        /// 打印多个系统图
        /// </summary>
        public void PrintSelected(List<string> visioList)
        {
#if ZHB
            return;
#endif
            foreach (string visioName in visioList)
            {
                axDrawingControl1.Src = "";
                axDrawingControl1.Src = visioName;
                axDrawingControl1.Document.Saved = true;
                Page page = axDrawingControl1.Document.Pages[1];
                PrintDetail print = new PrintDetail(page);
                print.PrintFirst();
            }
        }
        #endregion
        #region 打印stn
        /// <summary>
        /// 打印stn
        /// </summary>
        public void Print()
        {
            axDrawingControl1.Src = "";
            axDrawingControl1.Src = System.Windows.Forms.Application.StartupPath + @"\编辑图形.vsd";
            axDrawingControl1.Document.Saved = true;
            Page page = VisioUtility.GetPage(axDrawingControl1.Document, "PrintPage");
            PrintDetail print = new PrintDetail(page);
            print.PrintFirst();
        }
        #endregion
    }
}
