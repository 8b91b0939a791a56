// Stand-in for ArcGIS Engine (ESRI.ArcGIS.Output, Controls), which can't be had here: the members that the plug-in
// calls. Paper reads the printer's papers through System.Drawing.Printing; the page layout control records what
// it is asked to print instead of rendering it.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Output;

namespace ESRI.ArcGIS.Output
{
    public enum esriPrinterOrientation { esriPOPortrait = 1, esriPOLandscape = 2 }

    public interface IPaper
    {
        string PrinterName { get; set; }
        short Orientation { get; set; }
        short FormID { get; set; }
        esriUnits Units { get; }
        IEnumNamedID Forms { get; }
        void QueryPaperSize(out double width, out double height);
        void Attach(int hDevMode, int hDevNames);
    }

    public class PaperClass : IPaper
    {
        short? m_FormID;
        public string PrinterName { get; set; } = "";
        public short Orientation { get; set; } = 1;
        public esriUnits Units { get { return esriUnits.esriInches; } }

        PrinterSettings Settings { get { return new PrinterSettings { PrinterName = PrinterName }; } }

        /// <summary>The RawKind of a paper of the printer; at first that of its default paper.</summary>
        public short FormID
        {
            get { return m_FormID ?? (short)Settings.DefaultPageSettings.PaperSize.RawKind; }
            set { m_FormID = value; }
        }

        /// <summary>The paper whose RawKind is FormID and whose size is not 0, else the default paper; landscape swaps.</summary>
        public void QueryPaperSize(out double width, out double height)
        {
            PrinterSettings settings = Settings;
            PaperSize size = settings.DefaultPageSettings.PaperSize;
            if (m_FormID.HasValue)
                foreach (PaperSize p in settings.PaperSizes)
                    if (p.RawKind == m_FormID.Value && p.Width > 0 && p.Height > 0) { size = p; break; }
            width = (Orientation == 2 ? size.Height : size.Width) / 100.0;
            height = (Orientation == 2 ? size.Width : size.Height) / 100.0;
        }

        public IEnumNamedID Forms
        {
            get
            {
                var forms = new List<KeyValuePair<int, string>>();
                foreach (PaperSize p in Settings.PaperSizes)
                    forms.Add(new KeyValuePair<int, string>(p.RawKind, p.PaperName));
                return new EnumNamedID(forms);
            }
        }

        /// <summary>DEVMODE handles don't exist here: no effect.</summary>
        public void Attach(int hDevMode, int hDevNames) { }

        class EnumNamedID : IEnumNamedID
        {
            readonly List<KeyValuePair<int, string>> m_Items;
            int m_Next;
            public EnumNamedID(List<KeyValuePair<int, string>> items) { m_Items = items; }
            public void Reset() { m_Next = 0; }

            public int Next(out string name)
            {
                name = null;
                if (m_Next >= m_Items.Count) return 0;
                name = m_Items[m_Next].Value;
                return m_Items[m_Next++].Key;
            }
        }
    }

    public interface IPrinter
    {
        IPaper Paper { get; set; }
        string Name { get; }
    }

    public class EmfPrinter : IPrinter
    {
        public IPaper Paper { get; set; } = new PaperClass();
        public string Name { get { return Paper.PrinterName; } }
    }

    public class EmfPrinterClass : EmfPrinter { }
}

namespace ESRI.ArcGIS.Controls
{
    public enum esriControlsMousePointer { esriPointerDefault = 0, esriPointerHourglass = 11 }

    public interface IPageLayoutControl2
    {
        IPageLayout PageLayout { get; }
        IActiveView ActiveView { get; }
        IPage Page { get; }
        IPrinter Printer { get; set; }
        esriControlsMousePointer MousePointer { get; set; }
        short get_PrinterPageCount(double overlap);
        void ZoomToWholePage();
        void PrintPageLayout(short fromPage, short toPage, double overlap);
    }

    public class PageLayoutControlClass : IPageLayoutControl2
    {
        const int PrinterErrorCode = -2147220722;
        readonly PageLayoutClass m_PageLayout = new PageLayoutClass();
        IPrinter m_Printer;

        /// <summary>At first the default system printer's paper, or none without a printer.</summary>
        public PageLayoutControlClass()
        {
            if (PrinterSettings.InstalledPrinters.Count > 0)
                Printer = new EmfPrinterClass { Paper = new PaperClass { PrinterName = new PrinterSettings().PrinterName } };
        }

        /// <summary>The (from, to) of each PrintPageLayout call.</summary>
        public List<KeyValuePair<short, short>> PrintedPages { get; } = new List<KeyValuePair<short, short>>();
        public IPageLayout PageLayout { get { return m_PageLayout; } }
        public IActiveView ActiveView { get { return m_PageLayout; } }
        public IPage Page { get { return m_PageLayout.Page; } }
        /// <summary>
        /// The value is only stored in this stub; in ArcGIS Engine, setting MousePointer changes
        /// the cursor shown over the control.
        /// </summary>
        public esriControlsMousePointer MousePointer { get; set; }

        public IPrinter Printer
        {
            get { return m_Printer; }
            set { m_Printer = value; m_PageLayout.PrinterChanged(value); }
        }

        /// <summary>The device frame in pixels, for the layout and its map.</summary>
        public void SetDeviceFrame(int width, int height)
        {
            m_PageLayout.DeviceWidth = ((ActiveView)m_PageLayout.FocusMap).DeviceWidth = width;
            m_PageLayout.DeviceHeight = ((ActiveView)m_PageLayout.FocusMap).DeviceHeight = height;
        }

        public short get_PrinterPageCount(double overlap)
        {
            short count;
            Page.PrinterPageCount(m_Printer, overlap, out count);
            return count;
        }

        public void ZoomToWholePage() { m_PageLayout.ZoomToWhole(); }

        /// <summary>
        /// The overlap is neither recorded nor used here; in ArcGIS Engine it sets how far tiled
        /// printer pages overlap.
        /// </summary>
        public void PrintPageLayout(short fromPage, short toPage, double overlap)
        {
            bool installed = false;
            foreach (string name in PrinterSettings.InstalledPrinters)
                installed |= m_Printer != null && name == m_Printer.Name;
            if (!installed)
                throw new COMException("The printer is not installed.", PrinterErrorCode);
            PrintedPages.Add(new KeyValuePair<short, short>(fromPage, toPage));
        }
    }
}
