/*
 * Fills in text and user cells of the shapes on Visio pages of a drawing: page-number captions in
 * the title zone, date, name, voltage and manufacturer fields, station name and ID cells, approval
 * signatures by workflow step, and device counts from search results. Shapes are mostly picked by
 * the value of their "User.Type" cell, and each method walks a page's top-level Shapes collection
 * and rewrites the Text of the shapes that match. Signing and SetPageLine look up the page named
 * "VisioImage_TempPage" and return without changes when it is absent. GetVisioPageProperties
 * builds the VisioPageInfo that SetPageZone and SetPageShape read, taking it from the PageSheet of
 * the "StationDetailInformation" page, and returns null when that page is missing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;


namespace MELNEMEX.EDNMS.VOL
{
    public partial class VisioImageVOL
    {
        #region 报表打印
        /// <summary>
        /// 修改页面标题（如果为拆分页面的话）,上面用户描述部分
        /// </summary>
        /// <param name="page"></param>
        /// <param name="zonePre"></param>
        /// <param name="visiopageInfo"></param>
        private void SetPageZone(Microsoft.Office.Interop.Visio.Page page, string zonePre, VisioPageInfo visiopageInfo)
        {
            //拆分页面标题区要修改
            string zone = GetZoneName(zonePre);
            // Holds the "User.Type" value of the current shape; it is reassigned for every shape,
            // so the initial value is never read.
            string tempStr = "";
            // Counts matching shapes, not distinct types: it starts at 1 and is raised once per
            // shape of any of the four types. The check at the end of the loop stops the scan
            // after the fourth match. For example, matches at the 2nd, 5th, 7th and 9th shapes
            // bring it to 5, and the loop breaks. Two shapes of the same type count twice.
            int pageNo = 1;

            foreach (Shape shape in page.Shapes)
            {
                tempStr = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "User.Type");
                // The TotalPages caption is written whatever the Direction or page count.
                if (tempStr == "TotalPages")
                {
                    pageNo++;
                    shape.Text = string.Format("{0}页，共{1}页", zone, visiopageInfo.TotalPages);
                }
                else if (tempStr == "NumberPages")
                {
                    pageNo++;
                    // The NumberPages caption is shown for direction "R" with at least 2 pages, or
                    // "L" with at least 3. Otherwise it is cleared. For example, "L" with
                    // TotalPages 2 gives empty text. Direction is compared case-sensitively.
                    if ("R" == visiopageInfo.Direction && visiopageInfo.TotalPages >= 2)
                    {
                        shape.Text = string.Format("{0}页，共{1}页", zone, visiopageInfo.TotalPages);
                    }
                    else if (visiopageInfo.Direction == "L" && visiopageInfo.TotalPages >= 3)
                    {
                        shape.Text = string.Format("{0}页，共{1}页", zone, visiopageInfo.TotalPages);
                    }
                    else
                    {
                        shape.Text = "";
                    }
                }
                else if (tempStr == "PageNumber")
                {
                    pageNo++;
                    // PageNumber uses the same two conditions as NumberPages, tested in the other
                    // order, so the outcome is identical.
                    if (visiopageInfo.Direction == "L" && visiopageInfo.TotalPages >= 3)
                    {
                        shape.Text = string.Format("{0}页，共{1}页", zone, visiopageInfo.TotalPages);
                    }
                    else if (visiopageInfo.Direction == "R" && visiopageInfo.TotalPages >= 2)
                    {
                        shape.Text = string.Format("{0}页，共{1}页", zone, visiopageInfo.TotalPages);
                    }
                    else
                    {
                        shape.Text = "";
                    }
                }
                else if (tempStr == "PageCount")
                {
                    pageNo++;
                    // Below 4 pages a PageCount shape keeps its existing text; unlike the two
                    // branches above, it is not cleared.
                    if (visiopageInfo.TotalPages >= 4)
                    {
                        shape.Text = string.Format("{0}页，共{1}页", zone, visiopageInfo.TotalPages);
                    }
                }

                // Checked after every shape, matching or not, so the scan ends right after the
                // shape that made the fourth match.
                if (pageNo > 4)
                {
                    break;
                }
            }
        }
         /// <summary>
        /// 修改页面标题,修改原理图制作完成阶段的姓名项(有拆分页时修改拆分页中的)
        /// </summary>
        /// <param name="page"></param>
        /// <param name="ImageName"></param>
        /// <param name="visiopageInfo"></param>

        private void SetPagePro(Microsoft.Office.Interop.Visio.Page page, string ImageName, VisioPageInfo visiopageInfo)
        {
            
            // One AppConfig is created per page, so Manufacturer is read once and shared by every
            // shape on the page.
            AppConfig appConfig=new AppConfig();
            foreach (Shape shape in page.Shapes)
            {
                SetPageShape(shape, ImageName, visiopageInfo, appConfig.Manufacturer);

            }
        }
        /// <summary>
        /// 替换页面Shape的数据
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="imageName"></param>
        /// <param name="visiopageInfo"></param>
        /// <param name="manufacturer"></param>
        private void SetPageShape(Shape shape, string imageName, VisioPageInfo visiopageInfo, string manufacturer)
        {
            // Shapes whose type matches none of the cases keep their text unchanged.
            string tempStr = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "User.Type");
            switch (tempStr)
            {
                //页生产日期
                case "ProductionDate":
                    // Stamps the local date at the moment of the call, with the year, month and
                    // day characters written into the format.
                    shape.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;

                //页默认信息
                case "PageName":
                    shape.Text = imageName;
                    break;

                //页电压等级/类型
                case "DrawingVoltageType":
                    // A null or empty voltage type keeps the template's existing text. IsLLX and
                    // LLXName below are written even when empty or null.
                    if (!string.IsNullOrEmpty(visiopageInfo.DrawingVoltageType))
                    {
                        shape.Text = visiopageInfo.DrawingVoltageType;
                    }
                    break;

                //页是否低压带线信息
                case "IsLLX":
                    shape.Text = visiopageInfo.IsLLX;
                    break;
                case "LLXName":
                    shape.Text = visiopageInfo.LLXName;
                    break;

                //页制作单位信息
                case "GXDWName":
                    // String concatenation treats a null manufacturer or GXDWName as empty, so
                    // either part may appear alone.
                    shape.Text = manufacturer + visiopageInfo.GXDWName;
                    break;
            }
        }

        /// <summary>
        /// 更改电路图保存至本地数据中VISIO图片电压等级、变电站名称/变电站编码信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="visioImage"></param>
        private void SetPageLine(Document doc, VisioImage visioImage)
        {
            Microsoft.Office.Interop.Visio.Page foreachpage;

            // The page is found by name; without it there is nothing to update and the method
            // returns.
            foreachpage = VisioLibrary.VisioUtility.GetPage(doc, "VisioImage_TempPage");
            if (foreachpage == null)
            {
                return;
            }
            // The loop reads shapes through the active window rather than from foreachpage. This
            // page must be shown first, or the shapes of whatever page was displayed would be
            // rewritten.
            doc.Application.ActiveWindow.Page = foreachpage;
            foreach (Shape shapePage in doc.Application.ActiveWindow.Shape.Shapes)
            {
                AddShapeLines(shapePage, visioImage);
            }
        }
        /// <summary>
        /// 添加页Shape属性值（临时添加的页属性）
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="visioImage"></param>
        public void AddShapeLines(Shape shape, VisioImage visioImage)
        {
            string cellValue;
            string cellId;
            bool hasStationNameCell;
            // visExistsAnywhere counts the cell whether it is local or inherited; shapes without a
            // station-name cell are skipped.
            hasStationNameCell = shape.get_CellExistsU("User.StationName", (short)VisExistsFlags.visExistsAnywhere) != 0;
            if (!hasStationNameCell)
            {
                return;
            }
            // Both cells are read before any write, so the previous station name can be saved
            // below.
            cellValue = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "User.StationName");
            cellId = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "User.ID");
            //CellValue不为草图文件名，变电站名
            if (cellValue != visioImage.VisioName || cellId != visioImage.VisioID)
            {
                // Both cells are rewritten when either one differs. For example, if the name
                // already matches but the ID does not, both are set, and OldStationName receives a
                // value equal to the current name.
                SetCellValue(shape, "User.StationName", visioImage.VisioName);
                SetCellValue(shape, "User.ID", visioImage.VisioID);
                // The old name is stored only on shapes that carry an OldStationName cell.
                if (shape.get_CellExistsU("User.OldStationName", (short)VisExistsFlags.visExistsAnywhere) != 0)
                {
                    SetCellValue(shape, "User.OldStationName", cellValue);
                }
            }
        }
        #endregion

        /// <summary>
        /// 签署电路图
        /// approveType,选择类型
        /// visdDocument，visio文档
        /// approverName审批人信息
        /// 
        /// </summary>
        /// <param name="approveType"></param>
        /// <param name="visDocument"></param>
        /// <param name="userName"></param>
        public void Signing(ApproveType approveType, Document visDocument, string userName)
        {
            Microsoft.Office.Interop.Visio.Page visioPage;
            //页签名处理（如果该页无此属性将不会发生变化）
            visioPage = VisioLibrary.VisioUtility.GetPage(visDocument, "VisioImage_TempPage");
            if (visioPage == null)
            {
                return;
            }
            // Each step writes its own signature and blanks the steps after it: submit blanks
            // proofread, review and publish; proofread blanks review; review blanks publish.
            // Publishing only signs. Any other ApproveType leaves the page unchanged.
            switch (approveType)
            {
                case ApproveType.提交:
                    SetPageSigning(visioPage, "ProofreadUserName", "");
                    SetPageSigning(visioPage, "ReviewUserName", "");
                    SetPageSigning(visioPage, "PublishUserName", "");
                    SetPageSigning(visioPage, "SubmitUserName", userName);
                    break;
                case ApproveType.校对:
                    SetPageSigning(visioPage, "ReviewUserName", "");
                    SetPageSigning(visioPage, "ProofreadUserName", userName);
                    break;
                case ApproveType.复核:
                    SetPageSigning(visioPage, "PublishUserName", "");
                    SetPageSigning(visioPage, "ReviewUserName", userName);
                    break;
                case ApproveType.发布:
                    SetPageSigning(visioPage, "PublishUserName", userName);
                    break;
            }

            // Looks up the temp page again and shows it in the active window, so the signed page
            // is the one on display afterwards.
            visioPage = VisioLibrary.VisioUtility.GetPage(visDocument, "VisioImage_TempPage");
            if (visioPage != null)
            {
                visDocument.Application.ActiveWindow.Page = visioPage;
            }
        }

        /// <summary>
        /// 把页Shape签字(采用Shape属性值来进行判断)更换
        /// </summary>
        /// <param name="page"></param>
        /// <param name="userType"></param>
        /// <param name="newText"></param>
        private void  SetPageSigning(Microsoft.Office.Interop.Visio.Page page, string userType, string newText)
        {
            string tmpStr = string.Empty;
            // Every top-level shape whose "User.Type" equals userType receives newText. An empty
            // newText clears the signature.
            foreach (Shape shape in page.Shapes)
            {
                tmpStr = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "User.Type");
                if (tmpStr == userType)
                {
                    shape.Text = newText;
                }
            }
        }

        /// <summary>
        /// 更改视图中制图人员姓名
        /// </summary>
        /// <param name="page"></param>
        /// <param name="newText"></param>
        private void SetPageSigningByIndex(Microsoft.Office.Interop.Visio.Page page, string newText)
        {
            string tmpStr = string.Empty;
            foreach (Shape shape in page.Shapes)
            {
                tmpStr = VisioLibrary.VisioUtility.GetShapeCellValue(shape, "User.Type");
                // Only blank ManufacturerUserName shapes are filled (whitespace counts as blank
                // after Trim), so a name already present is kept.
                if (tmpStr == "ManufacturerUserName" && shape.Text.Trim() == "")
                {
                    shape.Text = newText;
                }
            }
        }

        /// <summary>
        /// 搜索结果是否生成Visio图形，如果生成的话修改形状的填充颜色和数量
        /// </summary>
        /// <param name="page"></param>
        /// <param name="visDocument"></param>
        /// <param name="searchList"></param>
        private void SetVisioImageShapeAmount(Microsoft.Office.Interop.Visio.Page page, Document visDocument, List<SearchResultInfo> searchList)
        {
            int deviceCount = 0;
            float deviceAmount = 0;
            float deviceCapacity = 0;

            // For each search result, every top-level shape is scanned. A shape matches when Data1
            // is "Dynamic" (case-insensitive) and NameU equals "Visio" plus DeviceType exactly.
            // For example, DeviceType "ABC" matches NameU "VisioABC". If two results share a
            // DeviceType, the later one's values overwrite the earlier.
            foreach (SearchResultInfo deviceType in searchList)
            {
                //可能是Group的情况
                foreach (Shape shapePage in page.Shapes)
                {
                    if (shapePage.Data1.Equals("Dynamic", StringComparison.OrdinalIgnoreCase) && 
                        (shapePage.NameU.Equals(string.Format("Visio{0}", deviceType.DeviceType))))
                    {
                        // Amount becomes the count, Length the amount and Capacity the capacity
                        // passed on to SetGroupShape.
                        deviceCount = deviceType.Amount;
                        deviceAmount = deviceType.Length;
                        deviceCapacity = deviceType.Capacity;

                        SetGroupShape(shapePage, deviceCount, deviceAmount, deviceCapacity);
                    }
                }
            }
        }

        /// <summary>
        /// 设置各种代表电器设备数据的长度、数量、容量的Shape的值
        /// </summary>
        /// <param name="shapePage"></param>
        /// <param name="deviceCount"></param>
        /// <param name="deviceAmount"></param>
        /// <param name="deviceCapacity"></param>
        private void SetGroupShape(Shape shapePage, int deviceCount, float deviceAmount, float deviceCapacity)
        {
            // Runs for every matched shape before the Data2 check, including shapes whose Data2
            // selects no case.
            InitShapeCell(shapePage, "User.Count");
            string data2 =  shapePage.Data2;
            // Data2 chooses the caption format; an unlisted value leaves the shape's text as it
            // was.
            switch (data2)
            {
                case "GroupName001":
                    shapePage.Text = string.Format("x{0}", deviceCount);
                    break;
                case "GroupName002":
                    shapePage.Text = string.Format("x{0}", deviceCount);
                    break;
                case "LengthValue":
                    // The float is formatted with default formatting in the current culture. For
                    // example, 12.5 gives "L：12.5 m".
                    shapePage.Text = string.Format("L：{0} m", deviceAmount);
                    break;
                case "GroupName2":
                    // With count 2 and capacity 400, K031/K032 show "x2 400kVA", K033 shows ":2"
                    // and any other name shows "x2".
                    if (shapePage.NameU == "DYJS002K031" || shapePage.NameU == "DYJS002K032")
                    {
                        shapePage.Text = string.Format("x{0} {1}kVA", deviceCount, deviceCapacity);
                    }
                    else if (shapePage.NameU != "DYJS002K033")
                    {
                        shapePage.Text = string.Format("x{0}", deviceCount);
                    }
                    else
                    {
                        shapePage.Text = string.Format(":{0}", deviceCount);
                    }
                    break;
                case "GroupName4":
                    // NameU picks the prefix: K041/K042 get ":n", K033 gets an upper-case "Xn",
                    // K043 gets a lower-case "xn", and all others fall back to ":n".
                    if (shapePage.NameU == "DYJS002K041" || shapePage.NameU == "DYJS002K042")
                    {
                        shapePage.Text = string.Format(":{0}", deviceCount);
                    }
                    else if (shapePage.NameU == "DYJS002K033")
                    {
                        shapePage.Text = string.Format("X{0}", deviceCount);
                    }
                    else if (shapePage.NameU == "DYJS002K043")
                    {
                        shapePage.Text = string.Format("x{0}", deviceCount);
                    }
                    else
                    {
                        shapePage.Text = string.Format(":{0}", deviceCount);
                    }
                    break;
                case "GroupName91":
                    // Uses an upper-case X, unlike the lower-case x in the GroupName001/002 cases.
                    shapePage.Text = string.Format("X{0}", deviceCount);
                    break;
            }
        }

        /// <summary>
        /// 得到VISIO图片属性信息
        /// </summary>
        /// <param name="visDocument"></param>
        /// <returns></returns>
        public VisioPageInfo GetVisioPageProperties(Document visDocument)
        {
            // Stays null when the settings page is missing, so callers must handle a null result.
            VisioPageInfo visPageInfo = null;
            Microsoft.Office.Interop.Visio.Page visPageSetting;
            string val;
            visPageSetting = VisioLibrary.VisioUtility.GetPage(visDocument, "StationDetailInformation");
            if (visPageSetting != null)
            {
                visPageInfo = new VisioPageInfo();
                //关口点数量
                val = VisioLibrary.VisioUtility.GetShapeCellValue(visPageSetting.PageSheet, "Prop.TotalPages");
                if (!string.IsNullOrEmpty(val))
                {
                    // An empty value leaves TotalPages at the value VisioPageInfo starts with.
                    // Non-numeric text makes Convert.ToInt32 throw FormatException, and a value
                    // too large for int throws OverflowException.
                    visPageInfo.TotalPages = Convert.ToInt32(val);
                }
                //方向
                visPageInfo.Direction = VisioLibrary.VisioUtility.GetShapeCellValue(visPageSetting.PageSheet, "Prop.Direction");
                //压板
                visPageInfo.IsLLX = VisioLibrary.VisioUtility.GetShapeCellValue(visPageSetting.PageSheet, "Prop.IsLLX");
                //低压带线名称
                visPageInfo.LLXName = VisioLibrary.VisioUtility.GetShapeCellValue(visPageSetting.PageSheet, "Prop.LLXName");
                //下级变电站名称
                visPageInfo.GXDWName = VisioLibrary.VisioUtility.GetShapeCellValue(visPageSetting.PageSheet, "Prop.GXDWName");
                //编码电压等级类型
                visPageInfo.DrawingVoltageType = VisioLibrary.VisioUtility.GetShapeCellValue(visPageSetting.PageSheet, "Prop.DrawingVoltageType");
            }
            // Every string property is copied as GetShapeCellValue returns it, with no trimming or
            // checks. The numbering and visibility logic in SetPageZone depends on Direction being
            // exactly "L" or "R".
            return visPageInfo;
        }


    }
}
