/*
 * Holds one named page size with an integer form id, keeping its width and height in centimeters,
 * inches, millimeters and points side by side. One constructor stores all eight dimensions exactly
 * as passed. The other takes only centimeters and derives the other six values through the ArcGIS
 * unit converter, rounded to two decimals. SetCustomWidth and SetCustomHeight later replace one
 * axis from a value in any of the four units and recompute that axis's other three fields from the
 * rounded input. The getters only read the cached fields, so every conversion happens at
 * construction or in the two setters.
 */
using System;
using ESRI.ArcGIS.esriSystem;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    public class PageSize
    {
        /// <summary>
        /// Returned by both Name and ToString, so it is the text shown wherever this size is
        /// listed; starts empty and is replaced by each constructor.
        /// </summary>
        private string m_Name = "";   
        /// <summary>
        /// The eight dimension fields below are four views of the same width and height; after the
        /// centimeter constructor or a setter, each pair agrees to within two-decimal rounding.
        /// </summary>
        private double m_CentimeterWidth;
        private double m_CentimeterHeight;
        private double m_InchWidth;
        private double m_InchHeight;
        private double m_MillimeterWidth;
        private double m_MillimeterHeight;
        private double m_PointWidth;
        private double m_PointHeight;  
        /// <summary>
        /// Starts at -1, but both constructors overwrite it with the caller's value.
        /// </summary>
        private int m_PageFormID = -1;

        /// <summary>
        /// Stores every value as given, with no rounding and no check that the units agree with
        /// each other.
        /// </summary>
        public PageSize(string name, double centimeterWidth, double centimeterHeight, double inchWidth, double inchHeight,
            double millimeterWidth, double millimeterHeight, double pointWidth, double pointHeight, int pageFormID)
        {
            m_Name = name;
            m_CentimeterWidth = centimeterWidth;
            m_CentimeterHeight = centimeterHeight;
            m_InchWidth = inchWidth;
            m_InchHeight = inchHeight;
            m_MillimeterWidth = millimeterWidth;
            m_MillimeterHeight = millimeterHeight;
            m_PointWidth = pointWidth;
            m_PointHeight = pointHeight;
            m_PageFormID = pageFormID;
        }

        /// <summary>
        /// Only centimeters are supplied here; TransformUnitByCentimeter must run after the
        /// centimeter fields are assigned because it reads them to fill the rest.
        /// </summary>
        public PageSize(string name, double centimeterWidth, double centimeterHeight, int pageFormID)
        {
            m_Name = name;   
            m_CentimeterWidth = centimeterWidth;
            m_CentimeterHeight = centimeterHeight;          
            m_PageFormID = pageFormID;
            TransformUnitByCentimeter();
        }
        //根据厘米单位转变为其他的单位
        private void TransformUnitByCentimeter()
        {
            // Converts from the stored, unrounded centimeter values and rounds only afterwards, so
            // each derived value carries one rounding step. For 21 cm, inches 8.2677 become 8.27,
            // millimeters are 210, and points 595.2756 become 595.28, at 72 points to the inch.
            IUnitConverter unitConvert = new UnitConverterClass();           
            m_InchWidth = unitConvert.ConvertUnits(m_CentimeterWidth,esriUnits.esriCentimeters,esriUnits.esriInches);
            m_InchHeight = unitConvert.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriInches);
            m_MillimeterWidth = unitConvert.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriMillimeters);
            m_MillimeterHeight = unitConvert.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriMillimeters);
            m_PointWidth = unitConvert.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters,esriUnits.esriPoints);
            m_PointHeight = unitConvert.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriPoints);   
            // The centimeter fields themselves are left unrounded here, unlike in the two setters.
            m_InchWidth=Math.Round(m_InchWidth,2);
            m_InchHeight=Math.Round(m_InchHeight,2);
            m_MillimeterWidth = Math.Round(m_MillimeterWidth, 2);
            m_MillimeterHeight = Math.Round(m_MillimeterHeight, 2);
            m_PointWidth = Math.Round(m_PointWidth, 2);
            m_PointHeight = Math.Round(m_PointHeight, 2);
        }

        /// <summary>
        /// Sets the width in the given unit and rederives the other three width fields; heights are
        /// untouched. Any unit other than points, inches, centimeters and millimeters matches no
        /// case and leaves every field as it was.
        /// </summary>
        internal void SetCustomWidth(double dWidth,esriUnits unit)
        {
            IUnitConverter unitConvert = new UnitConverterClass();      
            switch(unit)
            {    
                case esriUnits.esriPoints:
                    // The input is rounded first and the other units are converted from that
                    // rounded value, so rounding can compound: 8.267 inches is kept as 8.27,
                    // giving 8.27 × 2.54 = 21.0058, stored as 21.01 cm.
                    m_PointWidth=Math.Round(dWidth,2);
                    m_CentimeterWidth=Math.Round(unitConvert.ConvertUnits(m_PointWidth, esriUnits.esriPoints, esriUnits.esriCentimeters),2);
                    m_InchWidth=Math.Round(unitConvert.ConvertUnits(m_PointWidth, esriUnits.esriPoints, esriUnits.esriInches),2);
                    m_MillimeterWidth = Math.Round(unitConvert.ConvertUnits(m_PointWidth, esriUnits.esriPoints, esriUnits.esriMillimeters),2);
                    break;
                case esriUnits.esriInches:
                    m_InchWidth = Math.Round(dWidth, 2);
                    m_PointWidth= Math.Round(unitConvert.ConvertUnits(m_InchWidth, esriUnits.esriInches, esriUnits.esriPoints),2);
                    m_CentimeterWidth = Math.Round(unitConvert.ConvertUnits(m_InchWidth, esriUnits.esriInches, esriUnits.esriCentimeters), 2);
                    m_MillimeterWidth = Math.Round(unitConvert.ConvertUnits(m_InchWidth, esriUnits.esriInches, esriUnits.esriMillimeters),2);
                    break;
                case esriUnits.esriCentimeters:
                    m_CentimeterWidth = Math.Round(dWidth, 2);
                    m_PointWidth = Math.Round(unitConvert.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriPoints),2);
                    m_InchWidth = Math.Round(unitConvert.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriInches), 2);
                    m_MillimeterWidth = Math.Round(unitConvert.ConvertUnits(m_CentimeterWidth, esriUnits.esriCentimeters, esriUnits.esriMillimeters), 2);
                    break;
                case esriUnits.esriMillimeters:
                    m_MillimeterWidth = Math.Round(dWidth, 2);
                    m_PointWidth = Math.Round(unitConvert.ConvertUnits(m_MillimeterWidth, esriUnits.esriMillimeters, esriUnits.esriPoints),2);
                    m_InchWidth = Math.Round(unitConvert.ConvertUnits(m_MillimeterWidth, esriUnits.esriMillimeters, esriUnits.esriInches), 2);
                    m_CentimeterWidth = Math.Round(unitConvert.ConvertUnits(m_MillimeterWidth, esriUnits.esriMillimeters, esriUnits.esriCentimeters), 2);
                    break;
            }
        }

        /// <summary>
        /// Mirrors SetCustomWidth for the height fields, with the same rounding order and the same
        /// no-op for unlisted units; width fields are never touched.
        /// </summary>
        internal void SetCustomHeight(double dHeight, esriUnits unit)
        {
            IUnitConverter unitConvert = new UnitConverterClass();            
            switch (unit)
            {
                case esriUnits.esriPoints:
                    // For example, 841.89 points gives 841.89 / 72 = 11.69 inches, and 11.6929 ×
                    // 2.54 = 29.70 cm, which is 297 mm.
                    m_PointHeight = Math.Round(dHeight, 2);                   
                    m_CentimeterHeight = Math.Round(unitConvert.ConvertUnits(m_PointHeight, esriUnits.esriPoints, esriUnits.esriCentimeters),2);
                    m_InchHeight = Math.Round(unitConvert.ConvertUnits(m_PointHeight, esriUnits.esriPoints, esriUnits.esriInches),2);
                    m_MillimeterHeight = Math.Round(unitConvert.ConvertUnits(m_PointHeight, esriUnits.esriPoints, esriUnits.esriMillimeters),2);
                    break;
                case esriUnits.esriInches:
                    m_InchHeight = Math.Round(dHeight, 2);
                    m_PointHeight = Math.Round(unitConvert.ConvertUnits(m_InchHeight, esriUnits.esriInches, esriUnits.esriPoints),2);
                    m_CentimeterHeight = Math.Round(unitConvert.ConvertUnits(m_InchHeight, esriUnits.esriInches, esriUnits.esriCentimeters), 2);
                    m_MillimeterHeight = Math.Round(unitConvert.ConvertUnits(m_InchHeight, esriUnits.esriInches, esriUnits.esriMillimeters), 2);
                    break;
                case esriUnits.esriCentimeters:
                    m_CentimeterHeight = Math.Round(dHeight, 2);
                    m_PointHeight = Math.Round(unitConvert.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriPoints),2);
                    m_InchHeight = Math.Round(unitConvert.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriInches), 2);
                    m_MillimeterHeight = Math.Round(unitConvert.ConvertUnits(m_CentimeterHeight, esriUnits.esriCentimeters, esriUnits.esriMillimeters), 2);
                    break;
                case esriUnits.esriMillimeters:
                    m_MillimeterHeight = Math.Round(dHeight, 2);
                    m_PointHeight = Math.Round(unitConvert.ConvertUnits(m_MillimeterHeight, esriUnits.esriMillimeters, esriUnits.esriPoints),2);
                    m_InchHeight = Math.Round(unitConvert.ConvertUnits(m_MillimeterHeight, esriUnits.esriMillimeters, esriUnits.esriInches), 2);
                    m_CentimeterHeight = Math.Round(unitConvert.ConvertUnits(m_MillimeterHeight, esriUnits.esriMillimeters, esriUnits.esriCentimeters), 2);
                    break;
            }
        }
        /// <summary>
        /// Returns only the name, so two sizes with the same name look identical wherever they are
        /// shown as text.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
        public string Name
        {
            get { return m_Name; }
        }
        public int PageFormID
        {
            get { return m_PageFormID; }
        }
        /// <summary>
        /// The properties are read-only; after construction, dimensions change only through the
        /// internal setters, so code outside this assembly cannot alter a size.
        /// </summary>
        public double CentimeterWidth
        {
            get { return m_CentimeterWidth; }
        }
        public double CentimeterHeight
        {
            get { return m_CentimeterHeight; }
        }
        public double InchWidth
        {
            get { return m_InchWidth; }
        }
        public double InchHeight
        {
            get { return m_InchHeight; }
        }
        public double MillimeterWidth
        {
            get { return m_MillimeterWidth; }
        }
        public double MillimeterHeight
        {
            get { return m_MillimeterHeight; }
        }
        public double PointWidth
        {
            get { return m_PointWidth; }
        }
        public double PointHeight
        {
            get { return m_PointHeight; }
        }       
    }   
}
