/*
 * Wraps an esriUnits value so it can be listed and shown by a Chinese display name. ToString maps
 * thirteen specific units to one name each and returns an empty string for any other unit, so such
 * items appear blank. Unit hands back the wrapped value.
 */
using ESRI.ArcGIS.esriSystem;

namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    class UnitObject
    {
        /// <summary>
        /// Set once in the constructor and never changed, so an instance always stands for the same
        /// unit.
        /// </summary>
        private esriUnits m_Unit;

        public UnitObject(esriUnits unit)
        {
            m_Unit = unit;
        }
        public  esriUnits Unit
        {
            get{return m_Unit;}
        }
        public override string ToString()
        {
            // Each case returns directly, so only unmatched units reach the final return.
            switch (m_Unit)
            {            
                case esriUnits.esriCentimeters:
                    return "厘米";               
                case esriUnits.esriDecimalDegrees:
                    return "十进制度";                    
                case esriUnits.esriDecimeters:
                    return "公寸";                    
                case esriUnits.esriFeet:
                    return "英尺";                  
                case esriUnits.esriInches:
                    return "英寸";                   
                case esriUnits.esriKilometers:
                    return "公里";                   
                case esriUnits.esriMeters:
                    return "米";                 
                case esriUnits.esriMiles:
                    return "英里";                 
                case esriUnits.esriMillimeters:
                    return "毫米";
                case esriUnits.esriNauticalMiles:
                    return "海里";                    
                case esriUnits.esriPoints:
                    return "点";                    
                case esriUnits.esriUnknownUnits:
                    return "未知单位";                   
                case esriUnits.esriYards:
                    return "码";                    
            }
            // Even esriUnknownUnits has a label above; only values not listed in the switch yield
            // an empty string here.
            return "";
        }
    }
}
