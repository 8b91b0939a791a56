/*
 * Drives ChangeLayoutCommand and its template dialog with .mxt text files written to a
 * TestTemplates folder under the startup directory. Each test writes template lines (page,
 * mapframe, surround and element entries), clicks the command, and chooses in the dialog through
 * TestHost helpers. It then checks the page settings, the layout's elements and the operation
 * stack.
 */
using System.IO;
using System.Windows.Forms;
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using Alvono.GIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using Xunit;
using static TestHost;

public class LayoutTemplateTests
{
    readonly GISApplication m_App = NewApplication();
    readonly string m_Folder = Path.Combine(Application.StartupPath, "TestTemplates");
    IPage Page { get { return m_App.PageLayoutControl.Page; } }
    IGraphicsContainer Elements { get { return (IGraphicsContainer)m_App.PageLayoutControl.PageLayout; } }

    public LayoutTemplateTests()
    {
        // Deleting and recreating the folder keeps templates from another test out of the list,
        // where they would shift the index that Pick uses.
        if (Directory.Exists(m_Folder)) Directory.Delete(m_Folder, true);
        Directory.CreateDirectory(m_Folder);
        // One operation is put on the stack beforehand, so a test can see whether applying a
        // template clears it (count 0) or leaves it (count 1).
        m_App.OperationStack.Do("an edit");
    }

    void Template(string name, params string[] lines)
    {
        // Creates any subfolder in the name, such as maps for maps\a4.mxt.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(m_Folder, name)));
        File.WriteAllLines(Path.Combine(m_Folder, name), lines);
    }

    void Apply(System.Action<frmTemplates> choose)
    {
        Drive(Create<ChangeLayoutCommand>(m_App).OnClick, On<frmTemplates>(choose));
    }

    static void Pick(frmTemplates form, int index)
    {
        // Reaches the designer's private controls by field name. Selecting a row and then clicking
        // OK, whose DialogResult is OK, closes the dialog with that template chosen.
        Field<ListBox>(form, "listBoxTemplates").SelectedIndex = index;
        Field<Button>(form, "buttonOk").PerformClick();
    }

    [Fact]
    public void ATemplateGivesItsPageFrameElementsAndSurrounds()
    {
        // Afterwards exactly three elements are found, each matching the template, so this element
        // must have been removed.
        Elements.AddElement(new RectangleElementClass(), 0);
        Template("report.mxt",
            "page esriCentimeters 2 esriPageFormA3 0 0",
            "mapframe 2 3 30 20",
            "surround Legend 31 3 40 10",
            "element 1 1 41 28");
        Apply(form => Pick(form, 0));

        Assert.Equal(esriUnits.esriCentimeters, Page.Units);
        Assert.Equal(2, Page.Orientation);
        Assert.Equal(esriPageFormID.esriPageFormA3, Page.FormID);
        Elements.Reset();
        var frame = (IElement)Elements.Next();
        // The map frame comes first and holds the application's focus map.
        Assert.Same(m_App.ActiveView.FocusMap, ((IMapFrame)frame).Map);
        AssertEnvelope(2, 3, 30, 20, frame.Geometry.Envelope);
        var others = new System.Collections.Generic.List<IElement> { Elements.Next(), Elements.Next() };
        Assert.Null(Elements.Next());
        var surround = (IMapSurroundFrame)others.Find(e => e is IMapSurroundFrame);
        Assert.Equal("Legend", surround.MapSurround.Name);
        AssertEnvelope(1, 1, 41, 28, others.Find(e => !(e is IMapSurroundFrame)).Geometry.Envelope);
        IMap map = m_App.ActiveView.FocusMap;
        Assert.Equal(1, map.MapSurroundCount);
        Assert.Same(surround.MapSurround, map.get_MapSurround(0));
        // Applying a template empties the operation stack that the constructor filled.
        Assert.Equal(0, m_App.OperationStack.Count);
    }

    [Fact]
    public void ACustomTemplatePageGivesItsSize()
    {
        Template("custom.mxt", "page esriInches 1 esriPageFormCUSTOM 10 12");
        Apply(form => Pick(form, 0));
        double w, h;
        Page.QuerySize(out w, out h);
        Assert.Equal(esriPageFormID.esriPageFormCUSTOM, Page.FormID);
        // The custom width and height, 10 and 12 in esriInches, come back as the page size. The 6
        // is the decimal precision of the comparison.
        Assert.Equal(10, w, 6);
        Assert.Equal(12, h, 6);
    }

    [Fact]
    public void NothingSelectedOrCancelChangesNothing()
    {
        Template("report.mxt", "page esriCentimeters 2 esriPageFormA3 0 0");
        // First OK is clicked with nothing selected, then Cancel with a row selected. Neither may
        // change the page, which keeps its defaults, or the stack.
        Apply(form => Field<Button>(form, "buttonOk").PerformClick());
        Apply(form => { Field<ListBox>(form, "listBoxTemplates").SelectedIndex = 0; Field<Button>(form, "buttonCancel").PerformClick(); });
        Assert.Equal(esriPageFormID.esriPageFormSameAsPrinter, Page.FormID);
        Assert.Equal(esriUnits.esriInches, Page.Units);
        Assert.Equal(1, m_App.OperationStack.Count);
    }

    [Fact]
    public void SubFoldersAreSearchedOnlyWhenSwitchedOn()
    {
        Template(Path.Combine("maps", "a4.mxt"), "page esriMillimeters 1 esriPageFormA4 0 0");
        Apply(form =>
        {
            var list = Field<ListBox>(form, "listBoxTemplates");
            // The template sits only in the maps subfolder, so the top-level search lists nothing
            // until the check box switches to a search of all subfolders.
            Assert.Equal(0, list.Items.Count);
            Field<CheckBox>(form, "chkSubFolder").Checked = true;
            Assert.Equal(1, list.Items.Count);
            Pick(form, 0);
        });
        Assert.Equal(esriPageFormID.esriPageFormA4, Page.FormID);
        Assert.Equal(esriUnits.esriMillimeters, Page.Units);
    }
}
