/*
 * Drives the print-setup, print and preview commands through their modal dialogs with
 * TestHost.Drive. Controls are read by field name through reflection, and the tests then check
 * what the page layout control and CommonPrintSetting hold. Each step runs on the next matching
 * form in the order the dialogs open, and OnMessage steps catch and close message boxes. Tests
 * that need the shared print document call PrintDocumentThenPage first. The expected texts are the
 * dialogs' own strings, and the printer is the PDF printer served by CUPS-PDF.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Alvono.CommonPlugCenter.LayoutDisplayPluginLib;
using Alvono.GIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Output;
using Xunit;
using PreviewControl = Alvono.CommonPlugCenter.LayoutDisplayPluginLib.PrintPreviewControl;
using static TestHost;

public class PrintTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, and NewApplication clears CommonPrintSetting's
    /// static document and printer, so no test sees another test's print state.
    /// </summary>
    readonly GISApplication m_App = NewApplication();
    PageLayoutControlClass Control { get { return m_App.PageLayoutControl; } }

    /// <summary>The shared print document, made while the page takes the printer's paper (the only page for
    /// which its making passes no DEVMODE call, which Mono lacks), then the page set to the form.</summary>
    void PrintDocumentThenPage(esriPageFormID form)
    {
        CommonPrintSetting.PageLayoutControl = Control;
        Assert.NotNull(CommonPrintSetting.CurrentPrintDocument);
        Control.Page.FormID = form;
    }

    static T Get<T>(Form form, string name) { return Field<T>(form, name); }

    [Fact]
    public void PageAndPrinterSetupShowsThePrinterAndThePage()
    {
        PrintDocumentThenPage(esriPageFormID.esriPageFormA3);
        Drive(Create<PrintSettingCommand>(m_App).OnClick, On<PrintSetupForm>(form =>
        {
            Assert.Contains("PDF", Get<ComboBox>(form, "cmbPrinters").Items.Cast<object>());
            Assert.Equal(new PrinterSettings { PrinterName = "PDF" }.PaperSizes.Count, Get<ComboBox>(form, "ComboBoxPaperSize").Items.Count);
            Assert.Equal("准备就绪", Get<Label>(form, "lblStatus").Text);
            Assert.Contains("CUPS-PDF", Get<Label>(form, "lblPrinterType").Text);
            Assert.Equal("cups-pdf:/", Get<Label>(form, "lblAddress").Text);
            TextBox width = Get<TextBox>(form, "textBoxWidth"), height = Get<TextBox>(form, "textBoxHeight");
            // An A3 page of 29.7 × 42 cm is shown in inches at first: 11.69 × 16.54.
            Assert.Equal(new[] { "11.69", "16.54" }, new[] { width.Text, height.Text });

            // Index 2 of both unit lists is centimetres, so the boxes switch to 29.7 and 42.
            Get<ComboBox>(form, "comboBoxWidthUnit").SelectedIndex = 2;
            Get<ComboBox>(form, "comboBoxHeightUnit").SelectedIndex = 2;
            Assert.Equal(new[] { "29.7", "42" }, new[] { width.Text, height.Text });
            // Landscape swaps the two boxes.
            Get<RadioButton>(form, "radioButtonHor").Checked = true;
            Assert.Equal(new[] { "42", "29.7" }, new[] { width.Text, height.Text });

            // Index 12 is the custom size, the only case asserted to make width and height
            // editable.
            Get<ComboBox>(form, "comboBoxPageSize").SelectedIndex = 12;
            Assert.True(width.Enabled && height.Enabled);
            width.Text = "10";
            // The sketch keeps the page width as points / 4, truncated: 10 cm = 283.46 pt, / 4 =
            // 70.87, so 70.
            Assert.Equal((int)(new ESRI.ArcGIS.esriSystem.UnitConverterClass().ConvertUnits(10, ESRI.ArcGIS.esriSystem.esriUnits.esriCentimeters, ESRI.ArcGIS.esriSystem.esriUnits.esriPoints) / 4),
                Field<int>(Get<PreviewControl>(form, "printPreviewControl1"), "m_PageWidth"));

            // With the printer setting on, the boxes show the selected paper in centimetres: width
            // with two decimals, height in the default format.
            Get<CheckBox>(form, "chkPrinterSetting").Checked = true;
            var paper = (PrinterPaperSize)Get<ComboBox>(form, "ComboBoxPaperSize").SelectedItem;
            Assert.Equal(paper.CentimeterWidth.ToString("0.00"), width.Text);
            Assert.Equal(paper.CentimeterHeight.ToString(), height.Text);
            Get<Button>(form, "btnCancel").PerformClick();
        }));
        // Cancel must leave the layout page at A3 despite every change in the dialog.
        Assert.Equal(esriPageFormID.esriPageFormA3, Control.Page.FormID);
    }

    /// <summary>
    /// Runs the print command's click under Drive, so each step acts on one of the dialogs it
    /// opens.
    /// </summary>
    void Print(params KeyValuePair<Func<Form, bool>, Action<Form>>[] steps)
    {
        Drive(Create<PrintCommand>(m_App).OnClick, steps);
    }

    [Fact]
    public void PrintCountsThePaperTilesOfThePage()
    {
        PrintDocumentThenPage(esriPageFormID.esriPageFormA3);
        // With an A3 page on Letter paper the page is expected to split into four tiles: ToPaper
        // shows 4 and FromPaper lists one entry for each tile.
        Control.Printer.Paper.FormID = 1; // Letter
        Print(On<PrintForm>(form =>
        {
            Assert.Equal("4", Get<ComboBox>(form, "ToPaper").Text);
            Assert.Equal(4, Get<ComboBox>(form, "FromPaper").Items.Count);
            Assert.Equal("PDF", Get<Label>(form, "lblPrinterName").Text);
            Assert.Equal("准备就绪", Get<Label>(form, "lblPrintStatus").Text);
            form.Close();
        }));
    }

    [Fact]
    public void PrintAllPagesOnceForEachCopyAndARangeFromTo()
    {
        PrintDocumentThenPage(esriPageFormID.esriPageFormA3);
        Print(On<PrintForm>(form =>
        {
            // Two copies of all pages must print the full range 1 to 4 twice, as two separate
            // entries in PrintedPages.
            Get<TextBox>(form, "textBoxPrintNumber").Text = "2";
            Get<Button>(form, "buttonPrint").PerformClick();
            // Choosing a paper range then prints only tiles 2 to 3, once.
            Get<RadioButton>(form, "PrintPapers").Checked = true;
            Get<TextBox>(form, "textBoxPrintNumber").Text = "1";
            Get<ComboBox>(form, "FromPaper").Text = "2";
            Get<ComboBox>(form, "ToPaper").Text = "3";
            Get<Button>(form, "buttonPrint").PerformClick();
            form.Close();
        }));
        Assert.Equal(new[] { Pages(1, 4), Pages(1, 4), Pages(2, 3) }, Control.PrintedPages);
    }

    static KeyValuePair<short, short> Pages(short from, short to) { return new KeyValuePair<short, short>(from, to); }

    [Fact]
    public void PrintRefusesCopiesThatAreNoPositiveNumber()
    {
        var messages = new List<string>();
        Action<PrintForm> print = null;
        var steps = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        steps.Add(On<PrintForm>(form =>
        {
            // Empty, non-numeric and zero copies must each raise one message box while the click
            // runs, which is why three OnMessage steps follow the form step.
            foreach (string copies in new[] { "", "abc", "0" })
            {
                Get<TextBox>(form, "textBoxPrintNumber").Text = copies;
                Get<Button>(form, "buttonPrint").PerformClick();
            }
            form.Close();
        }));
        for (int i = 0; i < 3; i++) steps.Add(OnMessage(messages.Add));
        Print(steps.ToArray());
        Assert.Equal(new[] { "请正确输入打印份数", "请正确输入打印份数", "请正确输入打印份数" }, messages);
        // None of the refused clicks may reach the printer.
        Assert.Empty(Control.PrintedPages);
    }

    [Fact]
    public void PrintShowsAPrinterError()
    {
        string message = null;
        Print(On<PrintForm>(form =>
        {
            // The printer is swapped while the dialog is open, so the click tries a printer name
            // that doesn't exist and must show the connection error.
            Control.Printer = new EmfPrinterClass { Paper = new PaperClass { PrinterName = "NoSuchPrinter" } };
            Get<Button>(form, "buttonPrint").PerformClick();
            form.Close();
        }), OnMessage(text => message = text));
        Assert.Equal("无法打印，试图连接打印机时出现错误，请检查打印机安装并重试。", message);
    }

    [Fact]
    public void ResampleBoxAndSliderAgree()
    {
        Print(On<PrintForm>(form =>
        {
            TextBox ratio = Get<TextBox>(form, "ResampleRatio");
            TrackBar slider = Get<TrackBar>(form, "trackBarRatio");
            // The box shows 6 minus the slider value.
            Assert.Equal((6 - slider.Value).ToString(), ratio.Text);
            ratio.Text = "2";
            Assert.Equal(4, slider.Value);
            // 9 is outside what the slider takes, so the slider stays at 4 and the box turns red.
            ratio.Text = "9";
            Assert.Equal(4, slider.Value);
            Assert.Equal(System.Drawing.Color.Red, ratio.ForeColor);
            form.Close();
        }));
    }

    [Fact]
    public void PageSetupFromThePrintDialogChangesThePageAndTheSketch()
    {
        PreviewControl sketch = null;
        string to = null; int from = 0;
        Print(On<PrintForm>(form =>
        {
            sketch = Get<PreviewControl>(form, "printPreviewControl1");
            // btnSet opens the setup dialog modally, so the tile boxes are read only after that
            // dialog has closed.
            Get<Button>(form, "btnSet").PerformClick();
            to = Get<ComboBox>(form, "ToPaper").Text;
            from = Get<ComboBox>(form, "FromPaper").Items.Count;
            form.Close();
        }), On<PrintSetupForm>(form =>
        {
            Get<CheckBox>(form, "chkPrinterSetting").Checked = false;
            // Index 8 with the printer setting off selects A3, form ID 8, which the asserts below
            // expect on the page.
            Get<ComboBox>(form, "comboBoxPageSize").SelectedIndex = 8;
            Get<Button>(form, "buttonOk").PerformClick();
        }));
        Assert.Equal(esriPageFormID.esriPageFormA3, Control.Page.FormID);
        PageSize a3 = new PageSizeCollection().GetPageSizeByFormID(8);
        // The sketch must be redrawn for the new page, in points / 4 truncated, like the width
        // test above.
        Assert.Equal((int)(a3.PointWidth / 4), Field<int>(sketch, "m_PageWidth"));
        Assert.Equal((int)(a3.PointHeight / 4), Field<int>(sketch, "m_PageHeight"));
        short tiles;
        Control.Page.PrinterPageCount(Control.Printer, 0, out tiles);
        Assert.True(tiles > 1);
        // After setup, the print dialog's range boxes must match the tile count that the page
        // reports for the current printer.
        Assert.Equal(new object[] { tiles.ToString(), (int)tiles }, new object[] { to, from });
    }

    [Fact]
    public void PageSetupStaysOpenWithoutAPaper()
    {
        string message = null;
        Print(On<PrintForm>(form =>
        {
            Get<Button>(form, "btnSet").PerformClick();
            form.Close();
        }), On<PrintSetupForm>(form =>
        {
            Get<ComboBox>(form, "ComboBoxPaperSize").SelectedIndex = -1;
            Get<Button>(form, "buttonOk").PerformClick();
            Assert.True(form.Visible);
            Get<Button>(form, "btnCancel").PerformClick();
        }), OnMessage(text => message = text));
        Assert.Equal("请选择打印纸", message);
    }

    [Fact]
    public void PrintDialogDrawsItsSketchWithoutAPrinterPaper()
    {
        PrintDocumentThenPage(esriPageFormID.esriPageFormA3);
        // Scale mapping with no printer; the test only requires that drawing the sketch raises
        // nothing.
        Control.Page.PageToPrinterMapping = esriPageToPrinterMapping.esriPageMappingScale;
        Control.Printer = null;
        Print(On<PrintForm>(form =>
        {
            Get<PreviewControl>(form, "printPreviewControl1").Refresh();
            form.Close();
        }));
    }

    [Fact]
    public void PreviewPrintsOnePagePerTile()
    {
        PrintDocumentThenPage(esriPageFormID.esriPageFormA3);
        var hasMorePages = new List<bool>();
        Drive(Create<PrintPreviewCommand>(m_App).OnClick, On<PrintPreviewDialog>(dialog =>
        {
            PrintDocument document = dialog.Document;
            // The preview dialog must show the shared document rather than a copy of it.
            Assert.Same(document, CommonPrintSetting.CurrentPrintDocument);
            document.PrintController = new PreviewPrintController();
            // Records HasMorePages as it stands when this handler runs, after any handler added
            // before it.
            document.PrintPage += (sender, e) => hasMorePages.Add(e.HasMorePages);
            document.Print();
            dialog.Close();
        }));
        // Four PrintPage calls, with more pages after each of the first three: one printed page
        // for each tile of the A3 page.
        Assert.Equal(new[] { true, true, true, false }, hasMorePages);
    }

    [Fact]
    public void PreviewWithoutAPrinterSaysSoAndOpensNoDialog()
    {
        Control.Printer = null;
        string message = null;
        // Drive fails if any dialog other than the message box opens, so this also checks that no
        // preview window appears.
        Drive(Create<PrintPreviewCommand>(m_App).OnClick, OnMessage(text => message = text));
        Assert.Equal("无打印机!", message);
    }

    [Fact]
    public void AMapDocumentChangeDropsThePrintDocument()
    {
        PrintDocumentThenPage(esriPageFormID.esriPageFormA3);
        Create<PrintPreviewCommand>(m_App);
        // Creating the preview command after the document was made leaves it in
        // CommonPrintSetting's static field.
        Assert.NotNull(StaticField<PrintDocument>(typeof(CommonPrintSetting), "printDocument"));
        // A new map document must drop the shared print document, so the next use builds a fresh
        // one.
        m_App.MapDocument = "other.mxd";
        Assert.Null(StaticField<PrintDocument>(typeof(CommonPrintSetting), "printDocument"));
    }

    [Fact]
    public void APageThatMatchesThePaperTakesThePrintersPaper()
    {
        CommonPrintSetting.PageLayoutControl = Control;
        Control.Page.FormID = esriPageFormID.esriPageFormA4;
        // The page is A4 with this orientation, which must read as matching the printer paper.
        Control.Page.Orientation = 2;
        Assert.NotNull(CommonPrintSetting.CurrentPrintDocument);
        // Making the document switches such a page to take the printer's paper.
        Assert.Equal(esriPageFormID.esriPageFormSameAsPrinter, Control.Page.FormID);
    }
}
