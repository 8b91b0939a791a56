/*
 * Command that opens a page and printer setup dialog for the page layout control and applies the
 * choices to the layout page, the layout's printer and the shared print settings. OnCreate binds
 * the hook and caches the layout control. OnClick measures the focus map's frame in points, seeds
 * CommonPrintSetting, and hands frame and page to PrintSetupForm. On OK it can build an EMF
 * printer whose paper is attached to the chosen system printer and form, then sets page units,
 * orientation and size: same as printer, custom, or a standard form that may switch to
 * same-as-printer. Finally it tells the view the printer changed, copies settings into the shared
 * print document and zooms to the whole page.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.SystemUI;

using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;



using ESRI.ArcGIS.Controls;
using Alvono.Framework;
using Alvono.GIS.Framework;



namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
	/// <summary>
	/// Summary description for PrintSettingCommand.
	/// </summary>
	[Guid("5d0f9a9b-acbf-4cbf-9e1a-a85ec847f035")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PrintSettingCommand")]
    public sealed class PrintSettingCommand : AlvonoCommand
	{
        #region COM Registration Function(s)
        /// <summary>
        /// Runs during COM registration and adds the CLSID key to the ArcGIS ControlsCommands
        /// component category.
        /// </summary>
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryUnregistration(registerType);
        }

        #region ArcGIS Component Category Registrar generated code
        /// <summary>
        /// Required method for ArcGIS Component Category registration -
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            // Doubled braces are format escapes, so the key ends in the GUID wrapped in literal
            // braces.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Register(regKey);
        }
        /// <summary>
        /// Required method for ArcGIS Component Category unregistration -
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Unregister(regKey);
        }

        #endregion
        #endregion
		/// <summary>
		/// Null when the hook is missing, fails to bind or has no active view; Enabled then reports
		/// false.
		/// </summary>
		private GIS.Framework.IHookHelperEx m_hookHelper;
		/// <summary>
		/// Null when the framework hook is not a page layout control; OnClick then does nothing.
		/// </summary>
		private IPageLayoutControl2 m_PageLayoutControl;

		public PrintSettingCommand()
		{
            m_category = "布局";
            m_caption = "页面和打印机设置...";
            m_message = "页面和打印机设置";
            m_toolTip = "页面和打印机设置";
            m_name = base.GetType().Name;
            
            // A missing bitmap resource is only traced, and the command is left without an image.
            try
            {
                string bitmapResourceName = base.GetType().Name + ".bmp";
                m_bitmap = new Bitmap(base.GetType(), bitmapResourceName);

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "Invalid Bitmap");
            }
        }

		#region Overriden Class Methods

		/// <summary>
		/// Occurs when this command is created
		/// </summary>
		/// <param name="hook">Instance of the application</param>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            // Any exception while binding, or a hook with no active view, resets the helper to
            // null so the command stays disabled.
            try
            {
                m_hookHelper = new GIS.Framework.HookHelperExClass();
                m_hookHelper.Hook = hook;
                if (m_hookHelper.ActiveView == null)
                {
                    m_hookHelper = null;
                }
            }
            catch
            {
                m_hookHelper = null;
            }

            if (m_hookHelper == null)
                m_enabled = false;
            else
                m_enabled = true;

            if (m_hookHelper == null)
                return;

            // The as-cast yields null, not an exception, for any other kind of control.
            m_PageLayoutControl = m_hookHelper.Application.Framework.Hook as IPageLayoutControl2;
        }

		/// <summary>
		/// Occurs when this command is clicked
		/// </summary>
        public override void OnClick()
        {

            if (m_PageLayoutControl == null)
                return;

            // Converter used to express the frame envelope in points.
            IUnitConverter pcunitconvert = new UnitConverterClass();

            // FindFrame returns the frame element that holds the focus map; its geometry gives the
            // frame's place on the page.
            IFrameElement pMapFrame = (m_PageLayoutControl.ActiveView as IGraphicsContainer).FindFrame(m_PageLayoutControl.ActiveView.FocusMap);
            IElement element = pMapFrame as IElement;

            IGeometry geo = element.Geometry;
            IEnvelope env = geo.Envelope;
            IEnvelope framepos = new EnvelopeClass();
            // Each edge is converted from page units into points, e.g. an XMin of 1 inch becomes
            // 72.
            framepos.XMin = pcunitconvert.ConvertUnits(env.XMin, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);
            framepos.XMax = pcunitconvert.ConvertUnits(env.XMax, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);
            framepos.YMin = pcunitconvert.ConvertUnits(env.YMin, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);
            framepos.YMax = pcunitconvert.ConvertUnits(env.YMax, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);

            PrintSetupForm printSetupForm = new PrintSetupForm();

            // Keeps a printer stored earlier by this or the preview command; only when none is
            // stored does it fall back to the layout's printer.
            if (CommonPrintSetting.CurrentPrinter == null)
            {
                CommonPrintSetting.CurrentPrinter = m_PageLayoutControl.Printer;
            }
            CommonPrintSetting.PageLayoutControl = m_PageLayoutControl;
            printSetupForm.FrameEnvelope = framepos;
            printSetupForm.Page = m_PageLayoutControl.Page;

            ESRI.ArcGIS.Carto.IPage pCurPage = m_PageLayoutControl.Page;
            // All changes happen only when the dialog returns OK; on Cancel the form is just
            // disposed.
            if (printSetupForm.ShowDialog() == DialogResult.OK)
            {

                //全部设置从界面上取出来
                System.Drawing.Printing.PrintDocument printDocument = printSetupForm.currentPrintDocument;

                //设置打印机端输出符合页面要求的纸张
                IPaper pprinterpaper = new PaperClass();
                // An empty printer name skips this block, so the layout keeps its printer and
                // CurrentPrinter keeps the value set above.
                if (printSetupForm.PrinterName != "")
                {
                    printDocument.PrinterSettings.PrinterName = printSetupForm.PrinterName;
                    // The dialog's paper size, source and orientation go into the document's
                    // default page settings before they are turned into a DEVMODE below.
                    printDocument.DefaultPageSettings.PaperSize = printSetupForm.PrinterPaperSize.PaperSize;
                    printDocument.DefaultPageSettings.PaperSource = printSetupForm.PaperSource;
                    printDocument.DefaultPageSettings.Landscape = printSetupForm.PaperLandscape;

                    pprinterpaper.PrinterName = printSetupForm.PrinterName;

                    // Attaches the paper to the system printer by passing the DEVMODE and DEVNAMES
                    // handles built from the document's settings, so the paper reflects the chosen
                    // printer, size, source and orientation.
                    pprinterpaper.Attach(printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings).ToInt32(), printDocument.PrinterSettings.GetHdevnames().ToInt32());

                    //横向纸张
                    if (printSetupForm.PaperLandscape)
                    {
                        // Orientation is set from the dialog's paper choice, separate from the
                        // page orientation set later.
                        pprinterpaper.Orientation = (short)esriPrinterOrientation.esriPOLandscape;
                    }
                    else
                    {
                        pprinterpaper.Orientation = (short)esriPrinterOrientation.esriPOPortrait;
                    }

                    // Reset moves the enumerator back to the first of the printer's paper forms.
                    IEnumNamedID enums = pprinterpaper.Forms;
                    enums.Reset();
                    long id = 0;
                    string str;
                    id = enums.Next(out str);
                    // Next returns a form id and puts its name in str; a null name marks the end
                    // of the list. The loop stops at the first id equal to the chosen paper's form
                    // id; if none matches, FormID is not set here.
                    while (str != null)
                    {
                        PrinterPaperSize size = printSetupForm.PrinterPaperSize;
                        if (id == size.PaperFormID)
                        {
                            // Convert.ToInt16 throws OverflowException for an id outside the short
                            // range.
                            pprinterpaper.FormID = Convert.ToInt16(size.PaperFormID);
                            break;
                        }
                        id = enums.Next(out str);
                    }
                    //硬件打印设置
                    IPrinter prt = new EmfPrinterClass();
                    // The attached paper is handed to a new EMF printer, which becomes the
                    // layout's printer.
                    prt.Paper = pprinterpaper;
                    m_PageLayoutControl.Printer = prt;

                    // The shared setting points to the same printer object as the layout control.
                    CommonPrintSetting.CurrentPrinter = prt;
                }

                //打印页面设置:
                pCurPage.Units = printSetupForm.PageUnit;

                // Kept for the form-id checks below, which decide between custom and standard page
                // forms.
                PageSize ppagesize = printSetupForm.PageSize;
                // Page orientation follows the dialog's page choice, not the paper's.
                if (printSetupForm.PageLandscape)
                {
                    pCurPage.Orientation = (short)esriPrinterOrientation.esriPOLandscape;
                }
                else
                {
                    pCurPage.Orientation = (short)esriPrinterOrientation.esriPOPortrait;
                }

                // Width and height start at 0 and stay 0 if no branch or unit case below sets
                // them.
                double doublewidth = 0.0, doubleheight = 0.0;
                PrinterPaperSize printerpapersize = printSetupForm.PrinterPaperSize;
                // When the page follows the paper, the size comes from the printer paper;
                // otherwise it comes from the chosen page size. Each source offers the size in
                // points, inches, centimeters or millimeters, picked by the page unit.
                if (printerpapersize != null && printSetupForm.PageAsPaper)
                {
                    switch (printSetupForm.PageUnit)
                    {
                        case esriUnits.esriPoints:
                            doublewidth = printerpapersize.PointWidth;
                            doubleheight = printerpapersize.PointHeight;
                            break;
                        case esriUnits.esriInches:
                            doublewidth = printerpapersize.InchWidth;
                            doubleheight = printerpapersize.InchHeight;
                            break;
                        case esriUnits.esriCentimeters:
                            doublewidth = printerpapersize.CentimeterWidth;
                            doubleheight = printerpapersize.CentimeterHeight;
                            break;
                        case esriUnits.esriMillimeters:
                            doublewidth = printerpapersize.MillimeterWidth;
                            doubleheight = printerpapersize.MillimeterHeight;
                            break;
                        default:
                            break;
                    }
                }
                else if (!printSetupForm.PageAsPaper)
                {
                    // A null page size leaves width and height at 0.
                    PageSize pageSize = printSetupForm.PageSize;
                    if (pageSize != null)
                    {
                        switch (printSetupForm.PageUnit)
                        {
                            case esriUnits.esriPoints:
                                doublewidth = pageSize.PointWidth;
                                doubleheight = pageSize.PointHeight;
                                break;
                            case esriUnits.esriInches:
                                doublewidth = pageSize.InchWidth;
                                doubleheight = pageSize.InchHeight;
                                break;
                            case esriUnits.esriCentimeters:
                                doublewidth = pageSize.CentimeterWidth;
                                doubleheight = pageSize.CentimeterHeight;
                                break;
                            case esriUnits.esriMillimeters:
                                doublewidth = pageSize.MillimeterWidth;
                                doubleheight = pageSize.MillimeterHeight;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Three outcomes: the page follows the printer paper, the page gets a custom size,
                // or it uses a standard form that may switch to same-as-printer.
                if (printSetupForm.PageAsPaper)
                {
                    // Printable-area visibility is applied only in this same-as-printer case.
                    pCurPage.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                    pCurPage.IsPrintableAreaVisible = printSetupForm.IsPrintableAreaVisible;
                }
                else if (ppagesize.PageFormID == (int)esriPageFormID.esriPageFormCustom)
                {
                    IUnitConverter punitconvert = new UnitConverterClass();
                    doubleheight = punitconvert.ConvertUnits(doubleheight, printSetupForm.PageUnit, pCurPage.Units);
                    doublewidth = punitconvert.ConvertUnits(doublewidth, printSetupForm.PageUnit, pCurPage.Units);
                    pCurPage.PutCustomSize(doublewidth, doubleheight);

                    // FormID is set after PutCustomSize so the page keeps the custom dimensions.
                    pCurPage.FormID = esriPageFormID.esriPageFormCustom;
                    //instance.FormID is changed to esriPageFormCustom, but user's print-settings can't be changed at the same time. We must modify default-page-settings of document.
                    
                    //打印机也要修改纸张大小为自定义
                    int width = System.Convert.ToInt32(punitconvert.ConvertUnits(doublewidth, pCurPage.Units, esriUnits.esriInches) * 100);
                    // Width above and height here are in hundredths of an inch, the unit of
                    // System.Drawing.Printing.PaperSize: a 21 by 29.7 cm page gives 827 by 1169.
                    int height = System.Convert.ToInt32(punitconvert.ConvertUnits(doubleheight, pCurPage.Units, esriUnits.esriInches) * 100);
                    System.Drawing.Printing.PaperSize currentpapersize = new System.Drawing.Printing.PaperSize("自定义", width, height);

                    // The print document gets a matching custom paper, since changing the page
                    // form alone does not change the printer paper.
                    printDocument.DefaultPageSettings.PaperSize = currentpapersize;

                }
                else
                {
                    // Setting the standard form first lets QuerySize report that form's size in
                    // page units; the initial values of 5 are overwritten by the out parameters.
                    pCurPage.FormID = (esriPageFormID)ppagesize.PageFormID;
                    double dbWidth = 5;
                    double dbHeight = 5;
                    pCurPage.QuerySize(out dbWidth, out dbHeight);

                    double hdbWidth = 0;
                    double hdbHeight = 0;
                    // Paper size is read in the paper's own units; both sizes are then converted
                    // to centimeters for comparison.
                    pprinterpaper.QueryPaperSize(out hdbWidth, out hdbHeight);
                    IUnitConverter pcunit = new UnitConverterClass();
                    hdbWidth = pcunit.ConvertUnits(hdbWidth, pprinterpaper.Units, esriUnits.esriCentimeters);
                    hdbHeight = pcunit.ConvertUnits(hdbHeight, pprinterpaper.Units, esriUnits.esriCentimeters);
                    dbWidth = pcunit.ConvertUnits(dbWidth, pCurPage.Units, esriUnits.esriCentimeters);
                    dbHeight = pcunit.ConvertUnits(dbHeight, pCurPage.Units, esriUnits.esriCentimeters);
                    // Sizes match when both sides differ by under 1 cm, either directly or with
                    // width and height swapped. A 21 by 29.7 cm page against 29.7 by 21 cm paper
                    // matches through the swapped test.
                    if ((Math.Abs(hdbWidth - dbWidth) < 1 && Math.Abs(hdbHeight - dbHeight) < 1)
                        || (Math.Abs(hdbWidth - dbHeight) < 1 && Math.Abs(hdbHeight - dbWidth) < 1 )
                        )
                    {
                        //页面尺寸一致，设置页面和打印机纸张一致
                        pCurPage.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                    }

                }
                // StretchGraphicsWithPage decides whether layout elements scale when the page size
                // changes.
                pCurPage.StretchGraphicsWithPage = printSetupForm.StretchGraphicsWithPage;
                // Passes the shared printer, which is the new EMF printer if one was built above,
                // or otherwise the printer stored earlier.
                m_PageLayoutControl.ActiveView.PrinterChanged(CommonPrintSetting.CurrentPrinter);

                System.Drawing.Printing.PrintDocument printDoc = CommonPrintSetting.CurrentPrintDocument;
                if (printDoc != null)
                {
                    // The shared document, if one exists, takes the dialog document's printer and
                    // page settings, including any custom paper size set above.
                    printDoc.PrinterSettings = printDocument.PrinterSettings;
                    printDoc.DefaultPageSettings = printDocument.DefaultPageSettings;
                }

                // Zooming to the whole page shows the new page size and orientation, then the view
                // is redrawn.
                m_PageLayoutControl.ZoomToWholePage();
                m_PageLayoutControl.ActiveView.Refresh();
            }
            // Disposed whether the dialog returned OK or not.
            printSetupForm.Dispose();
        }
		#endregion
        #region Properties
        /// <summary>
        /// Disable this command if the current view is not a PageLayout control.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Enabled only when a helper is bound and the active view is a page layout.
                if (m_hookHelper != null && m_hookHelper.ActiveView is IPageLayout)
                    return true;
                else
                    return false;
            }
        }

        #endregion

		
	}
}
