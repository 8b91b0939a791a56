// Stand-in for ArcGIS Engine (ESRI.ArcGIS.Display, Carto), which can't be had here: the members that the plug-in
// calls. Views keep an extent in page units over a device frame in pixels; nothing is drawn. Map documents are
// read from the stand-in's own plain text format, since the real .mxd/.mxt format can't be had:
//   page <units> <orientation> <form> <width> <height>
//   mapframe <xmin> <ymin> <xmax> <ymax>
//   surround <name> <xmin> <ymin> <xmax> <ymax>
//   element <xmin> <ymin> <xmax> <ymax>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;

namespace ESRI.ArcGIS.Display
{
    public struct tagRECT
    {
        public int left, top, right, bottom;
    }

    public interface IDisplayTransformation
    {
        IPoint ToMapPoint(int x, int y);
    }

    public interface IOutputRasterSettings
    {
        int ResampleRatio { get; set; }
    }

    public interface IScreenDisplay
    {
        IDisplayTransformation DisplayTransformation { get; }
        void PanStart(IPoint mouseLocation);
        void PanMoveTo(IPoint mouseLocation);
        IEnvelope PanStop();
    }

    public interface IDisplayFeedback
    {
        IScreenDisplay Display { set; }
        void MoveTo(IPoint point);
        void Refresh(int hDC);
    }

    public interface INewEnvelopeFeedback : IDisplayFeedback
    {
        void Start(IPoint point);
        IEnvelope Stop();
    }

    public class NewEnvelopeFeedbackClass : INewEnvelopeFeedback
    {
        IPoint m_Start, m_Last;
        /// <summary>
        /// The display is ignored and Refresh below does nothing in this stub, so no rubber band is
        /// ever drawn; in ArcGIS Engine the feedback draws on that display as the pointer moves.
        /// </summary>
        public IScreenDisplay Display { set { } }
        public void Start(IPoint point) { m_Start = point; m_Last = null; }
        public void MoveTo(IPoint point) { m_Last = point; }
        public void Refresh(int hDC) { }

        /// <summary>The envelope from the start to the last point; empty when the pointer never moved.</summary>
        public IEnvelope Stop()
        {
            IEnvelope env = new EnvelopeClass();
            if (m_Last != null)
                env.PutCoords(Math.Min(m_Start.X, m_Last.X), Math.Min(m_Start.Y, m_Last.Y), Math.Max(m_Start.X, m_Last.X), Math.Max(m_Start.Y, m_Last.Y));
            return env;
        }
    }

    public class CancelTrackerClass : ITrackCancel { }

    /// <summary>The display of one view: device pixels (y down) to page units through the view's extent.</summary>
    public class ScreenDisplayClass : IScreenDisplay, IDisplayTransformation, IOutputRasterSettings
    {
        readonly ActiveView m_View;
        IPoint m_PanStart, m_PanLast;

        public ScreenDisplayClass(ActiveView view) { m_View = view; }
        public IDisplayTransformation DisplayTransformation { get { return this; } }
        public int ResampleRatio { get; set; } = 1;

        public IPoint ToMapPoint(int x, int y)
        {
            IEnvelope ext = m_View.Extent;
            return new PointClass
            {
                X = ext.XMin + x * ext.Width / m_View.DeviceWidth,
                Y = ext.YMax - y * ext.Height / m_View.DeviceHeight
            };
        }

        public void PanStart(IPoint mouseLocation) { m_PanStart = m_PanLast = mouseLocation; }
        public void PanMoveTo(IPoint mouseLocation) { m_PanLast = mouseLocation; }

        public IEnvelope PanStop()
        {
            IEnvelope ext = m_View.Extent;
            ext.Offset(m_PanStart.X - m_PanLast.X, m_PanStart.Y - m_PanLast.Y);
            return ext;
        }
    }
}

namespace ESRI.ArcGIS.Carto
{
    using ESRI.ArcGIS.Display;

    public enum esriPageFormID
    {
        esriPageFormLetter = 0, esriPageFormLegal = 1, esriPageFormTabloid = 2, esriPageFormC = 3, esriPageFormD = 4,
        esriPageFormE = 5, esriPageFormA5 = 6, esriPageFormA4 = 7, esriPageFormA3 = 8, esriPageFormA2 = 9,
        esriPageFormA1 = 10, esriPageFormA0 = 11, esriPageFormCUSTOM = 12, esriPageFormCustom = 12, esriPageFormSameAsPrinter = 13
    }

    public enum esriPageToPrinterMapping { esriPageMappingCrop = 0, esriPageMappingScale = 1, esriPageMappingTile = 2 }

    public interface IExtentStack
    {
        bool CanUndo();
        void Undo();
    }

    public interface IActiveView
    {
        IEnvelope Extent { get; set; }
        IExtentStack ExtentStack { get; }
        IScreenDisplay ScreenDisplay { get; }
        IMap FocusMap { get; }
        void Refresh();
        void Output(int hDC, int dpi, ref tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel);
        void PrinterChanged(IPrinter printer);
    }

    /// <summary>Extent, extent stack and display shared by the page layout and the map.</summary>
    public abstract class ActiveView : IActiveView, IExtentStack
    {
        IEnvelope m_Extent = new EnvelopeClass();
        readonly Stack<IEnvelope> m_Previous = new Stack<IEnvelope>();
        readonly ScreenDisplayClass m_Display;

        protected ActiveView()
        {
            m_Display = new ScreenDisplayClass(this);
            m_Extent.PutCoords(0, 0, 8.5, 11);
        }

        /// <summary>The device frame in pixels, set by the host.</summary>
        public int DeviceWidth { get; set; } = 800;
        public int DeviceHeight { get; set; } = 600;

        /// <summary>Setting it puts the old extent on the extent stack.</summary>
        public IEnvelope Extent
        {
            get { return (IEnvelope)((IClone)m_Extent).Clone(); }
            set
            {
                m_Previous.Push(m_Extent);
                m_Extent = (IEnvelope)((IClone)value).Clone();
            }
        }

        public IExtentStack ExtentStack { get { return this; } }
        public bool CanUndo() { return m_Previous.Count > 0; }
        public void Undo() { m_Extent = m_Previous.Pop(); }
        public IScreenDisplay ScreenDisplay { get { return m_Display; } }
        public abstract IMap FocusMap { get; }
        /// <summary>
        /// Refresh and Output do nothing in this stub; in ArcGIS Engine, Refresh redraws the view
        /// and Output draws it into the given device context at the given resolution.
        /// </summary>
        public void Refresh() { }
        public void Output(int hDC, int dpi, ref tagRECT pixelBounds, IEnvelope visibleBounds, ITrackCancel trackCancel) { }
        public virtual void PrinterChanged(IPrinter printer) { }
    }

    public interface IPage
    {
        esriUnits Units { get; set; }
        short Orientation { get; set; }
        esriPageFormID FormID { get; set; }
        bool IsPrintableAreaVisible { get; set; }
        bool StretchGraphicsWithPage { get; set; }
        esriPageToPrinterMapping PageToPrinterMapping { get; set; }
        void QuerySize(out double width, out double height);
        void PutCustomSize(double width, double height);
        void PrinterPageCount(IPrinter printer, double overlap, out short pageCount);
        void GetPageBounds(IPrinter printer, short currentPage, double overlap, IEnvelope pageBounds);
        void GetDeviceBounds(IPrinter printer, short currentPage, double overlap, int resolution, IEnvelope deviceBounds);
    }

    /// <summary>A page that takes its printer's paper at first.</summary>
    public class PageClass : IPage
    {
        // width and height in inches of the standard forms, by esriPageFormID value
        static readonly double[,] s_Forms =
        {
            { 8.5, 11 }, { 8.5, 14 }, { 11, 17 }, { 17, 22 }, { 22, 34 }, { 34, 44 },
            { 148 / 25.4, 210 / 25.4 }, { 210 / 25.4, 297 / 25.4 }, { 297 / 25.4, 420 / 25.4 },
            { 420 / 25.4, 594 / 25.4 }, { 594 / 25.4, 841 / 25.4 }, { 841 / 25.4, 1189 / 25.4 }
        };
        static readonly IUnitConverter s_Converter = new UnitConverterClass();
        esriPageFormID m_FormID = esriPageFormID.esriPageFormSameAsPrinter;
        double m_CustomWidth = 8.5, m_CustomHeight = 11;

        /// <summary>The printer the layout was last given.</summary>
        internal IPrinter Printer;
        public esriUnits Units { get; set; } = esriUnits.esriInches;
        public short Orientation { get; set; } = 1;
        public bool IsPrintableAreaVisible { get; set; }
        public bool StretchGraphicsWithPage { get; set; }
        public esriPageToPrinterMapping PageToPrinterMapping { get; set; } = esriPageToPrinterMapping.esriPageMappingTile;

        public esriPageFormID FormID
        {
            get { return m_FormID; }
            set
            {
                if (value == esriPageFormID.esriPageFormCUSTOM && m_FormID != value)
                    QueryInches(out m_CustomWidth, out m_CustomHeight);
                m_FormID = value;
            }
        }

        void QueryInches(out double width, out double height)
        {
            if (m_FormID == esriPageFormID.esriPageFormCUSTOM)
            {
                width = m_CustomWidth; height = m_CustomHeight;
                return;
            }
            if (m_FormID == esriPageFormID.esriPageFormSameAsPrinter && Printer != null)
            {
                QueryPaperInches(Printer, out width, out height);
                return;
            }
            int form = m_FormID == esriPageFormID.esriPageFormSameAsPrinter ? 0 : (int)m_FormID;
            width = s_Forms[form, Orientation == 2 ? 1 : 0];
            height = s_Forms[form, Orientation == 2 ? 0 : 1];
        }

        static void QueryPaperInches(IPrinter printer, out double width, out double height)
        {
            IPaper paper = printer.Paper;
            paper.QueryPaperSize(out width, out height);
            width = s_Converter.ConvertUnits(width, paper.Units, esriUnits.esriInches);
            height = s_Converter.ConvertUnits(height, paper.Units, esriUnits.esriInches);
        }

        public void QuerySize(out double width, out double height)
        {
            QueryInches(out width, out height);
            width = s_Converter.ConvertUnits(width, esriUnits.esriInches, Units);
            height = s_Converter.ConvertUnits(height, esriUnits.esriInches, Units);
        }

        public void PutCustomSize(double width, double height)
        {
            m_CustomWidth = s_Converter.ConvertUnits(width, Units, esriUnits.esriInches);
            m_CustomHeight = s_Converter.ConvertUnits(height, Units, esriUnits.esriInches);
            m_FormID = esriPageFormID.esriPageFormCUSTOM;
        }

        /// <summary>Tile: columns x rows of paper needed to cover the page, each tile the paper's size;
        /// otherwise one tile, the page. Sizes in inches.</summary>
        void Tiles(IPrinter printer, out int columns, out int rows, out double tileWidth, out double tileHeight, out double width, out double height)
        {
            QueryInches(out width, out height);
            tileWidth = width; tileHeight = height;
            columns = rows = 1;
            if (PageToPrinterMapping != esriPageToPrinterMapping.esriPageMappingTile) return;
            QueryPaperInches(printer, out tileWidth, out tileHeight);
            columns = Math.Max(1, (int)Math.Ceiling(width / tileWidth - 1e-6));
            rows = Math.Max(1, (int)Math.Ceiling(height / tileHeight - 1e-6));
        }

        /// <summary>
        /// The overlap argument is ignored here and in both bounds methods, so tiles always sit
        /// edge to edge; in ArcGIS Engine it sets how far adjacent printer pages overlap when the
        /// page is tiled.
        /// </summary>
        public void PrinterPageCount(IPrinter printer, double overlap, out short pageCount)
        {
            int columns, rows;
            double tw, th, w, h;
            Tiles(printer, out columns, out rows, out tw, out th, out w, out h);
            pageCount = (short)(columns * rows);
        }

        /// <summary>Tile i (from 1, row by row from the bottom left) in inches on the page.</summary>
        void TileInches(IPrinter printer, short currentPage, out double xMin, out double yMin, out double xMax, out double yMax)
        {
            int columns, rows;
            double tw, th, w, h;
            Tiles(printer, out columns, out rows, out tw, out th, out w, out h);
            int i = currentPage - 1;
            xMin = (i % columns) * tw; yMin = (i / columns) * th;
            xMax = Math.Min(w, xMin + tw); yMax = Math.Min(h, yMin + th);
        }

        public void GetPageBounds(IPrinter printer, short currentPage, double overlap, IEnvelope pageBounds)
        {
            double xMin, yMin, xMax, yMax;
            TileInches(printer, currentPage, out xMin, out yMin, out xMax, out yMax);
            Func<double, double> u = v => s_Converter.ConvertUnits(v, esriUnits.esriInches, Units);
            pageBounds.PutCoords(u(xMin), u(yMin), u(xMax), u(yMax));
        }

        public void GetDeviceBounds(IPrinter printer, short currentPage, double overlap, int resolution, IEnvelope deviceBounds)
        {
            double xMin, yMin, xMax, yMax;
            TileInches(printer, currentPage, out xMin, out yMin, out xMax, out yMax);
            deviceBounds.PutCoords(0, 0, (xMax - xMin) * resolution, (yMax - yMin) * resolution);
        }
    }

    public interface IElement
    {
        IGeometry Geometry { get; set; }
    }

    public interface IFrameElement { }

    public interface IMapFrame : IFrameElement
    {
        IMap Map { get; }
    }

    public interface IMapSurround
    {
        string Name { get; }
    }

    public interface IMapSurroundFrame : IFrameElement
    {
        IMapSurround MapSurround { get; }
    }

    /// <summary>A plain graphic element with its envelope.</summary>
    public class RectangleElementClass : IElement
    {
        public IGeometry Geometry { get; set; }
    }

    public class MapFrameClass : RectangleElementClass, IMapFrame
    {
        public MapFrameClass(IMap map) { Map = map; }
        public IMap Map { get; private set; }
    }

    public class MapSurroundClass : IMapSurround
    {
        public MapSurroundClass(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class MapSurroundFrameClass : RectangleElementClass, IMapSurroundFrame
    {
        public MapSurroundFrameClass(IMapSurround surround) { MapSurround = surround; }
        public IMapSurround MapSurround { get; private set; }
    }

    public interface IGraphicsContainer
    {
        void Reset();
        IElement Next();
        void AddElement(IElement element, int zorder);
        void DeleteElement(IElement element);
        IFrameElement FindFrame(object frameObject);
    }

    public interface IMap
    {
        int LayerCount { get; }
        void AddLayer(object layer);
        int MapSurroundCount { get; }
        IMapSurround get_MapSurround(int index);
        void AddMapSurround(IMapSurround mapSurround);
        void DeleteMapSurround(IMapSurround mapSurround);
    }

    public class MapClass : ActiveView, IMap
    {
        readonly List<object> m_Layers = new List<object>();
        readonly List<IMapSurround> m_Surrounds = new List<IMapSurround>();
        public override IMap FocusMap { get { return this; } }
        public int LayerCount { get { return m_Layers.Count; } }
        /// <summary>
        /// Any object is accepted and only counted in this stub, such as the layer name the host
        /// passes; ArcGIS Engine's IMap.AddLayer takes an ILayer and adds it to the layers the map
        /// draws.
        /// </summary>
        public void AddLayer(object layer) { m_Layers.Add(layer); }
        public int MapSurroundCount { get { return m_Surrounds.Count; } }
        public IMapSurround get_MapSurround(int index) { return m_Surrounds[index]; }
        public void AddMapSurround(IMapSurround mapSurround) { m_Surrounds.Add(mapSurround); }
        public void DeleteMapSurround(IMapSurround mapSurround) { m_Surrounds.Remove(mapSurround); }
    }

    public interface IPageLayout
    {
        IPage Page { get; }
        double ZoomPercent { get; }
        void ZoomToPercent(int percent);
        void ZoomToWhole();
    }

    /// <summary>The page layout: its page, its map with a map frame, and the other elements.</summary>
    public class PageLayoutClass : ActiveView, IPageLayout, IGraphicsContainer
    {
        const double ScreenDpi = 96;
        readonly PageClass m_Page = new PageClass();
        readonly MapClass m_Map = new MapClass();
        readonly List<IElement> m_Elements = new List<IElement>();
        int m_Next;

        public PageLayoutClass()
        {
            IEnvelope frame = new EnvelopeClass();
            frame.PutCoords(1, 1, 7.5, 10);
            m_Elements.Add(new MapFrameClass(m_Map) { Geometry = frame });
        }

        public IPage Page { get { return m_Page; } }
        public override IMap FocusMap { get { return m_Map; } }
        public override void PrinterChanged(IPrinter printer) { m_Page.Printer = printer; }

        double Inches(double value) { return new UnitConverterClass().ConvertUnits(value, m_Page.Units, esriUnits.esriInches); }

        /// <summary>100 is real size at 96 dpi.</summary>
        public double ZoomPercent
        {
            get { return Math.Round(DeviceWidth / (Inches(Extent.Width) * ScreenDpi) * 100, 6); }
        }

        public void ZoomToPercent(int percent)
        {
            IEnvelope ext = Extent;
            double perUnit = Inches(1) * ScreenDpi * percent / 100;
            IPoint centre = new PointClass { X = (ext.XMin + ext.XMax) / 2, Y = (ext.YMin + ext.YMax) / 2 };
            ext.Width = DeviceWidth / perUnit;
            ext.Height = DeviceHeight / perUnit;
            ext.CenterAt(centre);
            Extent = ext;
        }

        public void ZoomToWhole()
        {
            double w, h;
            m_Page.QuerySize(out w, out h);
            IEnvelope ext = new EnvelopeClass();
            ext.PutCoords(0, 0, w, h);
            Extent = ext;
        }

        public void Reset() { m_Next = 0; }
        public IElement Next() { return m_Next < m_Elements.Count ? m_Elements[m_Next++] : null; }
        public void AddElement(IElement element, int zorder) { m_Elements.Add(element); }
        public void DeleteElement(IElement element) { m_Elements.Remove(element); }

        /// <summary>
        /// Only map frames are found in this stub, so passing a map surround gives null; in ArcGIS
        /// Engine FindFrame also finds the frame that holds a map surround.
        /// </summary>
        public IFrameElement FindFrame(object frameObject)
        {
            return m_Elements.Find(e => e is IMapFrame && ((IMapFrame)e).Map == frameObject) as IFrameElement;
        }
    }

    public interface IMapDocument
    {
        void Open(string sDocument, string bsPassword);
        IPageLayout PageLayout { get; }
        IMap get_Map(int index);
        void Close();
    }

    public class MapDocumentClass : IMapDocument
    {
        PageLayoutClass m_Layout;
        public IPageLayout PageLayout { get { return m_Layout; } }
        /// <summary>
        /// The index is ignored because this stub holds a single map; in ArcGIS Engine get_Map
        /// returns the document's map at that index.
        /// </summary>
        public IMap get_Map(int index) { return m_Layout.FocusMap; }
        public void Close() { m_Layout = null; }

        /// <summary>
        /// The password is ignored in this stub; ArcGIS Engine uses it to open password-protected
        /// documents.
        /// </summary>
        public void Open(string sDocument, string bsPassword)
        {
            m_Layout = new PageLayoutClass();
            IGraphicsContainer gc = m_Layout;
            foreach (string line in File.ReadAllLines(sDocument))
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#")) continue;
                Func<int, double> num = i => double.Parse(f[i], CultureInfo.InvariantCulture);
                Func<int, IEnvelope> env = i => { IEnvelope e = new EnvelopeClass(); e.PutCoords(num(i), num(i + 1), num(i + 2), num(i + 3)); return e; };
                switch (f[0])
                {
                    case "page":
                        IPage page = m_Layout.Page;
                        page.Units = (esriUnits)Enum.Parse(typeof(esriUnits), f[1]);
                        page.Orientation = short.Parse(f[2]);
                        page.FormID = (esriPageFormID)Enum.Parse(typeof(esriPageFormID), f[3]);
                        if (page.FormID == esriPageFormID.esriPageFormCUSTOM)
                            page.PutCustomSize(num(4), num(5));
                        break;
                    case "mapframe":
                        gc.Reset();
                        gc.Next().Geometry = env(1);
                        break;
                    case "surround":
                        IMapSurround surround = new MapSurroundClass(f[1]);
                        m_Layout.FocusMap.AddMapSurround(surround);
                        gc.AddElement(new MapSurroundFrameClass(surround) { Geometry = env(2) }, 0);
                        break;
                    case "element":
                        gc.AddElement(new RectangleElementClass { Geometry = env(1) }, 0);
                        break;
                    default:
                        throw new FormatException("Unknown line in " + sDocument + ": " + line);
                }
            }
        }
    }
}
