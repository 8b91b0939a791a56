/*
 * Adds a print command that opens a print dialog for the page layout control behind the host.
 * OnCreate builds a hook helper and keeps it only if it yields an active view, then fetches the
 * page layout control through the application's framework hook. OnClick finds the frame holding
 * the focus map, converts its envelope from page units to points, and hands that envelope, the
 * page and the control to PrintForm. Shared print state lives in CommonPrintSetting: the current
 * printer is seeded from the control only when none is set, and the current print document is
 * cleared after the dialog closes.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using Alvono.Framework;
using Alvono.GIS.Framework;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for PrintCommand.
    /// </summary>
    [Guid("55bbc5ea-117b-4cfd-870e-3785656d6a7d")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PrintCommand")]
    public sealed class PrintCommand : AlvonoCommand
    {
        private IHookHelperEx m_hookHelper;
        /// <summary>
        /// Set in OnCreate; stays null when no usable hook helper was kept, which makes OnClick
        /// return at once.
        /// </summary>
        private IPageLayoutControl2 m_PageLayoutControl;

        #region COM Registration Function(s)
        [ComRegisterFunction, ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction, ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryUnregistration(registerType);
        }

        static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Register(regKey);

        }
        static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Unregister(regKey);
        }
        #endregion
        public PrintCommand()
        {
            m_category = "打印";
            m_caption = "打印...";
            m_message = "打印..";
            m_toolTip = "打印..";
            // The full type name, namespace included, serves as the command's unique name.
            m_name = (this.GetType()).FullName;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            try
            {
                // Each OnCreate call builds a fresh helper; an exception while attaching the hook,
                // or a hook with no active view, leaves m_hookHelper null.
                m_hookHelper = new HookHelperExClass();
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

            // m_enabled records whether a usable helper was kept; the Enabled override below
            // computes its own answer.
            if (m_hookHelper == null)
            {
                m_enabled = false;
            }
            else
            {
                m_enabled = true;
            }

            if (m_hookHelper != null)
            {
                // The control comes from the framework's hook rather than the hook passed in; if
                // that object is not an IPageLayoutControl2 the field stays null.
                m_PageLayoutControl = m_hookHelper.Application.Framework.Hook as IPageLayoutControl2;
            }
        }

        public override void OnClick()
        {
            if (m_PageLayoutControl == null)
            {
                return;
            }

            IUnitConverter convert = new UnitConverterClass();
            // FindFrame locates the graphics element hosting the focus map on the layout; the
            // envelope of its geometry gives the frame's extent in page units.
            IFrameElement frameElement=(m_PageLayoutControl.ActiveView as IGraphicsContainer).FindFrame(m_PageLayoutControl.ActiveView.FocusMap);
            IElement element = frameElement as IElement;
            IGeometry geometry = element.Geometry;
            IEnvelope envelope = geometry.Envelope;


            IEnvelope normalEnvelope = new EnvelopeClass();
            // Each bound is converted on its own from the page's units to points; with page units
            // in inches, an XMin of 1 becomes 72.
            normalEnvelope.XMin = convert.ConvertUnits(envelope.XMin,m_PageLayoutControl.Page.Units, esriUnits.esriPoints);
            normalEnvelope.XMax = convert.ConvertUnits(envelope.XMax, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);
            normalEnvelope.YMin = convert.ConvertUnits(envelope.YMin, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);
            normalEnvelope.YMax = convert.ConvertUnits(envelope.YMax, m_PageLayoutControl.Page.Units, esriUnits.esriPoints);

            PrintForm printForm = new PrintForm();

            // The printer is seeded only once, so a printer chosen on an earlier click is kept,
            // while the control reference is refreshed on every click.
            if (CommonPrintSetting.CurrentPrinter == null)
            {
                CommonPrintSetting.CurrentPrinter = m_PageLayoutControl.Printer;
            }
            CommonPrintSetting.PageLayoutControl = m_PageLayoutControl;

            printForm.PageLayoutControl = m_PageLayoutControl;
            printForm.FrameEnvelope = normalEnvelope;
            printForm.Page = m_PageLayoutControl.Page;
            PrintDocument printDoc=CommonPrintSetting.CurrentPrintDocument;
            // ShowDialog blocks until the form closes, so the print document is cleared only after
            // the user prints or cancels.
            printForm.ShowDialog();
            printForm.Dispose();
            CommonPrintSetting.CurrentPrintDocument = null;
        }

        public override bool Enabled
        {
            get
            {
                // Requires a kept hook helper, at least one layer in the focus map and at least
                // one installed printer; the checks short-circuit left to right, so a null helper
                // is never dereferenced.
                if (m_hookHelper != null && m_hookHelper.ActiveView.FocusMap.LayerCount > 0 && PrinterSettings.InstalledPrinters.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
