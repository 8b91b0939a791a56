/*
 * Adds a command that zooms the page layout view in by a fixed step of 20 percentage points per
 * click. The constructor sets the display strings and tries to load an embedded bitmap. OnCreate
 * wraps the host hook in a hook helper, which OnClick and Enabled both read to reach the active
 * view, so OnCreate must run before either. The COM registration functions record the class's
 * CLSID key with the controls command category.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using Alvono.Framework;
using Alvono.GIS.Framework;
using System.Windows.Forms;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for FixedZoomInPageCommand.
    /// </summary>
    [Guid("2d1f4108-a443-4fe3-bc1f-9af9d2e1cb96")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.FixedZoomInPageCommand")]
    public sealed class FixedZoomInPageCommand : AlvonoCommand
    {
        /// <summary>
        /// Created on the first OnCreate and kept; later OnCreate calls only replace its Hook.
        /// </summary>
        private IHookHelperEx m_hookHelper;

        #region COM Registration Function(s)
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

        static void ArcGISCategoryRegistration(Type registerType)
        {
            // Doubled braces emit literal braces, so the key reads HKEY_CLASSES_ROOT\CLSID\{guid},
            // with the class's Guid attribute value inside.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Register(regKey);

        }
        static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Unregister(regKey);
        }
        #endregion

        public FixedZoomInPageCommand()
        {
            m_category = "布局";
            m_caption = "固定放大";  //localizable text
            m_message = "固定放大";  //localizable text 
            m_toolTip = "固定放大";  //localizable text
            m_name = (this.GetType()).Name; //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
            try
            {
                // The bitmap is looked up as a manifest resource named after the class plus .bmp,
                // in this type's namespace; if it is absent the exception is only traced and the
                // command has no image.
                string bitmapResourceName = GetType().Name + ".bmp";
                m_bitmap = new Bitmap(GetType(), bitmapResourceName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "Invalid Bitmap");
            }
        }

        public override void OnCreate(object hook)
        {
            // A null hook returns early and leaves any earlier helper and its hook untouched.
            if (hook == null)
                return;

            if (m_hookHelper == null)
            {
                m_hookHelper = new HookHelperExClass();
            }
            m_hookHelper.Hook = hook;
        }

        public override void OnClick()
        {
            IPageLayout pageLayout = m_hookHelper.ActiveView as IPageLayout;
            // ZoomPercent is truncated to an integer before the step is added, so 137.6 percent
            // becomes 157 percent.
            pageLayout.ZoomToPercent((int)pageLayout.ZoomPercent + 20);
        }

        public override bool Enabled
        {
            get
            {
                // The command is enabled only while the active view is a page layout; with a map
                // view active it is greyed out.
                if (m_hookHelper.ActiveView is IPageLayout)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
