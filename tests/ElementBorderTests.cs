/*
 * Checks SetElementBorderCmd against an application subclass that can refuse to create commands
 * and records errors instead of showing them. The command is visible only in layout view. Its
 * click makes the tool found by ProgId current, with the application as its hook. When creation
 * fails, the click reports the caption joined to a resource string and leaves the current tool as
 * it was.
 */
using System.Runtime.InteropServices;
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using Alvono.Framework;
using Alvono.GIS.Framework;
using Xunit;

/// <summary>The tool that the application hands in for the command, here recording its creation.</summary>
[ProgId("CommonPlugCenter.LayoutDisplayPluginLib.SetElementBorderTool")]
public class RecordingBorderTool : GISCommand
{
    public object Hook;
    public override void OnCreate(object hook) { Hook = hook; }
}

public class ElementBorderTests
{
    class Application : GISApplication
    {
        public bool CanCreateTools = true;
        public string Error;
        /// <summary>
        /// Returning null makes tool creation fail. Otherwise the base search of the loaded
        /// assemblies finds RecordingBorderTool by its ProgId.
        /// </summary>
        public override object CreateCommandByName(string name) { return CanCreateTools ? base.CreateCommandByName(name) : null; }
        public override void ShowErrorMessage(string message) { Error = message; }
    }

    readonly Application m_App = new Application();
    readonly SetElementBorderCmd m_Command = new SetElementBorderCmd();

    public ElementBorderTests()
    {
        // xUnit builds a new instance for each test, so each test has its own application and
        // command.
        m_Command.OnCreate(m_App);
    }

    [Fact]
    public void VisibleOnlyInLayoutView()
    {
        m_App.IsLayoutView = false;
        Assert.Equal(0, m_Command.Visible);
        m_App.IsLayoutView = true;
        Assert.NotEqual(0, m_Command.Visible);
    }

    [Fact]
    public void ClickMakesTheCreatedToolCurrent()
    {
        m_Command.Click();
        var tool = Assert.IsType<RecordingBorderTool>(m_App.CurrentTool);
        Assert.Same(m_App, tool.Hook);
        Assert.Null(m_App.Error);
    }

    [Fact]
    public void ClickShowsAnErrorWhenTheToolCannotBeCreated()
    {
        var current = new RecordingBorderTool();
        m_App.CurrentTool = current;
        m_App.CanCreateTools = false;
        m_Command.Click();
        Assert.Equal(m_Command.Caption + "：" + AppCore.GetResourceString("sys_commonplugcenter_layoutdisplayplugin_createtoolfailed"), m_App.Error);
        // The failed click must not replace the tool that was already current.
        Assert.Same(current, m_App.CurrentTool);
    }
}
