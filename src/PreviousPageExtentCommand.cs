using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

using Alvono.GIS.Framework;
using Alvono.Framework;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.SystemUI;
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;


namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for PreviousPageExtentCommand.
    /// </summary>
    [Guid("b71fb591-7faa-44ec-8d55-96ccc858d910")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PreviousPageExtentCommand")]
    public sealed class PreviousPageExtentCommand : AlvonoCommand, IBarButtonItem
    {
        #region 类成员

        /// <summary>
        /// Alvono.GIS.Framework.IHookHelperEx 对象
        /// </summary>
        IHookHelperEx m_hookHelper = null;
        #endregion


        #region COM 注册函数
        /// <summary>
        /// Required by COM
        /// </summary>
        /// <param name="registerType"></param>
        [ComVisible(false)]
        [ComRegisterFunction()]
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
            // Doubled braces emit literal braces around the GUID, giving
            // HKEY_CLASSES_ROOT\CLSID\{b71fb591-7faa-44ec-8d55-96ccc858d910}.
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
        /// Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PreviousPageExtentCommand 构数对象
        /// </summary>
        public PreviousPageExtentCommand()
        {
            m_category = "布局";
            m_caption = "返回上一范围";
            m_message = "返回上一范围";
            m_toolTip = "返回上一范围";
            m_name = this.GetType().Name;
            try
            {
                // The icon is an embedded resource named after the class and resolved against this
                // type's namespace; if it is missing, the error is traced and the command has no
                // bitmap.
                string bitmapResourceName = this.GetType().Name + ".bmp";
                m_bitmap = new System.Drawing.Bitmap(this.GetType(), bitmapResourceName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "Invalid Bitmap");
            }
        }

        #region Overridden Class Methods

        /// <summary>
        /// Alvono.Framework.AlvonoCommand 的重载成员 。 
        /// 对于工具链，将基于 COM 的钩子对象作为输入参数激活基于COM的命令对象  。
        /// </summary>
        /// <param name="hook">应用程序对象，一般对于ARCGIS对象为 IApplication 接口的实例 。</param>
        public override void OnCreate(object hook)
        {
            // A null hook leaves the helper unset, so a non-null hook must arrive here before
            // Enabled or OnClick run.
            if (hook == null)
                return;

            // A repeated OnCreate keeps the same helper and only rebinds its hook.
            if (m_hookHelper == null)
                m_hookHelper = new HookHelperExClass();

            m_hookHelper.Hook = hook;
        }

        /// <summary>
        /// 返回上一范围
        /// </summary>
        public override void OnClick()
        {
            // The extent stack belongs to whatever view is active; Enabled restricts clicks to a
            // page layout with an earlier extent.
            IActiveView pActiveView = m_hookHelper.ActiveView;
            IExtentStack pExtentStack = pActiveView.ExtentStack;
            // An empty stack makes the click do nothing.
            if (pExtentStack.CanUndo())
            {                
                pExtentStack.Undo();
                // Redraws the view so the restored extent is shown.
                pActiveView.Refresh();
            }
        }
        /// <summary>
        /// AlvonoCommand 的重载成员 。 
        /// </summary>
        public override bool Enabled
        {
            get 
            {
                // Enabled only while a page layout is active and its extent stack has an earlier
                // extent to return to.
                if (m_hookHelper.ActiveView is IPageLayout)
                {
                    IActiveView pActiveView = m_hookHelper.ActiveView;
                    if (pActiveView != null)
                        return pActiveView.ExtentStack.CanUndo();
                }
                return false;
            }
        }
        #endregion
    }
}
