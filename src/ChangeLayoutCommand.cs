/*
 * Lets the user pick a template document in a dialog and copies its page setup and graphic
 * elements into the current page layout. OnCreate wraps the host hook in a helper object. Enabled,
 * OnClick and ChangeLayout read the active view, page layout and operation stack from that helper,
 * so OnCreate must have run with a non-null hook first. OnClick passes the chosen file to
 * ChangeLayout and then empties the operation stack. ChangeLayout copies the page size, keeps one
 * map frame, removes the other elements and brings in the template's elements and map surrounds.
 * Static methods register and unregister the class under its CLSID key.
 */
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
using System.Windows.Forms;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    /// <summary>
    /// Summary description for ChangeLayoutCommand.
    /// </summary>
    [Guid("5d04e8bf-eb44-4ee9-87a1-e67e33f160c4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Alvono.CommonPlugCenter.LayoutDisplayPluginLib.ChangeLayoutCommand")]
    public sealed class ChangeLayoutCommand : AlvonoCommand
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
            // The doubled braces emit literal braces, so the key reads
            // HKEY_CLASSES_ROOT\CLSID\{guid} with the type's GUID inside; ControlsCommands
            // receives this full key path.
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
        /// Alvono.CommonPlugCenter.LayoutDisplayPluginLib.ChangeLayoutCommand 构数对象
        /// </summary>
        public ChangeLayoutCommand()
        {
            m_category = "布局";
            m_caption = "版面模板...";
            m_message = "应用版面模板";
            m_toolTip = "应用版面模板";
            m_name = this.GetType().Name;
            try
            {
                // The bitmap comes from an embedded resource named after the type plus ".bmp". If
                // loading fails, the exception is only traced, m_bitmap stays unassigned and
                // construction still succeeds.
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
            // A null hook returns before any helper exists, so m_hookHelper stays null, and
            // Enabled and OnClick dereference it.
            if (hook == null)
                return;

            // The helper is created once and reused, so later calls only rebind it to the new
            // hook.
            if (m_hookHelper == null)
                m_hookHelper = new HookHelperExClass();

            m_hookHelper.Hook = hook;
        }

        /// <summary>
        /// AlvonoCommand 的重载成员 。 页面布局
        /// </summary>
        public override void OnClick()
        {
            frmTemplates frmTemp = new frmTemplates();
            // The layout changes only for an OK result with an existing file. On cancel or a
            // missing path the layout and operation stack are left as they were, and the form is
            // disposed in every case.
            if (frmTemp.ShowDialog() == DialogResult.OK)
            {
                string mxtFileName = frmTemp.MxtFileName;
                if (System.IO.File.Exists(mxtFileName))
                {
                    ChangeLayout(mxtFileName);
                    //清空操作栈
                    IOperationStack opStack = m_hookHelper.OperationStack;
                    // Removal runs from the last index down to zero, so each index passed to
                    // Remove still names an entry even if removing one shifts the entries after
                    // it.
                    for (int i = opStack.Count - 1; i >= 0; i--)
                    {
                        opStack.Remove(i);
                    }
                }
            }
            frmTemp.Dispose();
        }
        /// <summary>
        /// AlvonoCommand 的重载成员 。 
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // True only for a page layout view, which is also the view ChangeLayout edits
                // through the helper.
                if (m_hookHelper.ActiveView is IPageLayout) return true;
                return false;
            }
        }
        #endregion

        private void ChangeLayout(string fileName)
        {
            IMapDocument pMapDoc = new MapDocumentClass();
            // The template opens in a separate map document. Its page, layout and first map are
            // used below, and the document is closed only after its elements have been added to
            // the current layout.
            pMapDoc.Open(fileName, null);
            IPageLayout pPagelayout = pMapDoc.PageLayout;
            IPage pPage = pPagelayout.Page;
            IMap pMap = pMapDoc.get_Map(0);
            IPage theOldPage = m_hookHelper.PageLayout.Page;
            // Units are copied before the size, so the width and height queried from the template
            // page are applied in the same units.
            theOldPage.Units = pPage.Units;
            theOldPage.Orientation = pPage.Orientation;
            // A standard form ID is copied as is. A custom or same-as-printer form carries no
            // fixed size, so the template page's actual width and height are queried and set as a
            // custom size instead.
            if (pPage.FormID != esriPageFormID.esriPageFormCUSTOM && pPage.FormID != esriPageFormID.esriPageFormSameAsPrinter)
            {
                theOldPage.FormID = pPage.FormID;
            }
            else
            {
                double w = 5, h = 5;
                pPage.QuerySize(out w, out h);
                theOldPage.PutCustomSize(w, h);
            }            
            

            IGraphicsContainer gc = m_hookHelper.PageLayout as IGraphicsContainer;
            gc.Reset();
            IElement pEle = gc.Next();
            IElement mapFrameEle = null;
            while (pEle != null)
            {
                if (pEle is IMapFrame)
                {
                    mapFrameEle = pEle;
                }
                else
                {
                    // Deleting changes the container, so the walk restarts from the first element
                    // and map frames are visited again. For example, with [frame, title, legend]
                    // the walk sees the frame, deletes the title, restarts, sees the frame,
                    // deletes the legend, restarts and ends. mapFrameEle keeps the last map frame
                    // met.
                    gc.DeleteElement(pEle);
                    gc.Reset();
                }
                pEle = gc.Next();

            }                                                                                                

            IGraphicsContainer pNewGC = pPagelayout as IGraphicsContainer;
            pNewGC.Reset();
            pEle = pNewGC.Next();
            ESRI.ArcGIS.esriSystem.IArray pArray = new ESRI.ArcGIS.esriSystem.ArrayClass();
            while (pEle != null)
            {
                if (pEle is IMapFrame)
                {
                    // The kept frame takes the template frame's geometry but keeps the current map
                    // and its layers. With several template frames, the last one's geometry is the
                    // one that remains.
                    mapFrameEle.Geometry = pEle.Geometry;
                }
                else
                {
                    if (pEle is IMapSurroundFrame)
                    {
                        // A surround belongs to a map, so it is added to the current focus map and
                        // deleted from the template's first map. The copied frame element then
                        // refers to a surround held by the current map.
                        IMapSurroundFrame pMapSF = pEle as IMapSurroundFrame;
                        IMapSurround pMapS = pMapSF.MapSurround;
                        m_hookHelper.ActiveView.FocusMap.AddMapSurround(pMapS);
                        pMap.DeleteMapSurround(pMapS);
                    }
                    // Elements are collected here rather than added while the template container
                    // is still being enumerated.
                    pArray.Add(pEle);
                }

                pEle = pNewGC.Next();
            }

            int count = pArray.Count;
            for (int i = 0; i < count; i++)
            {
                // Elements are added from the last collected to the first. With three collected,
                // indices 2, 1, 0 are added in turn, each with a second argument of 0.
                gc.AddElement((pArray.get_Element(count - 1 - i)) as IElement, 0);
            }

            pMapDoc.Close();
            // The page size and element set have both changed, so the whole page is fitted and
            // redrawn.
            m_hookHelper.PageLayout.ZoomToWhole();
            m_hookHelper.ActiveView.Refresh();
        }
    }
}
