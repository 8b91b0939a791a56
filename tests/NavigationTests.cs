/*
 * Checks the page layout navigation tools and commands on a fresh application from TestHost. Tools
 * are driven with mouse events, and the layout's extent or zoom percent is read back. Pixel
 * expectations rest on the 800 by 600 frame: an 8 by 6 extent gives 100 pixels per unit, with
 * screen y growing downward while map y grows upward.
 */
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using Alvono.GIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using Xunit;
using static TestHost;

public class NavigationTests
{
    readonly GISApplication m_App = NewApplication();
    IActiveView View { get { return m_App.PageLayoutControl.ActiveView; } }
    IPageLayout Layout { get { return m_App.PageLayoutControl.PageLayout; } }

    void SetExtent(double xMin, double yMin, double xMax, double yMax)
    {
        IEnvelope env = new EnvelopeClass();
        env.PutCoords(xMin, yMin, xMax, yMax);
        View.Extent = env;
    }

    [Fact]
    public void PanMovesTheExtentByTheDraggedDistanceTheOtherWay()
    {
        SetExtent(0, 0, 8, 6); // 100 pixels to the inch on the 800 x 600 frame
        var tool = Create<PanPageTool>(m_App);
        tool.OnMouseDown(1, 0, 100, 100);
        tool.OnMouseMove(1, 0, 300, 250);
        tool.OnMouseUp(1, 0, 300, 250);
        // A drag of 200 pixels right and 150 down is 2 and 1.5 units, so the extent moves left and
        // up: (0,0,8,6) becomes (-2,1.5,6,7.5).
        AssertEnvelope(-2, 1.5, 6, 7.5, View.Extent);
    }

    [Fact]
    public void ZoomInToolTakesTheDraggedBox()
    {
        SetExtent(0, 0, 8, 6);
        var tool = Create<ZoomInPageTool>(m_App);
        tool.OnMouseDown(1, 0, 100, 100);
        tool.OnMouseMove(1, 0, 300, 400);
        tool.OnMouseUp(1, 0, 300, 400);
        // Pixel x 100..300 maps to 1..3. Pixel y 100 and 400 map to 6-1=5 and 6-4=2, giving the
        // box (1,2,3,5).
        AssertEnvelope(1, 2, 3, 5, View.Extent);
    }

    [Fact]
    public void ZoomInToolClickHalvesTheExtentAboutThePoint()
    {
        SetExtent(0, 0, 8, 6);
        var tool = Create<ZoomInPageTool>(m_App);
        tool.OnMouseDown(1, 0, 200, 100);
        tool.OnMouseUp(1, 0, 200, 100);
        // The pixel (200,100) is the point (2,5). The extent is halved from 8 by 6 to 4 by 3 and
        // centered there, giving x 0..4 and y 3.5..6.5.
        AssertEnvelope(0, 3.5, 4, 6.5, View.Extent);
    }

    [Fact]
    public void FixedZoomInAndOutStepByTwentyPercent()
    {
        Layout.ZoomToPercent(100);
        Create<FixedZoomInPageCommand>(m_App).OnClick();
        Assert.Equal(120, Layout.ZoomPercent, 6);
        var zoomOut = Create<FixedZoomOutPageCommand>(m_App);
        zoomOut.OnClick();
        zoomOut.OnClick();
        // From 120, two zoom-outs give 80, so zoom-out subtracts 20 points each time. A division
        // by 1.2 would give 83.3.
        Assert.Equal(80, Layout.ZoomPercent, 6);
    }

    [Fact]
    public void FixedZoomOutDoesNothingAtTwentyPercentOrBelow()
    {
        Layout.ZoomToPercent(20);
        IEnvelope before = View.Extent;
        Create<FixedZoomOutPageCommand>(m_App).OnClick();
        // Zoom-out at 20 percent leaves the extent exactly as it was.
        AssertEnvelope(before.XMin, before.YMin, before.XMax, before.YMax, View.Extent);
    }

    [Fact]
    public void ZoomWholePageShowsTheWholePage()
    {
        Layout.ZoomToPercent(400);
        Create<ZoomWholePageCommand>(m_App).OnClick();
        double w, h;
        Layout.Page.QuerySize(out w, out h);
        // The whole page is from the origin to the page size given by QuerySize.
        AssertEnvelope(0, 0, w, h, View.Extent);
    }

    [Fact]
    public void PreviousExtentRestoresTheExtentBeforeTheLastChange()
    {
        var command = Create<PreviousPageExtentCommand>(m_App);
        // The command is disabled while no extent has changed. After two changes, one click goes
        // back one step, to the first extent set rather than to the original.
        Assert.False(command.Enabled);
        SetExtent(1, 1, 5, 4);
        SetExtent(2, 2, 3, 3);
        Assert.True(command.Enabled);
        command.OnClick();
        AssertEnvelope(1, 1, 5, 4, View.Extent);
    }

    [Fact]
    public void LayoutCommandsAreDisabledInDataView()
    {
        m_App.IsLayoutView = false;
        AlvonoCommand[] commands =
        {
            Create<PanPageTool>(m_App), Create<ZoomInPageTool>(m_App), Create<FixedZoomInPageCommand>(m_App),
            Create<FixedZoomOutPageCommand>(m_App), Create<ZoomWholePageCommand>(m_App), Create<PreviousPageExtentCommand>(m_App),
            Create<ChangeLayoutCommand>(m_App), Create<PrintSettingCommand>(m_App)
        };
        foreach (AlvonoCommand command in commands)
            Assert.False(command.Enabled, command.GetType().Name);
        m_App.IsLayoutView = true;
        foreach (AlvonoCommand command in commands)
            Assert.Equal(!(command is PreviousPageExtentCommand), command.Enabled);
    }
}
