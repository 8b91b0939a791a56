/*
 * Zooms a page layout view into a rectangle dragged with the left button, or into half the current
 * extent centred on a single click. OnMouseDown starts an envelope rubber band in
 * m_pDisplayFeedback, OnMouseMove stretches it, and OnMouseUp stops it, clears the field and sets
 * the view extent. Refresh and Deactivate also use that field, so it holds feedback only from a
 * left press until the next release or deactivation. OnCreate binds the host hook to a helper that
 * every handler reads the active view from. Static methods handle CLSID registration.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

using Alvono.GIS.Framework;
using Alvono.Framework;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for ZoomInPageTool.
    /// </summary>
    [Guid("799bf298-05f5-4605-9993-666db54b6c1c")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.ZoomInPageTool")]
    public sealed class ZoomInPageTool : AlvonoTool
    {
        #region 类成员

        /// <summary>
        /// Alvono.GIS.Framework.IHookHelperEx 对象
        /// </summary>
        IHookHelperEx m_hookHelper = null;

        /// <summary>
        /// Holds the rubber band of a drag in progress, and is null otherwise. Every mouse, refresh
        /// and deactivate handler checks it before acting.
        /// </summary>
        IDisplayFeedback m_pDisplayFeedback = null;
        #endregion

        #region COM 注册函数
        /// <summary>
        /// Required by COM
        /// </summary>
        /// <param name="registerType"></param>
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        /// <summary>
        /// Required by COM
        /// </summary>
        /// <param name="registerType"></param>
        [ComVisible(false)]
        [ComUnregisterFunction()]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryUnregistration(registerType);
        }

        static void ArcGISCategoryRegistration(Type registerType)
        {
            // The doubled braces produce literal braces, giving HKEY_CLASSES_ROOT\CLSID\{guid} for
            // the type's GUID.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Register(regKey);
        }

        static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            ControlsCommands.Unregister(regKey);
        }
        #endregion

        /// <summary>
        /// Alvono.CommonPlugCenter.LayoutDisplayPluginLib.ZoomInPageTool 构数对象
        /// </summary>
        public ZoomInPageTool()
        {
            m_category = "布局";
            m_caption = "放大页面";
            m_message = "放大页面";
            m_toolTip = "放大页面";
            m_name = this.GetType().Name;
            try
            {
                string bitmapResourceName = this.GetType().Name + ".bmp";
                m_bitmap = new System.Drawing.Bitmap(this.GetType(), bitmapResourceName);
                // The cursor loads in the same try block as the bitmap, so a missing bitmap
                // resource also skips loading the cursor. Either failure is only traced.
                m_cursor = new System.Windows.Forms.Cursor(this.GetType(), this.GetType().Name + ".cur");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "Invalid Bitmap");
            }
        }

        #region Overridden Class Methods

        /// <summary>
        /// Alvono.Framework.AlvonoTool 的重载成员 。 
        /// 对于工具链，将基于 COM 的钩子对象作为输入参数激活基于COM的工具对象  。
        /// </summary>
        /// <param name="hook">应用程序对象，一般对于ARCGIS对象为 IApplication 接口的实例 。</param>
        public override void OnCreate(object hook)
        {
            // Unlike the commands, there is no null check here. The helper is created once and the
            // hook is assigned even when it is null.
            if (m_hookHelper == null)
                m_hookHelper = new HookHelperExClass();

            m_hookHelper.Hook = hook;
        }
        /// <summary>
        /// AlvonoTool 的重载成员 。 
        /// </summary>
        public override void OnClick()
        {
        }
        /// <summary>
        /// AlvonoTool 的重载成员 。 
        /// </summary>
        public override void OnMouseDown(int Button, int Shift, int X, int Y)
        {
            // Button value 1 is the left button, so other buttons start nothing. A second press
            // while feedback exists does not restart the drag.
            if (Button == 1)
            {
                IActiveView pActiveView = m_hookHelper.ActiveView;
                // Screen pixels are converted to page coordinates, because the feedback and the
                // extent work in those units.
                IPoint pPoint = pActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(X, Y);   //点
                if (m_pDisplayFeedback == null)
                {
                    m_pDisplayFeedback = new NewEnvelopeFeedbackClass();
                    m_pDisplayFeedback.Display = pActiveView.ScreenDisplay;
                    (m_pDisplayFeedback as INewEnvelopeFeedback).Start(pPoint);
                }
            }
        }
        /// <summary>
        /// AlvonoTool 的重载成员 。 
        /// </summary>
        public override void OnMouseMove(int Button, int Shift, int X, int Y)
        {
            // Moves with no drag under way are ignored.
            if (m_pDisplayFeedback != null)
            {
                IActiveView pActiveView = m_hookHelper.ActiveView;
                IPoint pPoint = pActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(X, Y);   //点
                m_pDisplayFeedback.MoveTo(pPoint);
            }
        }
        /// <summary>
        /// AlvonoTool 的重载成员 。 
        /// </summary>
        public override void OnMouseUp(int Button, int Shift, int X, int Y)
        {
            if (m_pDisplayFeedback != null)
            {
                //边框对象
                IEnvelope pEnvelope = (m_pDisplayFeedback as INewEnvelopeFeedback).Stop();
                // The field is cleared right after Stop, so the next left press starts fresh
                // feedback.
                m_pDisplayFeedback = null;

                //在客户区缩放
                IActiveView pActiveView = m_hookHelper.ActiveView;

                // A click without a drag gives a null, empty, zero-width or zero-height envelope.
                // In that case the current extent is scaled by 0.5 as a ratio and centred on the
                // click. For example, a 20 by 10 extent becomes 10 by 5 around the clicked point,
                // which doubles the magnification.
                if ((pEnvelope == null) || pEnvelope.IsEmpty || (pEnvelope.Width == 0) || (pEnvelope.Height == 0))
                {
                    //坐标点
                    IPoint pPoint = pActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(X, Y);
                    //确定边框的大小
                    pEnvelope = pActiveView.Extent;
                    pEnvelope.Expand(0.5, 0.5, true);
                    pEnvelope.CenterAt(pPoint);
                }

                // Assigning the extent applies the zoom, and Refresh redraws the view at the new
                // extent.
                pActiveView.Extent = pEnvelope;
                pActiveView.Refresh();
            }
        }

        /// <summary>
        /// AlvonoTool 的重载成员 。 
        /// </summary>
        public override bool Enabled
        {
            get 
            {
                // True only for a page layout view, so the tool zooms only within a layout.
                if (m_hookHelper.ActiveView is IPageLayout) return true;
                return false;
            }
        }

        /// <summary>
        /// During a drag, the host's device context is passed to the feedback. With no drag under
        /// way, nothing is drawn.
        /// </summary>
        public override void Refresh(int hDC)
        {
            if (m_pDisplayFeedback != null)
            {
                m_pDisplayFeedback.Refresh(hDC);
            }
            
        }

        public override bool Deactivate()
        {
            if (m_pDisplayFeedback != null)
            {
                // An interrupted drag is refreshed with a zero handle and then dropped, so a press
                // after reactivation starts a new rectangle. Returning true lets the tool be
                // deactivated.
                m_pDisplayFeedback.Refresh(0);
                m_pDisplayFeedback = null;
            }
            return true;
        }

        #endregion
    }
}
