/*
 * Drag tool that pans the page layout view. A left-button press starts a screen-display pan at the
 * page point under the cursor, mouse moves drag the display along, and the release ends the pan,
 * stores the resulting extent and redraws. The three mouse handlers share the m_bInUse flag, so
 * moves and the release act only between a left-button press and the next release. They also swap
 * the tool cursor between a resting and a moving image. The hook helper set in OnCreate supplies
 * the active view to every handler and to Enabled, so OnCreate has to run before the tool is used.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Output;
using Alvono.GIS.Framework;


namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for PanPageTool.
    /// </summary>
    [Guid("0e27db75-1b41-4f89-bdda-1d45464a6ea8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PanPageTool")]
    public sealed class PanPageTool : AlvonoTool
    {
        #region COM Registration Function(s)
        /// <summary>
        /// Runs during COM registration of the assembly and adds this class's CLSID key to the
        /// ArcGIS ControlsCommands component category.
        /// </summary>
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        /// <summary>
        /// Mirror of RegisterFunction for COM unregistration; removes the same CLSID key from the
        /// category.
        /// </summary>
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
            // The doubled braces in the format string are escapes that produce literal braces,
            // giving a key of the form HKEY_CLASSES_ROOT\CLSID\{guid} from the class's Guid
            // attribute.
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
        /// Set in OnCreate; every handler and Enabled read the active view through it.
        /// </summary>
        private GIS.Framework.IHookHelperEx m_hookHelper;
        /// <summary>
        /// Resting cursor, restored on mouse up.
        /// </summary>
        private System.Windows.Forms.Cursor m_pCursor;
        /// <summary>
        /// Cursor shown while a drag is in progress, loaded from the PanMoving.cur resource.
        /// </summary>
        private System.Windows.Forms.Cursor m_pCursorMoving;
        /// <summary>
        /// True only between a left-button press and the following mouse up; gates OnMouseMove and
        /// OnMouseUp.
        /// </summary>
        private bool m_bInUse;

        public PanPageTool()
        {
            base.m_category = "布局"; //localizable text
            base.m_caption = "移动页面";  //localizable text 
            base.m_message = "移动页面";  //localizable text
            base.m_toolTip = "移动页面";  //localizable text
            base.m_name = base.GetType().Name;

            // Bitmap and cursors come from embedded resources named after the type. If one is
            // missing, the exception is only traced, and the fields after the failing load stay
            // unset.
            try
            {
                string bitmapResourceName = base.GetType().Name + ".bmp";
                base.m_bitmap = new Bitmap(base.GetType(), bitmapResourceName);

                this.m_pCursor = new System.Windows.Forms.Cursor(base.GetType(), this.GetType().Name + ".cur");
                m_pCursorMoving = new System.Windows.Forms.Cursor(base.GetType(), "PanMoving.cur");
                // The mouse handlers later switch base.m_cursor between the two loaded cursors.
                base.m_cursor = this.m_pCursor;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "Invalid Bitmap");
            }
        }

        #region Overriden Class Methods

        /// <summary>
        /// Occurs when this tool is created
        /// </summary>
        /// <param name="hook">Instance of the application</param>
        public override void OnCreate(object hook)
        {
            // Only the first call creates the helper; a later call just points the existing helper
            // at the new hook.
            if (m_hookHelper == null)
                m_hookHelper = new GIS.Framework.HookHelperExClass();
            m_hookHelper.Hook = hook;
        }

        /// <summary>
        /// Occurs when this tool is clicked
        /// </summary>
        public override void OnClick()
        {
            m_hookHelper.DisplayStatusInfo("移动页面");
        }

        public override bool Enabled
        {
            get
            {
                // Enabled only while the active view is a page layout, so the pan never runs
                // against a plain map view.
                if (m_hookHelper.ActiveView is IPageLayout)
                    return true;
                else
                    return false;
            }
        }

        public override void OnMouseDown(int Button, int Shift, int X, int Y)
        {
            // Button 1 is the left button. Other buttons leave the flag false, so the following
            // moves and release are ignored.
            if (Button == 1)
            {
                IPoint pout;
                IActiveView pView = m_hookHelper.ActiveView;
                // Converts the pixel position into page coordinates so the pan anchor is in the
                // same space as the display extent.
                pout = pView.ScreenDisplay.DisplayTransformation.ToMapPoint(X, Y);
                pView.ScreenDisplay.PanStart(pout);
                this.m_cursor = m_pCursorMoving;
                this.m_bInUse = true;
            }
        }

        public override void OnMouseMove(int Button, int Shift, int X, int Y)
        {
            // Without this check, plain hovering would call PanMoveTo with no pan started.
            if (this.m_bInUse == true)
            {
                IActiveView pView = m_hookHelper.ActiveView;
                pView.ScreenDisplay.PanMoveTo(pView.ScreenDisplay.DisplayTransformation.ToMapPoint(X, Y));
            }

        }

        public override void OnMouseUp(int Button, int Shift, int X, int Y)
        {
            if (m_bInUse == true)
            {
                // Cleared first so a second mouse up does not call PanStop again.
                m_bInUse = false;
                this.m_cursor = m_pCursor;
                IActiveView pView = m_hookHelper.ActiveView;
                // PanStop ends the drag and returns the envelope now visible. Assigning it to
                // Extent and refreshing makes the panned position the view's actual extent.
                IEnvelope pExtent = pView.ScreenDisplay.PanStop();

                pView.Extent = pExtent;
                pView.Refresh();
            }
        }

        #endregion
    }
}
