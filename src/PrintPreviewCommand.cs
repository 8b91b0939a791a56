/*
 * Command that opens a print preview window for the page layout control found through the
 * application hook. OnCreate binds the hook helper, caches the layout control and subscribes to
 * the application's document-changed event, which clears the shared
 * CommonPrintSetting.CurrentPrintDocument. OnClick stores the layout control and its printer in
 * CommonPrintSetting and shows that shared document in a PrintPreviewDialog. document_PrintPage
 * renders one printer tile per call onto the printer device context, counting pages in
 * m_iCurrentPrintPage and asking for more pages until the layout's tile count is reached.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.Carto;


using ESRI.ArcGIS.Controls;

using Alvono.Framework;
using Alvono.GIS.Framework;

using DevExpress.XtraEditors;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for PrintPreviewCommand.
    /// </summary>
    [Guid("4ad8a382-d97d-480f-828b-f357e963f805")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PrintPreviewCommand")]
    public sealed class PrintPreviewCommand : AlvonoCommand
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
        /// Null when the framework hook is not a page layout control, which makes OnClick and
        /// document_PrintPage return at once.
        /// </summary>
        private IPageLayoutControl2 m_PageLayoutControl;
        /// <summary>
        /// One-based number of the page last rendered; incremented before each page is drawn.
        /// </summary>
        private short m_iCurrentPrintPage;
        public PrintPreviewCommand()
        {
            m_category = "File"; //localizable text
            m_caption = "打印预览...";  //localizable text
            m_message = "This should work in ArcMap/MapControl/PageLayoutControl"; //localizable text
            m_toolTip = "预览打印结果"; //localizable text
            m_name = "PrintPreview"; //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
        }

        /// <summary>
        /// Occurs when this command is created
        /// </summary>
        /// <param name="hook">Instance of the application</param>
        public override void OnCreate(object hook)
        {
            // A null hook leaves the helper, the layout control and m_enabled untouched.
            if (hook == null)
                return;

            // Any exception while binding the hook, or a hook with no active view, resets the
            // helper to null so the command ends up disabled.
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

            // The as-cast yields null, not an exception, when the hook is some other control.
            m_PageLayoutControl = m_hookHelper.Application.Framework.Hook as IPageLayoutControl2;

            IGISApplicationEvents pGisApplication = m_hookHelper.Application as IGISApplicationEvents;
            // Each document change drops the cached shared print document.
            pGisApplication.OnMapDocumentChangedEvent += new OnMapDocumentChangedEventHandler(pGisApplication_OnMapDocumentChangedEvent);
        }

        void pGisApplication_OnMapDocumentChangedEvent(string sMapDocument)
        {
            CommonPrintSetting.CurrentPrintDocument = null;
        }

        /// <summary>
        /// Occurs when this command is clicked
        /// </summary>
        public override void OnClick()
        {
            if (m_PageLayoutControl == null)
                return;


            {
                // With no printer on the layout control, the user is told and no dialog opens.
                if (m_PageLayoutControl.Printer == null)
                {
                    XtraMessageBox.Show("无打印机!", "打印预览", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // A new dialog per click, sized 800 by 600 and never smaller than 375 by 250;
            // ShowDialog blocks until the preview closes, and Dispose then frees it.
            PrintPreviewDialog pDialog = new PrintPreviewDialog();
            pDialog.ClientSize = new System.Drawing.Size(800, 600);
            pDialog.Location = new System.Drawing.Point(29, 29);
            pDialog.Name = "打印预览对话框";
            pDialog.MinimumSize = new System.Drawing.Size(375, 250);
            pDialog.UseAntiAlias = true;

            //用来调用设置打印
            CommonPrintSetting.PageLayoutControl = m_PageLayoutControl;
            // The layout's current printer replaces any printer stored earlier, including one set
            // by the settings command; both values are assigned before the shared document is
            // read.
            CommonPrintSetting.CurrentPrinter = m_PageLayoutControl.Printer;
            pDialog.Document = CommonPrintSetting.CurrentPrintDocument;
            pDialog.ShowDialog();
            pDialog.Dispose();
        }

        private void dlgPrintPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Disable this command if nothing is in the map.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Requires a bound helper, at least one layer in the focus map and at least one
                // printer installed on the machine. The null test comes first so short-circuit
                // evaluation avoids touching a missing helper.
                if (m_hookHelper != null && m_hookHelper.ActiveView.FocusMap.LayerCount > 0 && System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
                    return true;
                else
                    return false;
            }
        }

        #region Overriden Class Methods

        private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            if (m_PageLayoutControl == null)
                return;

            //先处理当前页范文和属性
            m_PageLayoutControl.PageLayout.Page.PageToPrinterMapping = esriPageToPrinterMapping.esriPageMappingTile;

            // Printer resolution truncated to short, e.g. 600.0 becomes 600. It is used both for
            // the device bounds and for the output resolution.
            short sDPI = (short)e.Graphics.DpiX;
            IEnvelope pEnvelope = new EnvelopeClass();
            IPage ppage = m_PageLayoutControl.PageLayout.Page;


            short mPrintPageCount;

            // Tile count for the page with zero overlap; under tile mapping, a page larger than
            // the paper spans several sheets.
            mPrintPageCount = m_PageLayoutControl.get_PrinterPageCount(0d);
            // Incremented before use, so the first call draws page 1.
            m_iCurrentPrintPage++;

            IPrinter pprinter = m_PageLayoutControl.Printer;

            // Fills pEnvelope with the pixel bounds of this tile on the printer at sDPI.
            ppage.GetDeviceBounds(pprinter, m_iCurrentPrintPage, 0.0, sDPI, pEnvelope);

            tagRECT DeviceRect;
            double XMin, YMin, XMax, YMax;
            pEnvelope.QueryCoords(out XMin, out YMin, out XMax, out YMax);
            // Envelope coordinates are copied into a GDI rectangle with YMin as top, because
            // device pixel rows grow downward.
            DeviceRect.bottom = (int)YMax;
            DeviceRect.left = (int)XMin;
            DeviceRect.top = (int)YMin;
            DeviceRect.right = (int)XMax;


            IEnvelope mEnvelope = new EnvelopeClass();
            // Page-unit extent of the same tile, which Output draws into the device rectangle.
            ppage.GetPageBounds(pprinter, m_iCurrentPrintPage, 0.0, mEnvelope);

            // The raw device context is taken for Output and must be released before the Graphics
            // object is used again.
            IntPtr mDC = e.Graphics.GetHdc();
            m_PageLayoutControl.ActiveView.Output((int)mDC, sDPI, ref DeviceRect, mEnvelope, new CancelTrackerClass());
            e.Graphics.ReleaseHdc(mDC);
            // With 4 tiles, calls 1 to 3 ask for another page and call 4 ends the job.
            if (m_iCurrentPrintPage < mPrintPageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
        #endregion

    }
}
