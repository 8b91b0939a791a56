/*
 * Lets the user pick a printer, a sheet range, a copy count and a raster resample level, then
 * prints an ArcGIS page layout through the page layout control. The caller supplies the layout
 * control, its page and the map frame extent through the setters; the layout control must be set
 * before the form loads, because loading reads its page and printer to count printer sheets. State
 * is shared through the static CommonPrintSetting printer and print document, the stored page and
 * the sheet count. The setup and properties dialogs write paper and page settings back into that
 * shared state and the page, and then refresh the preview and sheet lists. Printing runs one
 * PrintPageLayout call per copy over either all sheets or the chosen range.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraEditors;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.esriSystem;
using Alvono.Core.Function;
using Alvono.Core.Control;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    public partial class PrintForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Orientation codes written to both IPaper.Orientation and IPage.Orientation, so printer
        /// paper and layout page use the same values.
        /// </summary>
        private const short OrientationPortrait = 1;
        private const short OrientationLandscape = 2;
        /// <summary>
        /// Matched against COMException.ErrorCode when printing, to show a printer-connection
        /// message instead of the raw exception text.
        /// </summary>
        private const int PrinterErrorCode = -2147220722;

        /// <summary>
        /// Set only through the write-only PageLayoutControl property; it supplies the Page,
        /// Printer and ActiveView used for counting sheets, setting quality and printing.
        /// </summary>
        private IPageLayoutControl2 m_PageLayoutControl;
        /// <summary>
        /// Number of printer sheets the page spans, from PrinterPageCount. It fills the from/to
        /// lists and is the last sheet printed when all sheets are chosen.
        /// </summary>
        private short m_PapersCount;
        /// <summary>
        /// Layout page that both setup dialogs resize, reorient and re-form. InitialPreviewControl
        /// skips it when it is null.
        /// </summary>
        private IPage m_Page;
        /// <summary>
        /// Extent handed to PrintSetupForm; the setter also forwards it to the preview control.
        /// </summary>
        private IEnvelope m_FrameEnvelope;
        public IPageLayoutControl2 PageLayoutControl
        {
            set { this.m_PageLayoutControl = value; }
        }
        public PrintForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the preview control only exists once the
            // designer code has created it.
            this.printPreviewControl1.PrintPreviewType = PrintPreviewType.enumPrintPreviewTypePrintEffect;
        }
        /// <summary>
        /// 保存页布局的Page对象
        /// </summary>
        public IPage Page
        {
            get
            {
                return this.m_Page;
            }
            set
            {
                this.m_Page = value;
            }
        }
        /// <summary>
        /// 保存地理数据框控件的空间范围
        /// </summary>
        public IEnvelope FrameEnvelope
        {
            set
            {
                // Kept so btnSet_Click can pass the same extent to the setup form that the preview
                // already shows.
                this.m_FrameEnvelope = value;
                this.printPreviewControl1.FrameEnvelope = value;
            }
        }
        /// <summary>
        /// Opens the setup form on the current page and extent. On OK it refreshes the printer
        /// labels, resizes the preview, configures the shared print document and paper, rewrites
        /// the page, and recounts the sheets. The setup form is disposed on both OK and cancel.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            PrintSetupForm SetupForm = new PrintSetupForm();
            SetupForm.Page = m_Page;
            SetupForm.FrameEnvelope = this.m_FrameEnvelope;
            if (SetupForm.ShowDialog() == DialogResult.OK)
            {
                // Printer labels change only when a current printer with paper exists; otherwise
                // they keep their earlier text.
                if (CommonPrintSetting.CurrentPrinter != null && CommonPrintSetting.CurrentPrinter.Paper != null)
                {
                    PrinterProperty pp = CommonPrintSetting.GetPrinterProperty(CommonPrintSetting.CurrentPrinter.Paper.PrinterName);
                    this.lblPrinterName.Text = CommonPrintSetting.CurrentPrinter.Paper.PrinterName;
                    this.lblPrintStatus.Text = pp.PrinterStatus;
                    this.lblPrinterType.Text = pp.Type;
                    this.lblPrinterWhere.Text = pp.PortName;
                }
                // Preview sizes are in points. With PageAsPaper the page takes the paper size, so
                // the preview shows a page that fills the sheet.
                double pw = 0, ph = 0, pagew = 0, pageh = 0;
                pw = SetupForm.PrinterPaperSize.PointWidth;
                ph = SetupForm.PrinterPaperSize.PointHeight;
                if(SetupForm.PageAsPaper)
                {
                    pagew = pw;
                    pageh = ph;
                }
                else
                {
                    pagew = SetupForm.PageSize.PointWidth;
                    pageh = SetupForm.PageSize.PointHeight;
                }
                // Landscape swaps width and height. For example, a 595×842-point paper in
                // landscape becomes SetPaperSize(842, 595).
                if (SetupForm.PaperLandscape)
                    this.printPreviewControl1.SetPaperSize(ph, pw);
                else
                    this.printPreviewControl1.SetPaperSize(pw, ph);

                if (SetupForm.PageLandscape)
                    this.printPreviewControl1.SetPageSize(pageh, pagew);
                else
                    this.printPreviewControl1.SetPageSize(pagew, pageh);

                // Printer settings are rewritten only when the setup form names a printer.
                // Otherwise the shared document and current paper are left as they were.
                if (SetupForm.PrinterName != "")
                {
                    // Copies the chosen printer, paper size, source and orientation into the
                    // shared PrintDocument that the properties dialog and print-to-file setting
                    // also use.
                    System.Drawing.Printing.PrintDocument pdoc = CommonPrintSetting.CurrentPrintDocument; pdoc.PrinterSettings.PrinterName = SetupForm.PrinterName;
                    pdoc.DefaultPageSettings.PaperSize = SetupForm.PrinterPaperSize.PaperSize;
                    pdoc.DefaultPageSettings.PaperSource = SetupForm.PaperSource;
                    pdoc.DefaultPageSettings.Landscape = SetupForm.PaperLandscape;
                    IPaper outputPaper = new PaperClass();
                    outputPaper.PrinterName = SetupForm.PrinterName;
                    if (SetupForm.PaperLandscape)
                        outputPaper.Orientation = OrientationLandscape;
                    else
                        outputPaper.Orientation = OrientationPortrait;

                    // Walks the forms the printer offers until Next returns a null name. The first
                    // form whose ID equals the chosen PaperFormID sets FormID. When none match,
                    // the new paper keeps its default form.
                    IEnumNamedID pEnumNamedID = outputPaper.Forms;
                    pEnumNamedID.Reset(); string FormName;
                    long FormID = pEnumNamedID.Next(out FormName);
                    while (FormName != null)
                    {
                        PrinterPaperSize newPaper = SetupForm.PrinterPaperSize;
                        if (FormID == newPaper.PaperFormID)
                        {
                            outputPaper.FormID = Convert.ToInt16(newPaper.PaperFormID);
                            break;
                        }
                        FormID = pEnumNamedID.Next(out FormName);
                    }
                    // The new paper replaces the current printer's paper, so the next
                    // InitialPrinterProperty or GetPrinterProperty call reads this printer.
                    CommonPrintSetting.CurrentPrinter.Paper = outputPaper;
                }

                // Units are set before the size. The width and height chosen below come from the
                // matching unit, so PutCustomSize receives values in the page's own units.
                m_Page.Units = SetupForm.PageUnit;
                PageSize newPage = SetupForm.PageSize;
                if (SetupForm.PageLandscape)
                {
                    m_Page.Orientation = OrientationLandscape;
                }
                else
                {
                    m_Page.Orientation = OrientationPortrait;
                }
                // Size in the page unit. For example, an A4 page with centimeters gives 21×29.7,
                // and landscape puts 29.7×21. A unit outside the four cases leaves both at 0.
                double iPageWidth = 0; double iPageHeight = 0;
                if (SetupForm.PageAsPaper)//以打印纸张作为页面输出
                {
                    PrinterPaperSize curPaper = SetupForm.PrinterPaperSize;
                    if (curPaper != null)
                    {
                        switch (SetupForm.PageUnit)
                        {
                            case esriUnits.esriPoints:
                                iPageWidth = curPaper.PointWidth;
                                iPageHeight = curPaper.PointHeight;
                                break;
                            case esriUnits.esriInches:
                                iPageWidth = curPaper.InchWidth;
                                iPageHeight = curPaper.InchHeight;
                                break;
                            case esriUnits.esriCentimeters:
                                iPageWidth = curPaper.CentimeterWidth;
                                iPageHeight = curPaper.CentimeterHeight;
                                break;
                            case esriUnits.esriMillimeters:
                                iPageWidth = curPaper.MillimeterWidth;
                                iPageHeight = curPaper.MillimeterHeight;
                                break;
                        }
                    }
                    if (SetupForm.PaperLandscape)
                        m_Page.PutCustomSize(iPageHeight, iPageWidth);
                    else
                        m_Page.PutCustomSize(iPageWidth, iPageHeight);
                    // SameAsPrinter ties the page to the printer paper. btnPrinterProperties_Click
                    // checks for this value before resizing the page to a newly picked paper.
                    m_Page.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                    m_Page.IsPrintableAreaVisible = SetupForm.IsPrintableAreaVisible;
                }
                else
                {
                    PageSize curPage = SetupForm.PageSize;
                    if (curPage != null)
                    {
                        switch (SetupForm.PageUnit)
                        {
                            case esriUnits.esriPoints:
                                iPageWidth = curPage.PointWidth;
                                iPageHeight = curPage.PointHeight;
                                break;
                            case esriUnits.esriInches:
                                iPageWidth = curPage.InchWidth;
                                iPageHeight = curPage.InchHeight;
                                break;
                            case esriUnits.esriCentimeters:
                                iPageWidth = curPage.CentimeterWidth;
                                iPageHeight = curPage.CentimeterHeight;
                                break;
                            case esriUnits.esriMillimeters:
                                iPageWidth = curPage.MillimeterWidth;
                                iPageHeight = curPage.MillimeterHeight;
                                break;
                        }
                    }
                    // Both custom and standard forms get the explicit size first and then the form
                    // ID taken from the setup form.
                    if (newPage.PageFormID == (int)esriPageFormID.esriPageFormCUSTOM)
                    {
                        if (SetupForm.PageLandscape)
                            m_Page.PutCustomSize(iPageHeight, iPageWidth);
                        else
                            m_Page.PutCustomSize(iPageWidth, iPageHeight);
                        m_Page.FormID = (esriPageFormID)newPage.PageFormID;
                    }
                    else
                    {
                        if (SetupForm.PageLandscape)
                        {
                            m_Page.PutCustomSize(iPageHeight, iPageWidth);
                        }
                        else
                        {
                            m_Page.PutCustomSize(iPageWidth, iPageHeight);
                        }
                        m_Page.FormID = (esriPageFormID)newPage.PageFormID;
                    }
                }
                // Copied from the setup form so the layout decides whether graphics scale when the
                // page size changes.
                m_Page.StretchGraphicsWithPage = SetupForm.StretchGraphicsWithPage;
                // Sheets are recounted because the new page or paper size can change how many
                // printer sheets the page spans.
                m_PageLayoutControl.Page.PrinterPageCount(m_PageLayoutControl.Printer, 0, out m_PapersCount);
                // Lists are cleared before refilling, so repeated setups do not pile up entries.
                // The selection resets to the full range 1..count.
                FromPaper.Items.Clear();
                ToPaper.Items.Clear();
                for (short n = 0; n < m_PapersCount; n++)
                {
                    FromPaper.Items.Add(n + 1);
                    ToPaper.Items.Add(n + 1);
                }
                FromPaper.Text = "1";
                ToPaper.Text = m_PapersCount.ToString();
            }
            SetupForm.Dispose();
        }
     
        /// <summary>
        /// All controls are filled on Load, because the setters have run by then and InitialControl
        /// reads their values.
        /// </summary>
        private void PrintForm_Load(object sender, EventArgs e)
        {
            InitialControl();
        }
        #region Private Method
        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitialControl()
        {
            // Printer labels and preview come first. The sheet lists then need the layout control.
            // The copy count from settings runs last, so it overrides the "1" that
            // InitialPrintPages writes.
            this.InitialPrinterProperty();
            this.InitialPreviewControl();
            this.InitialPrintPages();
            this.dropPrinterType.SelectedIndex = 0;
            // The box shows the inverse of the track bar: 6 minus its value. The default value 3
            // shows 3, and value 1 shows 5. Setting Text raises ResampleRatio_TextChanged, which
            // also loads the matching preview image.
            this.ResampleRatio.Text = (5 - this.trackBarRatio.Value + 1).ToString();
            //打印份数
            try
            {
                // A missing or non-integer PrintPageCount setting leaves the copy count at 1. Any
                // exception reading the setting is ignored.
                string printNumbers = AppConfigHelper.GetSettings("PrintPageCount");
                int PageCount = 1;
                if (int.TryParse(printNumbers, out PageCount))
                {
                    this.textBoxPrintNumber.Text = PageCount.ToString();
                }
            }
            catch { }
        }
        /// <summary>
        /// 初始化打印页控件
        /// </summary>
        private void InitialPrintPages()
        {
            // The designer adds no items to these lists, so on first load they hold exactly
            // 1..m_PapersCount. A count of 0 leaves them empty.
            m_PageLayoutControl.Page.PrinterPageCount(m_PageLayoutControl.Printer, 0, out this.m_PapersCount);
            for (short i = 0; i < m_PapersCount; i++)
            {
                this.FromPaper.Items.Add(i + 1);
                this.ToPaper.Items.Add(i + 1);
            }
            // Checking PrintAll raises its CheckedChanged handler, which disables the range lists.
            // The explicit Enabled lines below also cover the case where it was already checked.
            this.PrintAll.Checked = true;
            this.PrintPapers.Checked = false;
            this.FromPaper.Enabled = false;
            this.ToPaper.Enabled = false;
            this.FromPaper.Text = "1";
            this.ToPaper.Text = m_PapersCount.ToString();
            this.PrintAll.Checked = true;
            this.PrintPapers.Checked = false;
            this.textBoxPrintNumber.Text = "1";
        }
        /// <summary>
        /// 初始化打印机属性
        /// </summary>
        private void InitialPrinterProperty()
        {
            // Same label refresh as in btnSet_Click. Without a current printer and paper the
            // labels stay blank from the designer.
            if (CommonPrintSetting.CurrentPrinter != null && CommonPrintSetting.CurrentPrinter.Paper != null)
            {
                PrinterProperty pp = CommonPrintSetting.GetPrinterProperty(CommonPrintSetting.CurrentPrinter.Paper.PrinterName);
                this.lblPrinterName.Text = CommonPrintSetting.CurrentPrinter.Paper.PrinterName;
                this.lblPrintStatus.Text = pp.PrinterStatus;
                this.lblPrinterType.Text = pp.Type;
                this.lblPrinterWhere.Text = pp.PortName;
            }
        }
        /// <summary>
        /// 初始化打印预览
        /// </summary>
        private void InitialPreviewControl()
        {
            // The preview takes points. Paper and page sizes are converted from their own units
            // and rounded to 2 decimals; for example, 8.5×11 inches becomes 612×792 points.
            IUnitConverter uc = new UnitConverterClass();
            esriUnits destUnit;
            if (CommonPrintSetting.CurrentPrinter != null && CommonPrintSetting.CurrentPrinter.Paper != null)
            {
                IPaper printPaper = CommonPrintSetting.CurrentPrinter.Paper;
                destUnit = printPaper.Units;
                double width = 0, height = 0;
                printPaper.QueryPaperSize(out width, out height);

                width = Math.Round(uc.ConvertUnits(width, destUnit, esriUnits.esriPoints), 2);
                height = Math.Round(uc.ConvertUnits(height, destUnit, esriUnits.esriPoints), 2);
                this.printPreviewControl1.SetPaperSize(width, height);
            }
            // The page size is set only when a page has been assigned, so the preview can show the
            // paper alone.
            if (this.m_Page != null)
            {
                destUnit = m_Page.Units;
                double width = 0, height = 0;
                m_Page.QuerySize(out width, out height);
                width = Math.Round(uc.ConvertUnits(width, destUnit, esriUnits.esriPoints), 2);
                height = Math.Round(uc.ConvertUnits(height, destUnit, esriUnits.esriPoints), 2);
                this.printPreviewControl1.SetPageSize(width, height);
            }
        }
        private void PrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Text from 1 to 5 moves the track bar to 6 minus that value and shows image index
        /// value−1. For example, "2" sets the bar to 4 and image index 3. Text out of range or not
        /// numeric turns red and leaves the bar unchanged.
        /// </summary>
        private void ResampleRatio_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int newValue = Convert.ToInt32(this.ResampleRatio.Text);
                if (newValue <= 5 & newValue >= 1)
                {
                    this.ResampleRatio.ForeColor = System.Drawing.Color.Black;
                    this.trackBarRatio.Value = 5 - newValue + 1;
                    this.pictureBox2.Image = imageList1.Images[this.trackBarRatio.Value - 1];
                }
                else
                {
                    this.ResampleRatio.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                this.ResampleRatio.ForeColor = System.Drawing.Color.Red;
            }
        }
        #endregion

        /// <summary>
        /// Sets print-to-file and raster quality, checks the copy count, then prints each copy over
        /// all sheets or the chosen range.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // chkPrintToFile is hidden and unchecked in the designer, so this writes its current
            // Checked value to the shared document.
            CommonPrintSetting.CurrentPrintDocument.PrinterSettings.PrintToFile = chkPrintToFile.Checked;
            IActiveView pActiveView = m_PageLayoutControl.ActiveView;

            // The track bar value, not the text box, is passed on. Quality is applied before the
            // copy count is checked, so it stays set even when the count is rejected.
            SetOutputQuality(pActiveView, this.trackBarRatio.Value);

            int noCopies = 0;
            try
            {
                // Convert.ToInt16 throws on empty or non-numeric text and on values above 32767.
                // Together with the check below, only 1..32767 copies get through.
                noCopies = Convert.ToInt16(this.textBoxPrintNumber.Text);
            }
            catch
            {
                this.textBoxPrintNumber.Text = "";
                XtraMessageBox.Show("请正确输入打印份数" );
                return;
            }
            if (noCopies < 1)
            {
                this.textBoxPrintNumber.Text = "";
                XtraMessageBox.Show("请正确输入打印份数");
                return;
            }
            // Each copy is a separate print call. A failed copy shows its message, and the loop
            // goes on with the next copy.
            for (int i = 0; i < noCopies; i++)
            {
                if (this.PrintAll.Checked == true)
                {
                    m_PageLayoutControl.MousePointer = esriControlsMousePointer.esriPointerHourglass;
                    try
                    {
                        // Prints sheets 1 through m_PapersCount, the count taken on load or after
                        // the last setup.
                        m_PageLayoutControl.PrintPageLayout(1, m_PapersCount, 0);
                    }
                    catch (System.Runtime.InteropServices.COMException comEx)
                    {
                        // A matching COM error code gets the fixed printer-connection message; any
                        // other COM error shows its own text.
                        if (comEx.ErrorCode == PrinterErrorCode)
                        {
                            XtraMessageBox.Show("无法打印，试图连接打印机时出现错误，请检查打印机安装并重试。");
                        }
                        else
                        {
                            XtraMessageBox.Show(comEx.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                    // The pointer is reset after the try block, so it returns to default whether
                    // printing succeeded or an exception was caught.
                    m_PageLayoutControl.MousePointer = esriControlsMousePointer.esriPointerDefault;
                }
                else if (this.PrintPapers.Checked == true)
                {
                    // The range comes from the list text, which is 1-based like the list items.
                    short fPaper = Convert.ToInt16(this.FromPaper.Text);
                    short tPaper = Convert.ToInt16(this.ToPaper.Text);
                    m_PageLayoutControl.MousePointer = esriControlsMousePointer.esriPointerHourglass;
                    try
                    {
                        m_PageLayoutControl.PrintPageLayout(fPaper, tPaper, 0);
                    }
                    catch (System.Runtime.InteropServices.COMException comEx)
                    {
                        if (comEx.ErrorCode == PrinterErrorCode)
                        {
                            XtraMessageBox.Show("无法打印.试图连接打印机时出现错误.请检查打印机安装并重试.");
                        }
                        else
                        {
                            XtraMessageBox.Show(comEx.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                    m_PageLayoutControl.MousePointer = esriControlsMousePointer.esriPointerDefault;
                }
            }
        }
        /// <summary>
        /// 设置重采样质量，质量等级从1至5，数值越大，质量越高，时间越长
        /// </summary>
        private void SetOutputQuality(IActiveView pActiveView, int iResampleRatio)
        {
            // A map view has one display transformation to set. A page layout also has one display
            // per map frame, so the loop below sets the ratio on each frame's map as well.
            if (pActiveView is IMap)
            {
                IOutputRasterSettings targetRasterSetting = pActiveView.ScreenDisplay.DisplayTransformation as IOutputRasterSettings;
                targetRasterSetting.ResampleRatio = iResampleRatio;
                return;
            }
            if (pActiveView is IPageLayout)
            {
                IOutputRasterSettings targetRasterSetting = pActiveView.ScreenDisplay.DisplayTransformation as IOutputRasterSettings;
                targetRasterSetting.ResampleRatio = iResampleRatio;
                IGraphicsContainer pPageGraphicsContainer = pActiveView as IGraphicsContainer;
                // Reset starts the element enumeration from the first element. Next returns null
                // after the last one, which ends the loop.
                pPageGraphicsContainer.Reset();
                IElement pGElement = pPageGraphicsContainer.Next();
                while (pGElement != null)
                {
                    if (pGElement is IMapFrame)
                    {
                        IMapFrame pMapFrame = pGElement as IMapFrame;
                        IActiveView pMapActiveView = pMapFrame.Map as IActiveView;
                        targetRasterSetting = pMapActiveView.ScreenDisplay.DisplayTransformation as IOutputRasterSettings;
                        targetRasterSetting.ResampleRatio = iResampleRatio;
                    }
                    pGElement = pPageGraphicsContainer.Next();
                }
            }
        }
        /// <summary>
        /// These two handlers only enable or disable the range lists for their own button. The
        /// radio pair ensures one of them is checked.
        /// </summary>
        private void PrintAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.PrintAll.Checked == true)
            {
                this.FromPaper.Enabled = false;
                this.ToPaper.Enabled = false;
            }
        }
        private void PrintPapers_CheckedChanged(object sender, EventArgs e)
        {
            if (this.PrintPapers.Checked == true)
            {
                this.FromPaper.Enabled = true;
                this.ToPaper.Enabled = true;
            }
        }

        /// <summary>
        /// Writes 6 minus the bar value into the box. Its TextChanged handler then sets the bar
        /// back to the same value, so no loop follows. Image index value−1 maps bar values 1..5
        /// onto the five list images.
        /// </summary>
        private void trackBarRatio_Scroll(object sender, EventArgs e)
        {
            this.ResampleRatio.Text = (5 - this.trackBarRatio.Value + 1).ToString();
            this.pictureBox2.Image = imageList1.Images[this.trackBarRatio.Value - 1];
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close also follows the designer's CancelButton and DialogResult.Cancel settings, so
            // Esc and the button both end here.
            this.Close();
        }

        /// <summary>
        /// Shows the standard page setup on the shared print document. On OK it copies the settings
        /// back and builds a new IPaper from them. When the page follows the printer, it also
        /// resizes the page to the chosen paper.
        /// </summary>
        private void btnPrinterProperties_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.Document = CommonPrintSetting.CurrentPrintDocument;
            if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                CommonPrintSetting.CurrentPrintDocument.PrinterSettings = pageSetupDialog1.PrinterSettings;
                CommonPrintSetting.CurrentPrintDocument.DefaultPageSettings = pageSetupDialog1.PageSettings;

                IPaper localOutputPaper = new PaperClass();
                localOutputPaper.PrinterName = pageSetupDialog1.PrinterSettings.PrinterName;
                if (pageSetupDialog1.Document.DefaultPageSettings.Landscape == true)
                    localOutputPaper.Orientation = OrientationLandscape;
                else
                    localOutputPaper.Orientation = OrientationPortrait;
                // The system paper kind number becomes the ArcGIS form ID of the new paper.
                localOutputPaper.FormID = Convert.ToInt16(pageSetupDialog1.Document.DefaultPageSettings.PaperSize.RawKind);

                if (m_Page.FormID == esriPageFormID.esriPageFormSameAsPrinter)
                {
                    double width = 0, height = 0;
                    // The paper size is read from the new IPaper. The else branch below converts
                    // it from inches into page units.
                    localOutputPaper.QueryPaperSize(out width, out height);
                    PageSizeCollection newPageSizeColl = new PageSizeCollection();
                    // A paper name found in PageSizeCollection supplies exact sizes in the page's
                    // unit; unknown units are treated as points. Units outside these cases leave
                    // the page size as it was.
                    if (newPageSizeColl.IsPageSizeExist(pageSetupDialog1.Document.DefaultPageSettings.PaperSize.PaperName) == true)
                    {
                        PageSize newSize = newPageSizeColl.GetPageSizeByName(pageSetupDialog1.Document.DefaultPageSettings.PaperSize.PaperName);
                        if (newSize != null)
                        {
                            if (localOutputPaper.Orientation == OrientationPortrait)
                            {
                                switch (m_Page.Units)
                                {
                                    case esriUnits.esriUnknownUnits:
                                    case esriUnits.esriPoints:
                                        m_Page.PutCustomSize(newSize.PointWidth, newSize.PointHeight);
                                        break;
                                    case esriUnits.esriInches:
                                        m_Page.PutCustomSize(newSize.InchWidth, newSize.InchHeight);
                                        break;
                                    case esriUnits.esriCentimeters:
                                        m_Page.PutCustomSize(newSize.CentimeterWidth, newSize.CentimeterHeight);
                                        break;
                                    case esriUnits.esriMillimeters:
                                        m_Page.PutCustomSize(newSize.MillimeterWidth, newSize.MillimeterHeight);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else if (localOutputPaper.Orientation == OrientationLandscape)
                            {
                                switch (m_Page.Units)
                                {
                                    case esriUnits.esriUnknownUnits:
                                    case esriUnits.esriPoints:
                                        m_Page.PutCustomSize(newSize.PointHeight, newSize.PointWidth);
                                        break;
                                    case esriUnits.esriInches:
                                        m_Page.PutCustomSize(newSize.InchHeight, newSize.InchWidth);
                                        break;
                                    case esriUnits.esriCentimeters:
                                        m_Page.PutCustomSize(newSize.CentimeterHeight, newSize.CentimeterWidth);
                                        break;
                                    case esriUnits.esriMillimeters:
                                        m_Page.PutCustomSize(newSize.MillimeterHeight, newSize.MillimeterWidth);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Used when the paper name is not in the collection. For example,
                        // 8.27×11.69 inches in millimeters rounds to 210.06×296.93, and landscape
                        // swaps the two.
                        IUnitConverter ipUnitConverter = new UnitConverterClass();
                        double pageWidth, pageHeight;
                        pageWidth = Math.Round(ipUnitConverter.ConvertUnits(width, esriUnits.esriInches, m_Page.Units), 2);
                        pageHeight = Math.Round(ipUnitConverter.ConvertUnits(height, esriUnits.esriInches, m_Page.Units), 2);
                        if (localOutputPaper.Orientation == OrientationPortrait)
                        {
                            m_Page.PutCustomSize(pageWidth, pageHeight);
                        }
                        else if (localOutputPaper.Orientation == OrientationLandscape)
                        {
                            m_Page.PutCustomSize(pageHeight, pageWidth);
                        }
                    }
                    // FormID is re-set to SameAsPrinter so the page stays tied to the printer
                    // after the custom size is applied.
                    m_Page.FormID = esriPageFormID.esriPageFormSameAsPrinter;
                }
                // The paper replaces the current printer's paper even when the page does not
                // follow the printer, so later labels and printing use this printer.
                CommonPrintSetting.CurrentPrinter.Paper = localOutputPaper;
            }
        }
    }
}
