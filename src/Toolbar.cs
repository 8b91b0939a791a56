/*
 * Declares a plug-in toolbar with no members of its own, and a command that, only in layout view,
 * makes a border-setting tool the editor's current tool. The command does not edit borders itself:
 * it creates the tool by name, initialises it with the application and hands it to the editor.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Alvono.Framework;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    #region 工具条
    [AlvonoGuid("a3cd2b9b-d36b-4360-8fd6-1ff428683746")]
    [ProgId("LayoutDisplayPluginLib.ToolBar")]
    public class ToolBar : GISToolBar
    {  
    }
   #endregion 

    #region 元素边框设置
    [AlvonoGuid("c86823a1-8805-45f4-8bb9-10033a464cc3")]
    [ProgId("LayoutDisplayPluginLib.SetElementBorderCmd")]
    public class SetElementBorderCmd : GISCommand
    {
        public SetElementBorderCmd()
        {
            this.m_Name = "sys_commonplugcenter_layoutdisplayplugin_setborder";
            this.m_Caption = AppCore.GetResourceString("sys_commonplugcenter_layoutdisplayplugin_setborder");
        }
        public override int Visible
        {
            get
            {
                int nResult = base.Visible;
                // Hides the command (0) when there is no editor or the editor is not showing the
                // layout; otherwise keeps whatever the base class decided.
                if ((m_rootGISEditor == null)||(!m_rootGISEditor.IsLayoutView))
                {
                    nResult = 0;
                }
                return nResult;
            }
        }
        public override void Click()
        {
            // A null result, meaning the name was not found or the object is not an IGISCommand,
            // shows the caption with an error text and leaves the current tool unchanged.
            IGISCommand cmdSetBorder = m_Application.CreateCommandByName(
               "CommonPlugCenter.LayoutDisplayPluginLib.SetElementBorderTool") as IGISCommand;
            if (cmdSetBorder == null)
            {
                m_Application.ShowErrorMessage(this.Caption+"：" + AppCore.GetResourceString("sys_commonplugcenter_layoutdisplayplugin_createtoolfailed"));
                return;
            }
            // The tool is initialised with the application before the editor is given it as its
            // current tool.
            cmdSetBorder.OnCreate(m_Application);
            m_rootGISEditor.CurrentTool = cmdSetBorder;
        }
    }
    #endregion
}
