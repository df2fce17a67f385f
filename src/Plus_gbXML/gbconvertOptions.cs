/*
 * Plain data holders with public fields and no logic: one set of switches and numeric values for a
 * conversion, and one record of a vertex.
 */
namespace Plus_gbXML
{
    public class gbconvertOptions {
        public bool importShellGeometrie;
        public bool importSpaces;
        public bool importGroupedComponents;
        public bool ImportGroundPlane;
        public bool importAreaVolume;
        public bool importIDsAsName;
        public bool importGroupBuildingStories;
        public bool importAsseblyName;
        public bool importShadingComponents;
        public bool UseDefaultLoads;
        /// <summary>
        /// Numeric fields start at 0 and switches at false until assigned, and nothing here checks
        /// their ranges.
        /// </summary>
        public double Conv_Radiant_Factor;
        public double People_Heat_Source;
        public double People_Moisture_Source;
        public bool UseDefaultMaterialData;
        public double BulkDensity;
        public double Porosity;
        public double SpecificHeatCapacity;
        public double ThermalConductivity;
        public double WaterVapour;
    }

    /// <summary>
    /// Holds an identifier and four coordinate values, with no comparison code of its own.
    /// </summary>
    public class VertixCompare
    {
        public int IdentNr;
        public double r;
        public double phi;
        public double X;
        public double Y;
    }
}
