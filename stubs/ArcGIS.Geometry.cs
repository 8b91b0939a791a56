// Stand-in for ArcGIS Engine (ESRI.ArcGIS.esriSystem, Geometry, SystemUI, ADF.CATIDs), which can't be had here:
// only the members that the plug-in calls, with real unit factors and envelope arithmetic.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriUnits
    {
        esriUnknownUnits = 0, esriInches = 1, esriPoints = 2, esriFeet = 3, esriYards = 4, esriMiles = 5,
        esriNauticalMiles = 6, esriMillimeters = 7, esriCentimeters = 8, esriMeters = 9, esriKilometers = 10,
        esriDecimalDegrees = 11, esriDecimeters = 12
    }

    public interface IUnitConverter
    {
        double ConvertUnits(double dValue, esriUnits inUnits, esriUnits outUnits);
    }

    public class UnitConverter : IUnitConverter
    {
        // inches in one unit, by esriUnits value; 0 where the unit is no length
        static readonly double[] s_Inches = { 0, 1, 1 / 72.0, 12, 36, 63360, 1852 / 0.0254, 1 / 25.4, 1 / 2.54, 1 / 0.0254, 1000 / 0.0254, 0, 10 / 2.54 };

        public double ConvertUnits(double dValue, esriUnits inUnits, esriUnits outUnits)
        {
            double from = s_Inches[(int)inUnits], to = s_Inches[(int)outUnits];
            if (from == 0 || to == 0) return dValue;
            return dValue * from / to;
        }
    }

    public class UnitConverterClass : UnitConverter { }

    public interface IClone
    {
        IClone Clone();
    }

    public interface IArray
    {
        int Count { get; }
        void Add(object unk);
        object get_Element(int index);
    }

    public class ArrayClass : IArray
    {
        readonly List<object> m_Items = new List<object>();
        public int Count { get { return m_Items.Count; } }
        public void Add(object unk) { m_Items.Add(unk); }
        public object get_Element(int index) { return m_Items[index]; }
    }

    public interface IEnumNamedID
    {
        void Reset();
        int Next(out string name);
    }

    public interface ITrackCancel { }
}

namespace ESRI.ArcGIS.Geometry
{
    public interface IGeometry
    {
        IEnvelope Envelope { get; }
    }

    public interface IPoint
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public class PointClass : IPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public interface IEnvelope : IGeometry
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        bool IsEmpty { get; }
        void PutCoords(double xMin, double yMin, double xMax, double yMax);
        void QueryCoords(out double xMin, out double yMin, out double xMax, out double yMax);
        void Expand(double dx, double dy, bool asRatio);
        void CenterAt(IPoint p);
        void Offset(double x, double y);
    }

    /// <summary>A new envelope is empty until its coordinates are set.</summary>
    public class EnvelopeClass : IEnvelope, IClone
    {
        public double XMin { get; set; } = double.NaN;
        public double YMin { get; set; } = double.NaN;
        public double XMax { get; set; } = double.NaN;
        public double YMax { get; set; } = double.NaN;
        public double Width { get { return XMax - XMin; } set { XMax = XMin + value; } }
        public double Height { get { return YMax - YMin; } set { YMax = YMin + value; } }
        public bool IsEmpty { get { return double.IsNaN(XMin + YMin + XMax + YMax); } }
        public IEnvelope Envelope { get { return (IEnvelope)Clone(); } }

        public void PutCoords(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = xMin; YMin = yMin; XMax = xMax; YMax = yMax;
        }

        public void QueryCoords(out double xMin, out double yMin, out double xMax, out double yMax)
        {
            xMin = XMin; yMin = YMin; xMax = XMax; yMax = YMax;
        }

        public void Expand(double dx, double dy, bool asRatio)
        {
            double w = asRatio ? Width * (dx - 1) / 2 : dx, h = asRatio ? Height * (dy - 1) / 2 : dy;
            PutCoords(XMin - w, YMin - h, XMax + w, YMax + h);
        }

        public void CenterAt(IPoint p)
        {
            Offset(p.X - (XMin + XMax) / 2, p.Y - (YMin + YMax) / 2);
        }

        public void Offset(double x, double y)
        {
            PutCoords(XMin + x, YMin + y, XMax + x, YMax + y);
        }

        public IClone Clone()
        {
            return new EnvelopeClass { XMin = XMin, YMin = YMin, XMax = XMax, YMax = YMax };
        }
    }
}

namespace ESRI.ArcGIS.SystemUI
{
    public interface IOperationStack
    {
        int Count { get; }
        void Do(object operation);
        void Remove(int index);
    }

    public class ControlsOperationStackClass : IOperationStack
    {
        readonly List<object> m_Operations = new List<object>();
        public int Count { get { return m_Operations.Count; } }
        /// <summary>
        /// Do here only records the operation, whereas the ArcGIS operation stack also performs it
        /// by calling its Do before adding it to the stack.
        /// </summary>
        public void Do(object operation) { m_Operations.Add(operation); }
        public void Remove(int index) { m_Operations.RemoveAt(index); }
    }
}

namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>Component category registration: no registry here, no effect.</summary>
    public static class ControlsCommands
    {
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }
}
