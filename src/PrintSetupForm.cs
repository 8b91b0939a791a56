/*
 * Runs a page-and-print setup dialog for a map page layout. It lists installed printers with their
 * paper sizes and trays, offers standard or custom page sizes in four units, and mirrors each
 * choice into a preview control in points. Load calls InitialControl, which fills printers first;
 * that selection handler builds the paper lists, may create and store a shared printer, and can
 * tick the follow-paper box. Units and page sizes come next, and then units, form, orientation and
 * stretch settings are copied from the assigned IPage. After that, handlers chain through control
 * events, branching on the follow-paper box, and the read-only properties report the result by
 * reading the controls directly.
 */
using System;
using System.Windows.Forms;
using MessageShow=DevExpress.XtraEditors.XtraMessageBox;
using Alvono.Core.Function;
using System.Drawing.Printing;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.esriSystem;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    public partial class PrintSetupForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only builds the controls. Lists and selections are filled later by the Load handler, so
        /// Page can be assigned between construction and showing.
        /// </summary>
        public PrintSetupForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 设置页面的范围
        /// </summary>
        public IEnvelope FrameEnvelope
        {
            // Write-only. The value is kept in m_FrameEnvelope and passed straight to the preview
            // control, which exists from the constructor on.
            set
            {
                m_FrameEnvelope = value;
                printPreviewControl1.FrameEnvelope = value;
            }
        }
        private ESRI.ArcGIS.Geometry.IEnvelope m_FrameEnvelope;
        /// <summary>
        /// The layout page being edited. The printer-selection handler calls QuerySize on it
        /// without a null check, so it has to be assigned before the form loads;
        /// InitialControlByPage skips its work when it is null.
        /// </summary>
        private ESRI.ArcGIS.Carto.IPage m_Page;
        public ESRI.ArcGIS.Carto.IPage Page
        {
            get { return m_Page; }
            set { m_Page = value; }
        }
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string PrinterName
        {
            get
            {
                // With the drop-down-list style this text is the selected printer's name, or empty
                // when no printer is selected.
                return this.cmbPrinters.Text;
            }
        }
        /// <summary>
        /// 打印机纸张对象
        /// </summary>
        public PrinterPaperSize PrinterPaperSize
        {
            get
            {
                // The as-cast turns a missing selection into null, and OK refuses to close in that
                // case.
                return this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
            }
        }
         /// <summary>
        /// 打印机纸盒对象
        /// </summary>
        public System.Drawing.Printing.PaperSource PaperSource
        {
            get
            {
                return this.ComboBoxPaperSource.SelectedItem as System.Drawing.Printing.PaperSource;
            }
        }

       

         /// <summary>
        /// 纸张横向
        /// </summary>
        public bool PaperLandscape
        {
            get
            {
                // PaperVertical and PaperHorizontal share a group box, so at most one is checked.
                // Both are cleared each time the printer changes.
                return this.PaperHorizontal.Checked;
            }
        }
        /// <summary>
        /// 页面和纸张尺寸一致 
        /// </summary>
        public bool PageAsPaper
        {
            get
            {
                // Most handlers branch on this checkbox, choosing between sizing the page from the
                // printer paper and sizing it from the page-size list.
                return this.chkPrinterSetting.Checked;
            }
        }
        /// <summary>
        /// 页面大小
        /// </summary>
        public PageSize PageSize
        {
            get
            {
                return this.comboBoxPageSize.SelectedItem as PageSize;
            }
        }
        /// <summary>
        /// 页面宽单位 只读
        /// </summary>
        public ESRI.ArcGIS.esriSystem.esriUnits WidthUnit
        {
            get
            {
                // Set from the page's units during initialisation, then replaced by the selected
                // UnitObject whenever the width unit combo changes.
                return m_WidthUnit;
            }
        }
        /// <summary>
        /// 页面高单位
        /// </summary>
        public ESRI.ArcGIS.esriSystem.esriUnits HeightUnit
        {
            get
            {
                return m_HeightUnit;
            }
        }
        /// <summary>
        /// 如果页面和打印机纸张尺寸一致时，纸张应该有的单位
        /// </summary>
       public ESRI.ArcGIS.esriSystem.esriUnits PaperUnit
        {
            get
            {
                // Returns esriPoints whatever the controls show; the paper's Point values are also
                // what the preview receives.
                return esriUnits.esriPoints;
            }
        }
        /// <summary>
        /// 自定义时页面应该有的单位（=页面布局的单位）
        /// </summary>
        public ESRI.ArcGIS.esriSystem.esriUnits PageUnit
        {
            get
            {
                // Both unit handlers overwrite m_PageUnit, so this reports whichever unit combo
                // changed last.
                return m_PageUnit;
            }
        }
        /// <summary>
        /// 页面横向
        /// </summary>
        public bool PageLandscape
        {
            get
            {
                // Page orientation, kept apart from paper orientation. While the page follows the
                // paper, the paper radio handlers copy their state into these radios.
                return this.radioButtonHor.Checked;
            }
        }

        /// <summary>
        /// 页面是否显示可打印区域
        /// </summary>
        public bool IsPrintableAreaVisible
        {
            get
            {
                return this.chkIsPrintBoundaryVisible.Checked;
            }
        }

        public bool StretchGraphicsWithPage
        {
            get { return this.chkStretchGraphicsWithPage.Checked; }
        }
        #region  初始化控件
        private void InitialControl()
        {
            // Order matters. The printer list comes first because its selection handler builds the
            // paper lists that later steps read. InitialControlByPage comes last because selecting
            // unit and page-size entries raises handlers that need every list already filled.
            initPrintList();
            initUnitComboBox();
            InitializePageSize();
            InitialControlByPage();
        }
        /// <summary>
        /// 初始化页面大小
        /// </summary>
        private void InitializePageSize()
        {
            // Items are added in collection order. Handlers compare comboBoxPageSize.SelectedIndex
            // with esriPageFormID values, so each entry's index has to equal its form ID for the
            // custom checks and for InitialControlByPage's selection to land on the right size.
            PageSizeCollection pageSizeCollection = new PageSizeCollection();
            for (int i = 0; i < pageSizeCollection.PageSizeCount; i++)
            {
                PageSize ps = pageSizeCollection.GetPageSizeByIndex(i);
                if (ps != null)
                {
                    this.comboBoxPageSize.Items.Add(ps);
                }
            }
        }
        /// <summary>
        /// 初始化单位伸缩框
        /// </summary>
        private void initUnitComboBox()
        {
            // Entries go in as points, inches, centimetres and millimetres, at indices 0 to 3 in
            // both combos. InitialControlByPage selects by these indices, so this order must stay
            // in step with its switch. Each UnitObject instance is shared by both lists.
            UnitObject unitObj = new UnitObject(ESRI.ArcGIS.esriSystem.esriUnits.esriPoints);
            this.comboBoxWidthUnit.Items.Add(unitObj);
            this.comboBoxHeightUnit.Items.Add(unitObj);
            unitObj = new UnitObject(ESRI.ArcGIS.esriSystem.esriUnits.esriInches);
            this.comboBoxWidthUnit.Items.Add(unitObj);
            this.comboBoxHeightUnit.Items.Add(unitObj);
            unitObj = new UnitObject(ESRI.ArcGIS.esriSystem.esriUnits.esriCentimeters);
            this.comboBoxWidthUnit.Items.Add(unitObj);
            this.comboBoxHeightUnit.Items.Add(unitObj);
            unitObj = new UnitObject(ESRI.ArcGIS.esriSystem.esriUnits.esriMillimeters);
            this.comboBoxWidthUnit.Items.Add(unitObj);
            this.comboBoxHeightUnit.Items.Add(unitObj);
        }
       
        /// <summary>
        /// 内部打印用的打印文档
        /// </summary>
        public PrintDocument currentPrintDocument
        {
            get
            {
                // Created once, on first access. The settings are cloned from the shared
                // CommonPrintSetting document, so printer and page changes made in this dialog go
                // to copies rather than to those shared settings objects.
                if (_currentPrintDocument == null)
                {
                    _currentPrintDocument = new PrintDocument();
                    _currentPrintDocument.DefaultPageSettings = (PageSettings)CommonPrintSetting.CurrentPrintDocument.DefaultPageSettings.Clone();
                    _currentPrintDocument.PrinterSettings = (PrinterSettings)CommonPrintSetting.CurrentPrintDocument.PrinterSettings.Clone();
                }
                return _currentPrintDocument;
            }
        }
        private PrintDocument _currentPrintDocument;
        /// <summary>
        /// 初始化打印机列表
        /// </summary>
        private void initPrintList()
        {
            // Cleared before filling so that a repeated call does not list printers twice.
            this.cmbPrinters.Items.Clear();
            // With no printers installed, both the printer and paper groups are disabled and
            // nothing is selected. The paper lists stay empty and OK refuses to close.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                this.groupBox1.Enabled = false;
                this.groupBox2.Enabled = false;
                return;
            }
            foreach (string lPrinterName in PrinterSettings.InstalledPrinters)
            {
                this.cmbPrinters.Items.Add(lPrinterName);
            }
            // Reading currentPrintDocument here creates the working copy before any selection
            // raises cmbPrinters_SelectedIndexChanged.
            PrintDocument lPrintDocument = this.currentPrintDocument;
            // Without a stored printer, the working document's printer is preselected. IndexOf
            // gives -1 when that name is not in the list, which leaves nothing selected.
            if (CommonPrintSetting.CurrentPrinter == null)
            {
                string lp = lPrintDocument.PrinterSettings.PrinterName;
                this.cmbPrinters.SelectedIndex = this.cmbPrinters.Items.IndexOf(lp);
            }
            else
            {
                // With a stored printer, the first entry whose name is contained in the stored
                // paper's printer name is chosen, so a longer stored name still finds its listed
                // printer.
                string lp = CommonPrintSetting.CurrentPrinter.Paper.PrinterName;
                for (int i = 0; i < this.cmbPrinters.Items.Count; i++)
                {
                    if (lp.Contains(this.cmbPrinters.Items[i].ToString()))
                    {
                        this.cmbPrinters.SelectedIndex = i;
                        break;
                    }
                }
            }
            
            
        }
       /// <summary>
        /// 打印机更改时伴随的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both paper lists and both paper orientation radios are reset first, so entries from
            // the previous printer never mix with the new ones.
            PrinterPaperSizeCollection printPaperSizeCollection = new PrinterPaperSizeCollection();
            this.ComboBoxPaperSize.Items.Clear();
            this.ComboBoxPaperSize.Text = string.Empty;
            this.ComboBoxPaperSource.Items.Clear();
            this.ComboBoxPaperSource.Text = string.Empty;
            this.PaperVertical.Checked = false;
            this.PaperHorizontal.Checked = false;

            string lPrinterName = cmbPrinters.Text;
            PrintDocument lPrintDocument = this.currentPrintDocument;
            // Renaming the working document's printer makes the PaperSizes, PaperSources and
            // DefaultPageSettings read next describe the newly chosen printer.
            lPrintDocument.PrinterSettings.PrinterName = lPrinterName;

            PrinterSettings.PaperSizeCollection lPaperSizes = lPrintDocument.PrinterSettings.PaperSizes;
            PrinterSettings.PaperSourceCollection lPaperSources = lPrintDocument.PrinterSettings.PaperSources;
            PageSettings lPageSetting = lPrintDocument.PrinterSettings.DefaultPageSettings;

            // The status, type and port labels are filled from CommonPrintSetting for the chosen
            // name.
            PrinterProperty printerProperty = CommonPrintSetting.GetPrinterProperty(lPrinterName);
            this.lblStatus.Text = printerProperty.PrinterStatus;
            this.lblPrinterType.Text = printerProperty.Type;
            this.lblAddress.Text = printerProperty.PortName;

            IUnitConverter unitConvert = new UnitConverterClass();
            //支持的打印纸张
            foreach (PaperSize item in lPaperSizes)
            {
                // A known paper name reuses the collection's PrinterPaperSize and attaches the
                // driver's PaperSize and RawKind to it; an unknown name gets a new wrapper around
                // the driver entry. Either way, every driver paper size ends up in the list.
                if (printPaperSizeCollection.IsPrintPaperExist(item.PaperName))
                {
                    PrinterPaperSize printPaperSize = printPaperSizeCollection.GetPaperSizeByName(item.PaperName);
                    printPaperSize.PaperSize = item;
                    printPaperSize.PaperFormID = item.RawKind;
                    ComboBoxPaperSize.Items.Add(printPaperSize);
                }
                else
                {
                    PrinterPaperSize printPaperSize = new PrinterPaperSize(item);
                    printPaperSize.PaperFormID = item.RawKind;
                    ComboBoxPaperSize.Items.Add(printPaperSize);
                }
            }


            PrinterPaperSource ppaper;
            foreach (System.Drawing.Printing.PaperSource item in lPaperSources)
            {
                ppaper = new PrinterPaperSource(item);
                ComboBoxPaperSource.Items.Add(ppaper);
                // The tray whose RawKind equals the default page setting's tray is selected. If
                // several match, the last one wins because the selection is overwritten each time.
                if (lPageSetting.PaperSource.RawKind == ppaper.RawKind)
                {
                    ComboBoxPaperSource.SelectedItem = ppaper;
                }
            }


            // Once CommonPrintSetting.CurrentPrinter exists, orientation is read from its paper,
            // so later printer switches keep reading that stored printer's paper.
            if (CommonPrintSetting.CurrentPrinter != null)
            {
                IPaper lPaper = CommonPrintSetting.CurrentPrinter.Paper;

                if (lPaper.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                {
                    PaperHorizontal.Checked = true;
                }
                else
                {
                    PaperVertical.Checked = true;
                }


            }
            else
            {

                // First time only: a new EmfPrinter is given to the page layout control. Its paper
                // is attached to the DEVMODE and DEVNAMES handles of the working document, and the
                // printer is stored as CurrentPrinter, so later calls take the first branch.
                CommonPrintSetting.PageLayoutControl.Printer = new EmfPrinter();

                IPaper lPaper = CommonPrintSetting.PageLayoutControl.Printer.Paper;
                lPaper.PrinterName = lPrintDocument.PrinterSettings.PrinterName;
                lPaper.Attach(lPrintDocument.PrinterSettings.GetHdevmode(lPrintDocument.DefaultPageSettings).ToInt32(), 
                              lPrintDocument.PrinterSettings.GetHdevnames().ToInt32());
                CommonPrintSetting.PageLayoutControl.Printer.Paper = lPaper;
                if (lPageSetting.Landscape)
                {
                    PaperHorizontal.Checked = true;
                }
                else
                {
                    PaperVertical.Checked = true;
                }
                CommonPrintSetting.CurrentPrinter = CommonPrintSetting.PageLayoutControl.Printer;
            }
            double pageWidth = 0; //页面宽
            double pageHeight = 0;//页面高



            m_Page.QuerySize(out pageWidth, out pageHeight);

          

            // The paper size of the layout control's printer, converted to inches in the next
            // lines, is what the paper list is matched against.
            IPaper paper = CommonPrintSetting.PageLayoutControl.Printer.Paper;
            paper.QueryPaperSize(out pageWidth, out pageHeight); //预设纸张大小
            
            //单位统一
            double width = unitConvert.ConvertUnits(pageWidth, paper.Units, esriUnits.esriInches);
            double height = unitConvert.ConvertUnits(pageHeight, paper.Units, esriUnits.esriInches); 

            // System.Drawing PaperSize measures in hundredths of an inch, so dividing by 100 gives
            // inches. A match needs both sides within half an inch, in either orientation. For
            // example, a queried 11.69 by 8.27 inch sheet matches an 827 by 1169 entry through the
            // swapped comparison.
            for (int i = 0; i < ComboBoxPaperSize.Items.Count; i++)
            {
                PrinterPaperSize pPaper = (PrinterPaperSize)ComboBoxPaperSize.Items[i];
                PaperSize pS = pPaper.PaperSize;
                double tempW = pS.Width / 100d;
                double tempH = pS.Height / 100d;
                if ((Math.Abs(width - tempW) < 0.5 && Math.Abs(height - tempH) < 0.5) ||
                     Math.Abs(width - tempH) < 0.5 && Math.Abs(height - tempW) < 0.5)
                {
                    // Selecting the entry raises ComboBoxPaperSize_SelectedIndexChanged, which
                    // sends the paper size to the preview. Paper orientation is then taken from
                    // the page rather than from the printer.
                    ComboBoxPaperSize.SelectedIndex = i;
                    if (m_Page.Orientation == (short)esriPrinterOrientation.esriPOLandscape)
                    {
                        PaperHorizontal.Checked = true;
                    }
                    else
                    {
                        PaperVertical.Checked = true;
                    }
                    break;

                }
            }


            // The page size is converted from the page's own units to inches and compared with the
            // paper using the same half-inch rule. A match ticks the follow-paper box, whose
            // handler copies the paper size into the page fields.
            m_Page.QuerySize(out pageWidth, out pageHeight);
            double pWidth = unitConvert.ConvertUnits(pageWidth, m_Page.Units, esriUnits.esriInches);
            double pHeight = unitConvert.ConvertUnits(pageHeight, m_Page.Units, esriUnits.esriInches);

            if ((Math.Abs(width - pWidth) < 0.5 && Math.Abs(height - pHeight) < 0.5) ||
                         Math.Abs(width - pHeight) < 0.5 && Math.Abs(height - pWidth) < 0.5)
            {
                chkPrinterSetting.Checked = true;

            }

            // If no tray matched the default tray and the list has entries, the first tray is
            // selected so PaperSource has a value.
            if (ComboBoxPaperSource.Text == "" && ComboBoxPaperSource.Items.Count > 0) ComboBoxPaperSource.SelectedIndex = 0;


        }

      
        /// <summary>
        /// 页面宽单位修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWidthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //页面
            m_WidthUnit = (comboBoxWidthUnit.SelectedItem as UnitObject).Unit;
            // The text boxes are refilled in the new unit, from the paper or from the selected
            // page size depending on the follow-paper box.
            m_PageUnit = (comboBoxWidthUnit.SelectedItem as UnitObject).Unit;
            if (chkPrinterSetting.Checked)
            {
                SetPageSizeByPaper();
            }
            else
            {
                SetPageSizeBySelectPage();
            }

        }
        /// <summary>
        /// 通过在页面大小下拉框中选择页面进行设置
        /// </summary>
        private void SetPageSizeBySelectPage()
        {
            // Nothing changes when no page size is selected.
            PageSize ps = this.comboBoxPageSize.SelectedItem as PageSize;
            if (ps == null) return;
            // Portrait writes width into width and height into height; landscape swaps them. A
            // size with CentimeterWidth 21 and CentimeterHeight 29.7 in landscape shows 29.7 as
            // width and 21 as height. Each box has its own unit, and a unit outside the four
            // listed leaves that box untouched.
            if (radioButtonVer.Checked)
            {
                switch (m_WidthUnit)
                {
                    case esriUnits.esriPoints:
                        // Each Text write raises that box's TextChanged handler, which only acts
                        // while the custom entry is selected.
                        textBoxWidth.Text = ps.PointWidth.ToString();
                        break;
                    case esriUnits.esriInches:
                        textBoxWidth.Text = ps.InchWidth.ToString();
                        break;
                    case esriUnits.esriCentimeters:
                        textBoxWidth.Text = ps.CentimeterWidth.ToString();
                        break;
                    case esriUnits.esriMillimeters:
                        textBoxWidth.Text = ps.MillimeterWidth.ToString();
                        break;
                    default:
                        break;
                }
                switch (m_HeightUnit)
                {
                    case esriUnits.esriPoints:
                        textBoxHeight.Text = ps.PointHeight.ToString();
                        break;
                    case esriUnits.esriInches:
                        textBoxHeight.Text = ps.InchHeight.ToString();
                        break;
                    case esriUnits.esriCentimeters:
                        textBoxHeight.Text = ps.CentimeterHeight.ToString();
                        break;
                    case esriUnits.esriMillimeters:
                        textBoxHeight.Text = ps.MillimeterHeight.ToString();
                        break;
                    default:
                        break;
                }
            }
            // Landscape branch: Height values go into the width box and Width values into the
            // height box.
            if (radioButtonHor.Checked)
            {
                switch (m_WidthUnit)
                {
                    case esriUnits.esriPoints:
                        textBoxWidth.Text = ps.PointHeight.ToString();
                        break;
                    case esriUnits.esriInches:
                        textBoxWidth.Text = ps.InchHeight.ToString();
                        break;
                    case esriUnits.esriCentimeters:
                        textBoxWidth.Text = ps.CentimeterHeight.ToString();
                        break;
                    case esriUnits.esriMillimeters:
                        textBoxWidth.Text = ps.MillimeterHeight.ToString();
                        break;
                    default:
                        break;
                }
                switch (m_HeightUnit)
                {
                    case esriUnits.esriPoints:
                        textBoxHeight.Text = ps.PointWidth.ToString();
                        break;
                    case esriUnits.esriInches:
                        textBoxHeight.Text = ps.InchWidth.ToString();
                        break;
                    case esriUnits.esriCentimeters:
                        textBoxHeight.Text = ps.CentimeterWidth.ToString();
                        break;
                    case esriUnits.esriMillimeters:
                        textBoxHeight.Text = ps.MillimeterWidth.ToString();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 页面高单位修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxHeightUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //页面
            m_HeightUnit = (comboBoxHeightUnit.SelectedItem as UnitObject).Unit;
            m_PageUnit = (comboBoxHeightUnit.SelectedItem as UnitObject).Unit;
            if (chkPrinterSetting.Checked)
            {
                SetPageSizeByPaper();
            }
            else
            {
                SetPageSizeBySelectPage();
            }
        }
        /// <summary>
        /// 打印纸修改时伴随的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview always receives the paper in points, with width and height swapped when
            // landscape is checked.
            PrinterPaperSize ps = this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
            if (ps != null)
            {
                if (PaperHorizontal.Checked)
                {
                    printPreviewControl1.SetPaperSize(ps.PointHeight, ps.PointWidth);
                }
                else
                {
                    printPreviewControl1.SetPaperSize(ps.PointWidth, ps.PointHeight);
                }
            }
            // Only when the page follows the paper are the page size boxes and the preview page
            // size updated as well.
            if (chkPrinterSetting.Checked)
            {
                SetPageSizeByPaper();
                if (ps != null)
                {
                    if (PaperHorizontal.Checked)
                    {
                        printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                    }
                    else
                    {
                        printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                    }
                }
            }
        }
        /// <summary>
        /// Both paper radios raise CheckedChanged on each toggle, so this runs alongside
        /// PaperHorizontal_CheckedChanged. Each reads the current radio state rather than which
        /// button fired, so both give the same result.
        /// </summary>
        private void PaperVertical_CheckedChanged(object sender, EventArgs e)
        {
            PrinterPaperSize ps = this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
            if (ps != null)
            {
                if (PaperHorizontal.Checked)
                {
                    printPreviewControl1.SetPaperSize(ps.PointHeight, ps.PointWidth);
                }
                else
                {
                    printPreviewControl1.SetPaperSize(ps.PointWidth, ps.PointHeight);
                }
            }
            if (chkPrinterSetting.Checked)
            {
                // Copying the state into radioButtonVer raises radioButtonVertical_CheckedChanged,
                // which does nothing here because that handler only acts when the follow-paper box
                // is clear.
                radioButtonVer.Checked = this.PaperVertical.Checked;
                SetPageSizeByPaper();
                if (ps != null)
                {
                    if (PaperHorizontal.Checked)
                    {
                        printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                    }
                    else
                    {
                        printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                    }
                }
            }
        }
        /// <summary>
        /// 通过打印机纸张设定页面尺寸
        /// </summary>
        private void SetPageSizeByPaper()
        {
            // Same layout as SetPageSizeBySelectPage, but driven by the printer paper and its
            // orientation radios. Nothing changes when no paper is selected or when neither paper
            // radio is checked.
            PrinterPaperSize ps = this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
            if (ps != null)
            {
                if (PaperVertical.Checked)
                {
                    switch (m_WidthUnit)
                    {
                        case esriUnits.esriPoints:
                            textBoxWidth.Text = ps.PointWidth.ToString();
                            break;
                        case esriUnits.esriInches:
                            textBoxWidth.Text = ps.InchWidth.ToString();
                            break;
                        case esriUnits.esriCentimeters:
                            // Only this value gets a fixed two-decimal format; the others use
                            // default formatting.
                            textBoxWidth.Text = ps.CentimeterWidth.ToString("0.00");
                            break;
                        case esriUnits.esriMillimeters:
                            textBoxWidth.Text = ps.MillimeterWidth.ToString();
                            break;
                        default:
                            break;
                    }
                    switch (m_HeightUnit)
                    {
                        case esriUnits.esriPoints:
                            textBoxHeight.Text = ps.PointHeight.ToString();
                            break;
                        case esriUnits.esriInches:
                            textBoxHeight.Text = ps.InchHeight.ToString();
                            break;
                        case esriUnits.esriCentimeters:
                            textBoxHeight.Text = ps.CentimeterHeight.ToString();
                            break;
                        case esriUnits.esriMillimeters:
                            textBoxHeight.Text = ps.MillimeterHeight.ToString();
                            break;
                        default:
                            break;
                    }
                }
                if (PaperHorizontal.Checked)
                {
                    switch (m_WidthUnit)
                    {
                        case esriUnits.esriPoints:
                            textBoxWidth.Text = ps.PointHeight.ToString();
                            break;
                        case esriUnits.esriInches:
                            textBoxWidth.Text = ps.InchHeight.ToString();
                            break;
                        case esriUnits.esriCentimeters:
                            textBoxWidth.Text = ps.CentimeterHeight.ToString();
                            break;
                        case esriUnits.esriMillimeters:
                            textBoxWidth.Text = ps.MillimeterHeight.ToString();
                            break;
                        default:
                            break;
                    }
                    switch (m_HeightUnit)
                    {
                        case esriUnits.esriPoints:
                            textBoxHeight.Text = ps.PointWidth.ToString();
                            break;
                        case esriUnits.esriInches:
                            textBoxHeight.Text = ps.InchWidth.ToString();
                            break;
                        case esriUnits.esriCentimeters:
                            textBoxHeight.Text = ps.CentimeterWidth.ToString();
                            break;
                        case esriUnits.esriMillimeters:
                            textBoxHeight.Text = ps.MillimeterWidth.ToString();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Horizontal counterpart of PaperVertical_CheckedChanged. While the page follows the
        /// paper, copying into radioButtonHor likewise triggers nothing through that radio's
        /// handler.
        /// </summary>
        private void PaperHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            PrinterPaperSize ps = this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
            if (ps != null)
            {
                if (PaperHorizontal.Checked)
                {
                    printPreviewControl1.SetPaperSize(ps.PointHeight, ps.PointWidth);
                }
                else
                {
                    printPreviewControl1.SetPaperSize(ps.PointWidth, ps.PointHeight);
                }
            }
            if (chkPrinterSetting.Checked)
            {
                radioButtonHor.Checked = this.PaperHorizontal.Checked;
                SetPageSizeByPaper();
                if (ps != null)
                {
                    if (PaperHorizontal.Checked)
                    {
                        printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                    }
                    else
                    {
                        printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                    }
                }
            }
        }
        /// <summary>
        /// 页面和尺寸一致伴随的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPrinterSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Follow-paper mode shows the explanatory label in place of the standard-size list,
            // and locks the size boxes and page orientation radios, because those values come from
            // the paper.
            this.lblUsePaperSize.Visible = this.chkPrinterSetting.Checked;
            this.lblStandardSize.Visible = !this.chkPrinterSetting.Checked;
            this.comboBoxPageSize.Visible = !this.chkPrinterSetting.Checked;
            this.textBoxHeight.Enabled = !this.chkPrinterSetting.Checked;
            this.textBoxWidth.Enabled = !this.chkPrinterSetting.Checked;
            this.radioButtonHor.Enabled = !this.chkPrinterSetting.Checked;
            this.radioButtonVer.Enabled = !this.chkPrinterSetting.Checked;
            m_IsPageUsePaperSize = this.chkPrinterSetting.Checked;
            // The printable-edge option is only available while the page follows the paper.
            this.chkIsPrintBoundaryVisible.Enabled = this.chkPrinterSetting.Checked;
            if (chkPrinterSetting.Checked)
            {
                // Entering follow-paper mode fills the size boxes from the paper and copies the
                // paper orientation to the page. It also restores the remembered printable-edge
                // choice and sets the preview page to the paper size.
                SetPageSizeByPaper();
                radioButtonVer.Checked = PaperVertical.Checked;
                radioButtonHor.Checked = PaperHorizontal.Checked;
                chkIsPrintBoundaryVisible.Checked = m_IsPrintableAreaVisible;
                PrinterPaperSize ps = this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
                if (ps != null)
                {
                    if (PaperHorizontal.Checked)
                    {
                        printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                    }
                    else
                    {
                        printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                    }
                }
            }
            if (!chkPrinterSetting.Checked)
            {
                // Leaving follow-paper mode clears the printable-edge box. Because
                // chkPrinterSetting is already unchecked, chkIsPrintBoundaryVisible_CheckedChanged
                // does not overwrite m_IsPrintableAreaVisible, so the earlier choice comes back on
                // re-entry.
                chkIsPrintBoundaryVisible.Checked = false;
                // Looks for a standard page whose display text equals the selected paper's. The
                // loop ends on that entry, or on the custom entry when the list is non-empty and
                // nothing matches. Each index change raises comboBoxPageSize_SelectedIndexChanged,
                // which refills the size boxes.
                for (int i = 0; i < comboBoxPageSize.Items.Count; i++)
                {
                    object itemPrinter = ComboBoxPaperSize.SelectedItem;
                    object itemPageSize = comboBoxPageSize.Items[i];
                    if (itemPrinter != null
                        && itemPageSize != null
                        && itemPrinter.ToString() == itemPageSize.ToString())
                    {
                        comboBoxPageSize.SelectedIndex = i;
                        break;
                    }
                    comboBoxPageSize.SelectedIndex = (int)esriPageFormID.esriPageFormCustom;
                }

                // For a standard page the preview gets its size in points, swapped for landscape.
                // The custom entry's size reaches the preview through the size boxes instead.
                if (comboBoxPageSize.SelectedIndex != (int)esriPageFormID.esriPageFormCustom)
                {
                    PageSize ps = this.comboBoxPageSize.SelectedItem as PageSize;
                    if (ps != null)
                    {
                        if (radioButtonHor.Checked)
                        {
                            printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                        }
                        else
                        {
                            printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 标准尺寸修改时伴随动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the page follows the paper. Otherwise the size boxes are refilled;
            // they are editable only for the custom entry, whose preview size then comes from
            // their TextChanged handlers.
            if (!chkPrinterSetting.Checked)
            {
                SetPageSizeBySelectPage();
                if (comboBoxPageSize.SelectedIndex == (int)esriPageFormID.esriPageFormCustom)
                {
                    this.textBoxHeight.Enabled = true;
                    this.textBoxWidth.Enabled = true;
                }
                else
                {
                    this.textBoxHeight.Enabled = false;
                    this.textBoxWidth.Enabled = false;
                    PageSize ps = this.comboBoxPageSize.SelectedItem as PageSize;
                    if (ps != null)
                    {
                        if (radioButtonHor.Checked)
                        {
                            printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                        }
                        else
                        {
                            printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                        }
                    }
                }
            }
        }
        #endregion

        private void PrintSetupForm_Load(object sender, EventArgs e)
        {
            // After the controls are filled, the preview is set once for one of three cases: page
            // follows paper, custom page, or standard page.
            InitialControl();
            if (chkPrinterSetting.Checked)
            {
                //设置预览视图中的页面和纸张
                PrinterPaperSize ps = this.ComboBoxPaperSize.SelectedItem as PrinterPaperSize;
                if (ps != null)
                {
                    // Paper and page get the same point size here. If neither paper radio is
                    // checked, nothing is sent.
                    if (PaperHorizontal.Checked)
                    {
                        printPreviewControl1.SetPaperSize(ps.PointHeight, ps.PointWidth);
                        printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                    }
                    if (PaperVertical.Checked)
                    {
                        printPreviewControl1.SetPaperSize(ps.PointWidth, ps.PointHeight);
                        printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                    }
                }

            }
            else if (comboBoxPageSize.SelectedIndex == (int)esriPageFormID.esriPageFormCustom)
            {
                try
                {
                    // For a custom page, the page's own size is shown with two decimals and
                    // converted from the width and height units to points for the preview. Any
                    // exception is swallowed, leaving the preview's page size as it was.
                    double the_width = 0d;
                    double the_height =0d;
                    m_Page.QuerySize(out the_width, out the_height);
                    textBoxWidth.Text = the_width.ToString("0.00");
                    textBoxHeight.Text = the_height.ToString("0.00");
                    IUnitConverter unitConverter = new UnitConverterClass();
                    the_width = unitConverter.ConvertUnits(the_width, m_WidthUnit,
                                                                    esriUnits.esriPoints);
                    the_height = unitConverter.ConvertUnits(the_height, m_HeightUnit,
                                                                    esriUnits.esriPoints);
                    printPreviewControl1.SetPageSize(the_width, the_height);
                }
                catch { }
            }
            else
            {
                PageSize ps = this.comboBoxPageSize.SelectedItem as PageSize;
                if (ps != null)
                {
                    if (radioButtonHor.Checked)
                    {
                        printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                    }
                    if (radioButtonVer.Checked)
                    {
                        printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                    }
                }
            }
        }
        /// <summary>
        /// 页面布局根据当前页面布局设置控件属性
        /// </summary>
        private void InitialControlByPage()
        {
            // With no page assigned nothing is set, so the unit, page-size and orientation
            // controls keep their defaults.
            if (m_Page != null)
            {
                //设置页面高宽单位
                m_HeightUnit = m_Page.Units;
                m_WidthUnit = m_Page.Units;
                // Both unit combos get the index that matches the page's unit. Selecting raises
                // the unit handlers, which reassign m_WidthUnit, m_HeightUnit and m_PageUnit from
                // the chosen entry. Units outside the four fall back to centimetres.
                switch (m_Page.Units)
                {
                    case esriUnits.esriPoints:
                        this.comboBoxHeightUnit.SelectedIndex = 0;
                        this.comboBoxWidthUnit.SelectedIndex = 0;
                        break;
                    case esriUnits.esriInches:
                        this.comboBoxHeightUnit.SelectedIndex = 1;
                        this.comboBoxWidthUnit.SelectedIndex = 1;
                        break;
                    case esriUnits.esriCentimeters:
                        this.comboBoxHeightUnit.SelectedIndex = 2;
                        this.comboBoxWidthUnit.SelectedIndex = 2;
                        break;
                    case esriUnits.esriMillimeters:
                        this.comboBoxHeightUnit.SelectedIndex = 3;
                        this.comboBoxWidthUnit.SelectedIndex = 3;
                        break;
                    default:
                        this.comboBoxHeightUnit.SelectedIndex = 2;
                        this.comboBoxWidthUnit.SelectedIndex = 2;
                        break;

                }
                // A page sized as the printer switches on follow-paper mode and takes over the
                // page's printable-area flag.
                if (m_Page.FormID ==
                    esriPageFormID.esriPageFormSameAsPrinter)
                {
                    chkPrinterSetting.Checked = true;
                    chkIsPrintBoundaryVisible.Checked = m_Page.IsPrintableAreaVisible;
                    IPrinter lPrinter = CommonPrintSetting.CurrentPrinter;
                    // Without a current printer a message is shown and the method returns early,
                    // so page orientation and the stretch option are not copied from the page.
                    if (lPrinter == null)
                    {
                        MessageShow.Show("无打印机!");
                        if (m_CustomPageSize != null)
                            comboBoxPageSize.SelectedIndex = m_CustomPageSize.PageFormID;
                        return;
                    }
                }
               
                else
                {
                    // Any other form disables the printable-edge option and selects the page-size
                    // entry whose index equals the form ID.
                    chkIsPrintBoundaryVisible.Checked = false;
                    chkIsPrintBoundaryVisible.Enabled = false;
                    chkPrinterSetting.Checked = false;
                    if (m_Page.FormID == esriPageFormID.esriPageFormCustom)
                    {
                        comboBoxPageSize.SelectedIndex = (int)esriPageFormID.esriPageFormCustom;//自定义
                    }
                    else
                    {
                        comboBoxPageSize.SelectedIndex = (int)m_Page.FormID;
                    }

                }

                //纸张方向
                if (m_Page.Orientation == (short)esriPrinterOrientation.esriPOPortrait)
                {
                    radioButtonVer.Checked = true;
                }
                else
                {
                    radioButtonHor.Checked = true;
                }
                // Setting the box raises its handler, which passes the page's stretch setting on
                // to the preview.
                this.chkStretchGraphicsWithPage.Checked = m_Page.StretchGraphicsWithPage;
            }
        }
        /// <summary>
        /// 确定按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK needs both a printer and a paper size; otherwise a prompt appears and the dialog
            // stays open.
            if (this.cmbPrinters.SelectedItem == null)
            {
                MessageShow.Show("请选择打印机", "提示");
                return;
            }
            if (this.ComboBoxPaperSize.SelectedItem == null)
            {
               MessageShow.Show("请选择打印纸", "提示");
               return;
            }
            // DialogResult is set before Close so that ShowDialog returns OK. The public
            // properties read the controls directly.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 页面大小自定义
        /// </summary>
        private PageSize m_CustomPageSize;
        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton and carries DialogResult Cancel, so Esc
            // ends the dialog the same way.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// 选择纸张方向为横向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            // Both page radios fire on each toggle. Acting only for the checked one keeps the work
            // to a single pass, and nothing happens while the page follows the paper.
            if (!chkPrinterSetting.Checked)
            {
                if (this.radioButtonHor.Checked)
                {
                    SetPageSizeBySelectPage();//如果将纸张方向定为横向时，页面宽、高自动进行交换
                    // For the custom entry, the preview is updated through the size boxes'
                    // TextChanged handlers instead.
                    if (comboBoxPageSize.SelectedIndex != (int)esriPageFormID.esriPageFormCustom)
                    {
                        PageSize ps = this.comboBoxPageSize.SelectedItem as PageSize;
                        if (ps != null)
                        {
                            printPreviewControl1.SetPageSize(ps.PointHeight, ps.PointWidth);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选择纸张方向为纵向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkPrinterSetting.Checked)
            {
                if (this.radioButtonVer.Checked)
                {
                    SetPageSizeBySelectPage(); //如果将纸张方向定为纵向时，页面宽、高自动进行交换

                    if (comboBoxPageSize.SelectedIndex != (int)esriPageFormID.esriPageFormCustom)
                    {
                        PageSize ps = this.comboBoxPageSize.SelectedItem as PageSize;
                        if (ps != null)
                        {
                            printPreviewControl1.SetPageSize(ps.PointWidth, ps.PointHeight);
                        }
                    }

                }
            }
           

        }
        /// <summary>
        /// 更改自定义页面的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the custom page, outside follow-paper mode, takes typed widths. The text is
                // parsed, stored on the custom PageSize in the width unit, and sent to the preview
                // in points: 20 in centimetres gives 20 / 2.54 × 72 ≈ 566.93 points. Text that
                // does not parse throws, and the catch leaves page and preview unchanged until it
                // does.
                if (this.comboBoxPageSize.SelectedIndex == (int)esriPageFormID.esriPageFormCustom
                    && (!chkPrinterSetting.Checked))
                {
                    IUnitConverter lUnitConverter = new UnitConverterClass();
                    //获取新的宽度值
                    double w = Convert.ToDouble(this.textBoxWidth.Text);
                    PageSize ps = comboBoxPageSize.SelectedItem as PageSize;
                    if (ps != null)
                        ps.SetCustomWidth(w, m_WidthUnit);
                    //单位转换 以便设置预览视图中的页面宽度
                    w = lUnitConverter.ConvertUnits(w, m_WidthUnit, esriUnits.esriPoints);
                    printPreviewControl1.SetPageWidth(w);
                }
            }
            catch  { }
        }
        /// <summary>
        /// 更改自定义页面的高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Height counterpart of textBoxWidth_TextChanged, using the height unit and
                // SetCustomHeight.
                if (this.comboBoxPageSize.SelectedIndex == (int)esriPageFormID.esriPageFormCustom
                   && (!chkPrinterSetting.Checked))
                {
                    IUnitConverter lUnitConverter = new UnitConverterClass();
                    //获取新的高度值
                    double h = Convert.ToDouble(this.textBoxHeight.Text);
                    PageSize ps = comboBoxPageSize.SelectedItem as PageSize;
                    if (ps != null)
                        ps.SetCustomHeight(h, m_HeightUnit);
                    //单位转换 以便设置预览视图中的页面高度
                    h = lUnitConverter.ConvertUnits(h, m_HeightUnit, esriUnits.esriPoints);
                    printPreviewControl1.SetPageHeight(h);
                }
            }
            catch { }
        }

        private void chkIsPrintBoundaryVisible_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is remembered only in follow-paper mode, so the forced unchecking when
            // that mode ends does not erase it.
            if (chkPrinterSetting.Checked)
                this.m_IsPrintableAreaVisible = chkIsPrintBoundaryVisible.Checked;

            // The preview's print edge follows the box in every mode.
            this.printPreviewControl1.ShowPrintEdge = chkIsPrintBoundaryVisible.Checked;
        }

        private void chkStretchGraphicsWithPage_CheckedChanged(object sender, EventArgs e)
        {
            // Forwarded to the preview on every change; the StretchGraphicsWithPage property reads
            // the box itself.
            this.printPreviewControl1.StretchGraphicsWithPage = this.chkStretchGraphicsWithPage.Checked; 
        }

        private bool m_IsPageUsePaperSize;//页面和纸张尺寸一致
        /// <summary>
        /// The printable-edge choice made in follow-paper mode, kept across leaving and re-entering
        /// that mode.
        /// </summary>
        private bool m_IsPrintableAreaVisible;//页面显示可打印区
        private esriUnits m_PageUnit;//页面单位（页面布局单位）
        /// <summary>
        /// The units the width and height boxes are written and parsed in; the two can differ.
        /// </summary>
        private esriUnits m_WidthUnit;//设置页面宽的数据的单位
        private esriUnits m_HeightUnit;//设置页面高的数据的单位

        private void btnProperties_Click(object sender, EventArgs e)
        {
            // The page setup dialog edits the working document copy. On OK its settings are copied
            // back, and setting the printer combo's text selects the matching printer. That raises
            // cmbPrinters_SelectedIndexChanged and rebuilds the paper lists before the paper name
            // and orientation are applied.
            this.pageSetupDialog1.Document = currentPrintDocument;
            if (this.pageSetupDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                currentPrintDocument.PrinterSettings = pageSetupDialog1.PrinterSettings;
                currentPrintDocument.DefaultPageSettings = pageSetupDialog1.PageSettings;
                this.cmbPrinters.Text = currentPrintDocument.PrinterSettings.PrinterName;
                this.ComboBoxPaperSize.Text = currentPrintDocument.DefaultPageSettings.PaperSize.PaperName;
                if (currentPrintDocument.DefaultPageSettings.Landscape)
                    this.PaperHorizontal.Checked = true;
                else
                    this.PaperVertical.Checked = true;
            }
        }

         

       




    }
}
