/*
 * Checks how PageSize and PrinterPaperSize convert between units and how their collections look
 * entries up. A4 given in centimetres must read back in inches, millimetres and points rounded to
 * two decimals. A printer paper built from a System.Drawing PaperSize in hundredths of an inch
 * reads back in centimetres and points. A custom size set in any esriUnits value reads the same in
 * all four units, and each collection finds entries by name or form ID and returns null on a miss.
 */
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using ESRI.ArcGIS.esriSystem;
using Xunit;

public class PaperSizeTests
{
    [Fact]
    public void SizesConvertFromCentimetresAndHundredthsOfAnInch()
    {
        var page = new PageSize("A4", 21, 29.7, 7);
        var paper = new PrinterPaperSize("A4", 21, 29.7, 4);
        // 21 cm / 2.54 = 8.2677 in, so 8.27 in and 595.28 pt (8.2677 × 72); 29.7 cm gives 11.69 in
        // and 841.89 pt.
        var expected = new[] { 8.27, 11.69, 210, 297, 595.28, 841.89 };
        Assert.Equal(expected, new[] { page.InchWidth, page.InchHeight, page.MillimeterWidth, page.MillimeterHeight, page.PointWidth, page.PointHeight });
        Assert.Equal(expected, new[] { paper.InchWidth, paper.InchHeight, paper.MillimeterWidth, paper.MillimeterHeight, paper.PointWidth, paper.PointHeight });
        // 850 and 1100 hundredths are 8.5 × 11 in, which is 21.59 × 27.94 cm and 612 × 792 pt.
        var letter = new PrinterPaperSize(new System.Drawing.Printing.PaperSize("Letter", 850, 1100));
        Assert.Equal(new[] { 21.59, 27.94, 612, 792 }, new[] { letter.CentimeterWidth, letter.CentimeterHeight, letter.PointWidth, letter.PointHeight });
    }

    [Theory]
    [InlineData(esriUnits.esriPoints, 72)]
    [InlineData(esriUnits.esriInches, 1)]
    [InlineData(esriUnits.esriCentimeters, 2.54)]
    [InlineData(esriUnits.esriMillimeters, 25.4)]
    public void ACustomSizeIsSetInEachUnit(esriUnits unit, double oneInch)
    {
        // Uses the name and form ID 12 that the page collection gives its custom entry.
        var size = new PageSize("自定义大小", 21, 29.7, 12);
        // oneInch is one inch in the unit under test, so every case sets a 1 × 2 inch page and
        // must read back the same.
        size.SetCustomWidth(oneInch, unit);
        size.SetCustomHeight(2 * oneInch, unit);
        Assert.Equal(new[] { 1, 2.54, 25.4, 72 }, new[] { size.InchWidth, size.CentimeterWidth, size.MillimeterWidth, size.PointWidth });
        Assert.Equal(new[] { 2, 5.08, 50.8, 144 }, new[] { size.InchHeight, size.CentimeterHeight, size.MillimeterHeight, size.PointHeight });
    }

    [Fact]
    public void CollectionsFindByNameAndForm()
    {
        var pages = new PageSizeCollection();
        Assert.Equal(7, pages.GetPageSizeByName("A4").PageFormID);
        Assert.Equal("自定义大小", pages.GetPageSizeByFormID(12).ToString());
        Assert.Null(pages.GetPageSizeByName("B5"));
        Assert.Null(pages.GetPageSizeByFormID(13));
        // A second page named A4 with a new form ID is still added, so the count is expected to
        // grow to 13.
        pages.AddPageSize(new PageSize("A4", 1, 1, 99));
        Assert.Equal(13, pages.PageSizeCount);

        var papers = new PrinterPaperSizeCollection();
        Assert.True(papers.IsPrintPaperExist("B5"));
        Assert.Equal(18.2, papers.GetPaperSizeByName("B5").CentimeterWidth);
        Assert.Null(papers.GetPaperSizeByName("Custom"));
        papers.AddPrintPaper(new PrinterPaperSize("Custom", 10, 10, 0));
        Assert.Equal(10, papers.GetPaperSizeByName("Custom").CentimeterHeight);
    }
}
