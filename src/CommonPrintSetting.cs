/*
 * Prepares a shared System.Drawing PrintDocument so an ArcGIS page layout prints on a Windows
 * printer, and renders the layout tile by tile when that document prints. The CurrentPrintDocument
 * getter builds the document once. It binds the layout control's EMF printer paper to the
 * document's DEVMODE and DEVNAMES handles. It then reconciles the layout page size and orientation
 * with a printer paper size, either by matching a listed size within a tolerance or by registering
 * a custom form, and hooks document_PrintPage. All state is static: PageLayoutControl must be set
 * before the getter runs, CurrentPrinter before printing, and m_CurrentPrintPage counts tiles
 * across PrintPage events. GetPrinterProperty separately reads a printer's status, port and driver
 * through WMI.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;

using AlvoNo.Framework;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Every member is static, so one print document, one printer reference and one page counter
    /// are shared by all callers in the process.
    /// </summary>
    public static class CommonPrintSetting
    {
        /// <summary>
        /// 当前打印机
        /// </summary>
        static IPrinter m_Printer;
        /// <summary>
        /// Printer passed to the page geometry calls in document_PrintPage; the getter below does
        /// not read it and works with PageLayoutControl.Printer instead.
        /// </summary>
        public static IPrinter CurrentPrinter
        {
            set { m_Printer = value; }
            get { return m_Printer; }
        }
        /// <summary>
        /// 当前打印文档
        /// </summary>
        static PrintDocument printDocument;
        /// <summary>
        /// On the first read this creates and configures the document, and later reads return the
        /// cached instance. A later read does not redo the size matching even if the layout page
        /// has changed, unless the setter has cleared the document with null first.
        /// </summary>
        public static PrintDocument CurrentPrintDocument
        {
            get
            {
                // Every read restarts the page counter at zero, so reading this property right
                // before printing makes tiling start again at the first tile.
                m_CurrentPrintPage = 0;
                // Setup below runs only while no document is cached, including after the setter
                // assigned null.
                if (printDocument == null)
                {
                    printDocument = new PrintDocument();
                    // A new PrintDocument targets the system default printer; an empty name means
                    // there is none, and the exception stops setup before any ArcGIS object is
                    // touched.
                    if (printDocument.DefaultPageSettings.PrinterSettings.PrinterName == "")
                        throw new Exception("没有安装打印机！");

                    // With no printer on the layout control yet, an EMF printer is created and its
                    // paper is bound to the document's printer settings. Otherwise the document is
                    // pointed at the printer the control already names, so both sides refer to the
                    // same device.
                    if (PageLayoutControl.Printer == null)
                    {
                        PageLayoutControl.Printer = new EmfPrinterClass();
                        IPaper paper1 = PageLayoutControl.Printer.Paper;
                        paper1.PrinterName = printDocument.PrinterSettings.PrinterName;
                        // Attach receives the DEVMODE and DEVNAMES handles built from the
                        // document's default page settings, which carry the Windows printer's
                        // current form and orientation into the ArcGIS paper.
                        paper1.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());
                        PageLayoutControl.Printer.Paper = paper1;
                    }
                    else
                    {
                        printDocument.DefaultPageSettings.PrinterSettings.PrinterName = PageLayoutControl.Printer.Paper.PrinterName;
                    }
                    IPaper paper = PageLayoutControl.Printer.Paper;
                    IPage page = PageLayoutControl.Page;
                    // The page's form, size and units on entry are saved in the static m_old
                    // fields before anything below changes page.FormID. The later branches read
                    // m_oldPageFormID to learn which kind of form the layout had when setup began.
                    m_oldPageFormID = page.FormID;
                    page.QuerySize(out m_oldWidth, out m_oldHeight);
                    m_oldUnits = page.Units;
                    // Only a page with its own form, standard or custom, is compared with the
                    // printer paper here; a page already following the printer skips this block.
                    if (page.FormID != esriPageFormID.esriPageFormSameAsPrinter)
                    {
                        double pw = 0.0;
                        double ph = 0.0;
                        page.QuerySize(out pw, out ph);
                        double paW = 0.0;
                        double paH = 0.0;
                        paper.QueryPaperSize(out paW, out paH);
                        UnitConverter UC1 = new UnitConverterClass();
                        paW = UC1.ConvertUnits(paW, paper.Units, page.Units);//将单位转化为与page一样
                        paH = UC1.ConvertUnits(paH, paper.Units, page.Units);
                        // Sizes match when both sides differ by less than 0.5 page units in either
                        // orientation. For example, a 21 x 29.7 page against 29.7 x 21 paper
                        // passes the swapped test, and the page is then switched to follow the
                        // printer form.
                        if ((Math.Abs(pw - paW) < 0.5 && Math.Abs(ph - paH) < 0.5) || (Math.Abs(pw - paH) < 0.5 && Math.Abs(ph - paW) < 0.5))
                        {
                            page.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                        }
                        // Orientation flows from the page to the ArcGIS paper and, for landscape
                        // only, to the document; a portrait page leaves the document's Landscape
                        // flag as it was.
                        paper.Orientation = page.Orientation;
                        PageLayoutControl.Printer.Paper = paper;
                        if (page.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                        {
                            printDocument.DefaultPageSettings.Landscape = true;
                        }
                        // A custom page gets a Windows form of exactly its size, and the page is
                        // then set to follow the printer so the layout and the document agree.
                        if (page.FormID == esriPageFormID.esriPageFormCUSTOM)
                        {
                            //自定义页面大小，转化为打印机上的自定义页面大小，同时设置为页面一样大小,
                            int customWidth = Convert.ToInt32(UC1.ConvertUnits(pw, page.Units, esriUnits.esriInches) * 100);
                            // PaperSize takes hundredths of an inch while the printer form is
                            // added in millimetres, so the size is computed both ways. For a 30 x
                            // 40 cm page the width becomes 1181 and the height 1575, giving the
                            // form name customer1181*1575.
                            int customHeight = Convert.ToInt32(UC1.ConvertUnits(ph, page.Units, esriUnits.esriInches) * 100);
                            float customWidthMillimeters = float.Parse(UC1.ConvertUnits(pw, page.Units, esriUnits.esriMillimeters).ToString());
                            float customHeightMillimeters = float.Parse(UC1.ConvertUnits(ph, page.Units, esriUnits.esriMillimeters).ToString());
                            PaperSize customPaperSize = new PaperSize(string.Format("customer{0}*{1}", customWidth, customHeight), customWidth, customHeight);
                            // A form already registered under the same name is deleted first, so
                            // AddCustomPaperSize creates it again with the current millimetre
                            // size.
                            if (PrinterAPI.FormInPrinter(PageLayoutControl.Printer.Name, customPaperSize.PaperName))
                            {
                                PrinterAPI.DeleteCustomPaperSize(PageLayoutControl.Printer.Name, customPaperSize.PaperName);
                            }
                            PrinterAPI.AddCustomPaperSize(PageLayoutControl.Printer.Name, customPaperSize.PaperName, customWidthMillimeters, customHeightMillimeters);
                            // The document switches to the new paper size before Attach below,
                            // because Attach reads the DEVMODE built from these page settings.
                            printDocument.DefaultPageSettings.PaperSize = customPaperSize;
                            page.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                            //设置当前页面与文档的纸张大小一样
                            paper.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());

                            // Walks the paper's form list, whose end is signalled by a null name,
                            // and selects the form whose id equals the custom size's RawKind; with
                            // no match the paper keeps the form Attach gave it.
                            ESRI.ArcGIS.esriSystem.IEnumNamedID myPaperSizes = paper.Forms;
                            myPaperSizes.Reset();
                            string bsID;
                            long iPaperID = myPaperSizes.Next(out bsID);
                            while (bsID != null)
                            {
                                if (iPaperID == customPaperSize.RawKind)
                                {
                                    paper.FormID = Convert.ToInt16(customPaperSize.RawKind);
                                    break;
                                }
                                iPaperID = myPaperSizes.Next(out bsID);
                            }//end while
                            PageLayoutControl.Printer.Paper = paper;
                        }
                    }

                    //当前页面为自定义时，使打印纸张与当前布局页面大小（当前布局规定的大小）一致。
                    if (printDocument.DefaultPageSettings.PaperSize.RawKind != paper.FormID && printDocument.DefaultPageSettings.PaperSize.RawKind != 0)
                    {
                        // This block runs when the document's paper kind differs from the ArcGIS
                        // paper's form and is not 0. A PaperSize built with the name, width and
                        // height constructor, as in the custom branch above, has RawKind 0 and so
                        // skips it. The starting values of 5 are replaced by QuerySize.
                        double newpageW = 5;
                        double newpageH = 5;
                        page.QuerySize(out newpageW, out newpageH);
                        UnitConverter uc = new UnitConverterClass();
                        double pw = uc.ConvertUnits(newpageW, page.Units, esriUnits.esriInches);
                        double ph = uc.ConvertUnits(newpageH, page.Units, esriUnits.esriInches);
                        bool haveChange = false;

                        //如何上一次打印的是libaray定义好的页面，则本次从自定义打印回来时，便查找是否有已知纸张大小与
                        //打印布局页面大小是否匹配
                        if (m_oldPageFormID == esriPageFormID.esriPageFormSameAsPrinter)
                        {
                            // The layout followed the printer form on entry, so the loop looks for
                            // a printer paper size within 0.5 inch of the page in either
                            // orientation and takes the first one found. PaperSize dimensions are
                            // hundredths of an inch, so 827 x 1169 becomes 8.27 x 11.69.
                            System.Drawing.Printing.PrinterSettings.PaperSizeCollection pszs = printDocument.PrinterSettings.PaperSizes;
                            for (int i = 0; i < pszs.Count; i++)
                            {
                                PaperSize ps = pszs[i];
                                double sw = ps.Width / 100.0;
                                double sh = ps.Height / 100.0;
                                if ((Math.Abs(pw - sw) < 0.5 && Math.Abs(ph - sh) < 0.5) || (Math.Abs(pw - sh) < 0.5 && Math.Abs(ph - sw) < 0.5))
                                {
                                    page.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                                    printDocument.DefaultPageSettings.PaperSize = ps;
                                    //先将布局页面的属性复制给printDocument
                                    paper.Orientation = page.Orientation;
                                    PageLayoutControl.Printer.Paper = paper;
                                    if (page.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                                    {
                                        printDocument.DefaultPageSettings.Landscape = true;
                                    }
                                    //将printDocument属性赋值给布局页面的属性,ps中纸张大小之所以正确，是因为上面复制的是printDocument对应的paper属性
                                    IPaper tempPaper = PageLayoutControl.Printer.Paper;
                                    // The paper is re-attached after the document's size and
                                    // orientation change so its DEVMODE reflects them, and the
                                    // matching form id is then picked from its form list as in the
                                    // custom branch.
                                    tempPaper.PrinterName = printDocument.PrinterSettings.PrinterName;
                                    tempPaper.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());
                                    ESRI.ArcGIS.esriSystem.IEnumNamedID tempPaperSizes = tempPaper.Forms;
                                    tempPaperSizes.Reset();
                                    string bsID;
                                    long iPaperID = tempPaperSizes.Next(out bsID);
                                    while (bsID != null)
                                    {
                                        if (iPaperID == ps.RawKind)
                                        {
                                            tempPaper.FormID = Convert.ToInt16(ps.RawKind);
                                            break;
                                        }
                                        iPaperID = tempPaperSizes.Next(out bsID);
                                    }//end while
                                    PageLayoutControl.Printer.Paper = tempPaper;
                                    // haveChange is set only here, after a match; when no size
                                    // matches, the loop ends and the paper is left unchanged.
                                    haveChange = true;
                                    break;
                                }//end if
                            }//end for
                        }
                        else if (m_oldPageFormID != esriPageFormID.esriPageFormCUSTOM)//如果跟之前设置的有区别，则更改纸张设置
                        {
                            IPaper tempPaper = PageLayoutControl.Printer.Paper;
                            // The page had a standard form on entry, so this comparison uses the
                            // ArcGIS paper's own size converted to inches, overwriting pw and ph,
                            // rather than the layout page size.
                            tempPaper.QueryPaperSize(out pw, out ph);
                            UnitConverter UC2 = new UnitConverterClass();
                            pw = UC2.ConvertUnits(pw, tempPaper.Units, esriUnits.esriInches);
                            ph = UC2.ConvertUnits(ph, tempPaper.Units, esriUnits.esriInches);
                            System.Drawing.Printing.PrinterSettings.PaperSizeCollection pszs = printDocument.PrinterSettings.PaperSizes;
                            for (int i = 0; i < pszs.Count; i++)
                            {
                                PaperSize ps = pszs[i];
                                double sw = ps.Width / 100.0;
                                double sh = ps.Height / 100.0;
                                if ((Math.Abs(pw - sw) < 0.5 && Math.Abs(ph - sh) < 0.5) || (Math.Abs(pw - sh) < 0.5 && Math.Abs(ph - sw) < 0.5))
                                {
                                    printDocument.DefaultPageSettings.PaperSize = ps;
                                    tempPaper.Orientation = page.Orientation;
                                    if (page.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                                    {
                                        printDocument.DefaultPageSettings.Landscape = true;
                                    }
                                    tempPaper.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());
                                    ESRI.ArcGIS.esriSystem.IEnumNamedID tempPaperSizes = tempPaper.Forms;
                                    tempPaperSizes.Reset();
                                    string bsID;
                                    long iPaperID = tempPaperSizes.Next(out bsID);
                                    while (bsID != null)
                                    {
                                        if (iPaperID == ps.RawKind)
                                        {
                                            tempPaper.FormID = Convert.ToInt16(ps.RawKind);
                                            break;
                                        }
                                        iPaperID = tempPaperSizes.Next(out bsID);
                                    }//end while
                                    PageLayoutControl.Printer.Paper = tempPaper;
                                    break;
                                }//end if
                            }//end for
                        }
                        else if (m_oldPageFormID == esriPageFormID.esriPageFormCUSTOM && !haveChange)//没有找到只能设置自定义
                        {
                            // The page had a custom form on entry, so a Windows form of the page
                            // size is registered. It uses the same hundredths-of-inch name and
                            // millimetre size as the custom branch above, and the paper is
                            // attached to it.
                            int customWidth = Convert.ToInt32(uc.ConvertUnits(newpageW, page.Units, esriUnits.esriInches) * 100);
                            int customHeight = Convert.ToInt32(uc.ConvertUnits(newpageH, page.Units, esriUnits.esriInches) * 100);
                            PaperSize customPaperSize = new PaperSize(string.Format("customer{0}*{1}", customWidth, customHeight), customWidth, customHeight);
                            float customWidthMillimeters = float.Parse(uc.ConvertUnits(newpageW, page.Units, esriUnits.esriMillimeters).ToString());
                            float customHeightMillimeters = float.Parse(uc.ConvertUnits(newpageH, page.Units, esriUnits.esriMillimeters).ToString());
                            //先把上一个自定义的页面给删除掉
                            if (PrinterAPI.FormInPrinter(PageLayoutControl.Printer.Name, customPaperSize.PaperName))
                            {
                                PrinterAPI.DeleteCustomPaperSize(PageLayoutControl.Printer.Name, customPaperSize.PaperName);
                            }
                            PrinterAPI.AddCustomPaperSize(PageLayoutControl.Printer.Name, customPaperSize.PaperName, customWidthMillimeters, customHeightMillimeters);
                            printDocument.DefaultPageSettings.PaperSize = customPaperSize;
                            //设置当前页面与文档的纸张大小一样
                            paper.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());

                            ESRI.ArcGIS.esriSystem.IEnumNamedID myPaperSizes = paper.Forms;
                            myPaperSizes.Reset();
                            string bsID;
                            long iPaperID = myPaperSizes.Next(out bsID);
                            while (bsID != null)
                            {
                                if (iPaperID == customPaperSize.RawKind)
                                {
                                    paper.FormID = Convert.ToInt16(customPaperSize.RawKind);
                                    break;
                                }
                                iPaperID = myPaperSizes.Next(out bsID);
                            }//end while
                            PageLayoutControl.Printer.Paper = paper;
                        }//end if
                    }
                    //当前页面不是自定义界面，前一个是自定义页面
                    else if (page.FormID != esriPageFormID.esriPageFormSameAsPrinter)
                    {
                        //则将页面属性赋值给纸张
                        double newpageW = 0;
                        // Reached when the document's paper kind equals the paper form or is 0 but
                        // the page still has its own form. The page size in inches is matched
                        // against the printer's sizes, and on a match the page follows the
                        // printer.
                        double newpageH = 0;
                        page.QuerySize(out newpageW, out newpageH);
                        IUnitConverter iuc = new UnitConverterClass();
                        double pw = iuc.ConvertUnits(newpageW, page.Units, esriUnits.esriInches);
                        double ph = iuc.ConvertUnits(newpageH, page.Units, esriUnits.esriInches);
                        System.Drawing.Printing.PrinterSettings.PaperSizeCollection pszs = printDocument.PrinterSettings.PaperSizes;
                        for (int i = 0; i < pszs.Count; i++)
                        {
                            PaperSize ps = pszs[i];
                            double sw = ps.Width / 100.0;
                            double sh = ps.Height / 100.0;
                            if ((Math.Abs(pw - sw) < 0.5 && Math.Abs(ph - sh) < 0.5) || (Math.Abs(pw - sh) < 0.5 && Math.Abs(ph - sw) < 0.5))
                            {
                                page.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                                printDocument.DefaultPageSettings.PaperSize = ps;
                                // The matched size is written both to the document's page settings
                                // and to the defaults held in its printer settings.
                                printDocument.PrinterSettings.DefaultPageSettings.PaperSize = ps;
                                //先将布局页面的属性复制给printDocument
                                paper.Orientation = page.Orientation;
                                PageLayoutControl.Printer.Paper = paper;
                                if (page.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                                {
                                    printDocument.DefaultPageSettings.Landscape = true;
                                }
                                //将printDocument属性赋值给布局页面的属性,ps中纸张大小之所以正确，是因为上面复制的是printDocument对应的paper属性
                                IPaper tempPaper = PageLayoutControl.Printer.Paper;
                                tempPaper.PrinterName = printDocument.PrinterSettings.PrinterName;
                                tempPaper.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());
                                ESRI.ArcGIS.esriSystem.IEnumNamedID tempPaperSizes = tempPaper.Forms;
                                tempPaperSizes.Reset();
                                string bsID;
                                long iPaperID = tempPaperSizes.Next(out bsID);
                                while (bsID != null)
                                {
                                    if (iPaperID == ps.RawKind)
                                    {
                                        tempPaper.FormID = Convert.ToInt16(ps.RawKind);
                                        break;
                                    }
                                    iPaperID = tempPaperSizes.Next(out bsID);
                                }//end while
                                PageLayoutControl.Printer.Paper = tempPaper;
                                break;
                            }//end if
                        }//end for
                    }
                    //当前页面与之前页面均为自定义页面，且纸张与文档纸张不一致时
                    else if (page.FormID == esriPageFormID.esriPageFormSameAsPrinter)
                    {
                        // The page already follows the printer form, so only orientation is copied
                        // to the paper and, for landscape, to the document.
                        paper.Orientation = page.Orientation;
                        PageLayoutControl.Printer.Paper = paper;
                        if (page.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                        {
                            printDocument.DefaultPageSettings.Landscape = true;
                        }
                    }
                    // In the getter the handler is attached only while a new document is being
                    // built, so later reads do not attach it a second time.
                    printDocument.PrintPage += new PrintPageEventHandler(document_PrintPage);
                }

                return printDocument;
            }
            set
            {
                // Assigning resets the page counter. Null detaches the handler from the cached
                // document; any other value is stored and gets the handler.
                m_CurrentPrintPage = 0;
                if (value == null && printDocument != null)
                {
                    printDocument.PrintPage -= new PrintPageEventHandler(document_PrintPage);
                }
                // A non-null document is stored as is: none of the getter's paper matching runs
                // for it, and later reads return it unchanged.
                printDocument = value;
                if (value != null)
                    printDocument.PrintPage += document_PrintPage;
            }
        }
        /// <summary>
        /// One-based index of the tile last rendered; document_PrintPage increments it before
        /// drawing, and both accessors of CurrentPrintDocument reset it to zero.
        /// </summary>
        public static short m_CurrentPrintPage = 0;
        /// <summary>
        /// Renders one tile of the layout per PrintPage event, drawing straight into the printer's
        /// device context through the active view.
        /// </summary>
        static void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Tile mapping splits a page larger than the paper into several printer pages, and the
            // page counter walks through those pages.
            PageLayoutControl.PageLayout.Page.PageToPrinterMapping = esriPageToPrinterMapping.esriPageMappingTile;

            // The horizontal DPI is used as the output resolution and truncated to short for the
            // ArcGIS calls.
            short dpi = (short)e.Graphics.DpiX;
            IEnvelope deviceRect = new EnvelopeClass();
            IPage page = PageLayoutControl.PageLayout.Page;

            // The total tile count is recomputed on each event, after the tile mapping above is in
            // place.
            short tilePageCount = PageLayoutControl.get_PrinterPageCount(0);   //重新计算总页数
            m_CurrentPrintPage++;
            IPrinter printer = m_Printer;
            // GetDeviceBounds yields the pixel rectangle of this tile at the graphics DPI, using
            // m_Printer, so CurrentPrinter must be set before printing.
            page.GetDeviceBounds(printer, m_CurrentPrintPage, 0, dpi, deviceRect);
            double xmin, ymin, xmax, ymax;
            deviceRect.QueryCoords(out xmin, out ymin, out xmax, out ymax);
            tagRECT r1;
            // tagRECT holds integer pixel coordinates, so the envelope corners are truncated
            // toward zero.
            r1.bottom = (int)ymax;
            r1.left = (int)xmin;
            r1.top = (int)ymin;
            r1.right = (int)xmax;
            IEnvelope deviceBounds = new EnvelopeClass();
            // GetPageBounds gives the part of the layout page that belongs to this tile, and
            // Output draws that part into the device rectangle.
            page.GetPageBounds(printer, m_CurrentPrintPage, 0, deviceBounds);
            // While the HDC is held the Graphics object cannot be used, so it is released right
            // after Output.
            System.IntPtr ptrDC = e.Graphics.GetHdc();
            PageLayoutControl.ActiveView.Output((int)ptrDC.ToInt64(), dpi, ref r1, deviceBounds, new CancelTrackerClass());
            e.Graphics.ReleaseHdc(ptrDC);
            // Printing continues while the counter is below the total. With 3 tiles, the events at
            // counter 1 and 2 ask for more pages and the event at counter 3 ends the job.
            if (m_CurrentPrintPage < tilePageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
        /// <summary>
        /// Layout control whose page, printer and active view the members above read; it must be
        /// assigned before CurrentPrintDocument is read or a page prints.
        /// </summary>
        public static IPageLayoutControl2 PageLayoutControl;

        #region 打印机属性
        /// <summary>
        /// Looks the printer up by DeviceID in WMI's Win32_Printer class and returns its status,
        /// port and driver name.
        /// </summary>
        internal static PrinterProperty GetPrinterProperty(string PrinterDevice)
        {
            PrinterStatus nStatus=new PrinterStatus();
            // Backslashes and single quotes are escaped because the id sits inside a quoted WMI
            // object path, so a name with one backslash gets two; a null device name becomes an
            // empty id.
            string deviceId = (PrinterDevice ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            string strClassName = "win32_printer.DeviceId='" + deviceId + "'";
            ManagementObject oMgt = new ManagementObject(strClassName);
            // Get fetches the instance and throws if no printer has that id, so the properties
            // below are read only for an existing printer.
            oMgt.Get();
            //PrinterStatus.Idle 代表打印机当前状态“闲置”, PrinterStatus.Paused 代表打印机当前状态“已暂停”
            nStatus = (PrinterStatus)Convert.ToInt32(oMgt.Properties["PrinterStatus"].Value);
            //端口
            string portName = oMgt.Properties["PortName"].Value.ToString();
            // The numeric PrinterStatus is cast to the PrinterStatus enum and passed on as its
            // name text, and DriverName becomes the property's Type.
            string driverName = oMgt.Properties["DriverName"].Value.ToString();
            return new PrinterProperty(nStatus.ToString(), portName, driverName);
        }
        #endregion
        /// <summary>
        /// Form, size and units captured by CurrentPrintDocument when it builds the document.
        /// m_oldPageFormID picks the branch used to re-match the paper size, while the width,
        /// height and units are only written in this class.
        /// </summary>
        public static esriPageFormID m_oldPageFormID = esriPageFormID.esriPageFormSameAsPrinter;
        public static double m_oldWidth = 0;
        public static double m_oldHeight = 0;
        public static esriUnits m_oldUnits = esriUnits.esriMeters;
    }
}
