/*
 * Builds a building model for XML serialization. Components and Zones each hold an array that
 * grows through add_ methods: each method builds an element with defaults, sets its identifier,
 * its gb_ ids and its position index, then appends it. The Component constructor fills different
 * groups of settings depending on a type number from 1 to 6. XmlSerializer leaves out null
 * reference fields, so that type decides which elements a component writes. Fields marked
 * XmlIgnore hold working data that is never written, and each zone's design conditions are built
 * from TimeProfile objects holding Period entries, each with its own DayProfile.
 */
using System;
using System.Xml;

namespace Plus_gbXML
{
    /// <summary>
    /// Holds the building's components, written as repeated Component elements plus a count
    /// attribute.
    /// </summary>
    public class Components
    {
        /// <summary>
        /// Stays null until the first add_Component call. Each later add swaps in a new array one
        /// element longer with the old entries copied over, so code holding the old array reference
        /// will not see the new component.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Component")]
        public Component[] Component;

        /// <summary>
        /// Always equals the number of elements, so the written count matches the XML.
        /// XmlSerializer only writes public properties that have both get and set, which is why the
        /// setter exists; it is empty, so a count read back from XML is thrown away. Read it only
        /// after at least one add, since it reads Length on the array.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "count")]
        public int count
        {
            get { return (this.Component.Length); }
            set { }
        }
        /// <summary>
        /// Counts add_Component calls and is never written. Nothing here lowers it, and elements
        /// placed into Component directly are not counted, so it can differ from count.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ComponentCount = 0;

        public Components()
        {
        }

        /// <summary>
        /// Returns the largest IdentNr in the array, for example 7 for components numbered 3, 7 and
        /// 5. The running maximum starts at 0, so a null array, an empty array or one holding only
        /// zero or negative numbers all return 0.
        /// </summary>
        public int getLastIdentNr()
        {
            int last_identNr = 0;
            if (this.Component != null)
            {
                for (int b = 0; b < this.Component.Length; b++)
                {
                    if (this.Component[b].IdentNr > last_identNr)
                    {
                        last_identNr = this.Component[b].IdentNr;
                    }
                }
            }
            return last_identNr;
        }

        /// <summary>
        /// Appends a component of the given type with no linked surface or opening. The constructor
        /// sets IdentNr to 1, so the argument must overwrite it afterwards. Nothing checks for a
        /// repeated IdentNr, and set_PolygonToComponent later matches every component that shares
        /// the number.
        /// </summary>
        public void add_Component(int _IdentNr, string _gb_ID, int _WPType, string _gb_IdRef, string _Name)
        {
            // Incremented before the branch so that both the first call and later calls are
            // counted.
            this.ComponentCount += 1;
            if (this.Component == null)
            {
                // On the first call the new element keeps index 0 from its field initializer and
                // becomes a one-element array.
                Component _Component = new Component(_WPType);
                _Component.IdentNr = _IdentNr;
                _Component.gb_ID = _gb_ID;
                _Component.gb_IdRef = _gb_IdRef;
                _Component.Name = _Name;
                Component[] DaComponent = { _Component };
                this.Component = DaComponent;
            }
            else
            {
                // nuevo elemento
                Component _Component = new Component(_WPType);
                _Component.IdentNr = _IdentNr;
                _Component.gb_ID = _gb_ID;
                _Component.gb_IdRef = _gb_IdRef;
                _Component.Name = _Name;
                // The index is the length before the array grows, so it equals the slot the
                // element takes. With two components present, the new one gets index 2 and is
                // stored at position 2.
                _Component.index = this.Component.Length;
                // array sized one larger
                System.Array.Resize(ref this.Component, this.Component.Length + 1);
                // After the resize the only empty slot is the last one, at Length - 1.
                this.Component[this.Component.Length - 1] = _Component;
            }
        }
        
        /// <summary>
        /// Same steps as the plain overload, and also stores the given Surface in gb_Surface. That
        /// field is XmlIgnore, so it is only for use in code and does not change the output.
        /// </summary>
        public void add_Component(int _IdentNr, string _gb_ID, int _WPType, string _gb_IdRef, Surface _gb_Surface, string _Name)
        {
            this.ComponentCount += 1;
            if (this.Component == null)
            {
                Component _Component = new Component(_WPType);
                _Component.IdentNr = _IdentNr;
                _Component.gb_ID = _gb_ID;
                _Component.gb_IdRef = _gb_IdRef;
                _Component.gb_Surface = _gb_Surface;
                _Component.Name = _Name;
                Component[] DaComponent = { _Component };
                this.Component = DaComponent;
            }
            else
            {
                // nuevo elemento
                Component _Component = new Component(_WPType);
                _Component.IdentNr = _IdentNr;
                _Component.gb_ID = _gb_ID;
                _Component.gb_IdRef = _gb_IdRef;
                _Component.gb_Surface = _gb_Surface;
                _Component.Name = _Name;
                _Component.index = this.Component.Length;
                // array sized one larger
                System.Array.Resize(ref this.Component, this.Component.Length + 1);
                this.Component[this.Component.Length - 1] = _Component;
            }
        }

        /// <summary>
        /// Same steps again, storing the given Opening in gb_Opening, which is also not written.
        /// Any change to how a component is set up must be made in all three overloads.
        /// </summary>
        public void add_Component(int _IdentNr, string _gb_ID, int _WPType, string _gb_IdRef, Opening _gb_Opening, string _Name)
        {
            this.ComponentCount += 1;
            if (this.Component == null)
            {
                Component _Component = new Component(_WPType);
                _Component.IdentNr = _IdentNr;
                _Component.gb_ID = _gb_ID;
                _Component.gb_IdRef = _gb_IdRef;
                _Component.gb_Opening = _gb_Opening;
                _Component.Name = _Name;
                Component[] DaComponent = { _Component };
                this.Component = DaComponent;
            }
            else
            {
                // nuevo elemento
                Component _Component = new Component(_WPType);
                _Component.IdentNr = _IdentNr;
                _Component.gb_ID = _gb_ID;
                _Component.gb_IdRef = _gb_IdRef;
                _Component.gb_Opening = _gb_Opening;
                _Component.Name = _Name;
                _Component.index = this.Component.Length;
                // array sized one larger
                System.Array.Resize(ref this.Component, this.Component.Length + 1);
                this.Component[this.Component.Length - 1] = _Component;
            }
        }
        /// <summary>
        /// Adds the polygon number to IdentNrPolygons of each component whose IdentNr matches. With
        /// no match nothing happens; with duplicate IdentNrs every match receives it. Component
        /// must already be non-null, and a matching component needs IdentNrPolygons, which the
        /// constructor creates only for types 1 to 6.
        /// </summary>
        public void set_PolygonToComponent(int _ComponentIdentNr, int _PolygonIdentNr)
        {
            for (int i = 0; i < this.Component.Length; i++)// todas las componentes
            {
                if (this.Component[i].IdentNr == _ComponentIdentNr)
                {
                    this.Component[i].IdentNrPolygons.add_IdentNr(_PolygonIdentNr);
                }
            }
        }
    }

    /// <summary>
    /// One building element. The index attribute and the public fields are written; XmlIgnore
    /// fields keep the type number, gb_ ids, a linked surface or opening, and Inclination for use
    /// in code only.
    /// </summary>
    public class Component
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "index")]
        public int index = 0;
        /// <summary>
        /// Set only by the typed constructor and never written, so a component read back from XML
        /// has 0 here.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int wp_Type;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_ID;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_IdRef;
        [System.Xml.Serialization.XmlIgnore]
        public Surface gb_Surface;
        [System.Xml.Serialization.XmlIgnore]
        public Opening gb_Opening;
        /// <summary>
        /// Read only by setDefaultColors_ and compared there against 15, 89.9 and 175. It stays 0
        /// unless the caller sets it, which sends the component into the below-15 branch.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Inclination;

        /// <summary>
        /// Written as an element; the typed constructor sets 1 and add_Component replaces it with
        /// the caller's number.
        /// </summary>
        public int IdentNr;
        public string Name;
        public mybool Visual;
        public ChoiceValue InnerAttachment;
        public ChoiceValue OuterAttachment;
        public ChoiceValue Type;
        /// <summary>
        /// Inner and outer colour numbers. The constructor sets them per type and setDefaultColors_
        /// recomputes them from type, attachments and Inclination.
        /// </summary>
        public int IdentNrColorI;
        public int IdentNrColorE;
        public anycolor ColorExternUserDef;
        public anycolor ColorInternUserDef;
        /// <summary>
        /// Filled one number at a time by set_PolygonToComponent.
        /// </summary>
        public IdentNrArray IdentNrPolygons;


        public ChoiceValue KindInitialCond_RH;
        public UnitValue InitialRH;
        public UnitValue InitialTemperature;

        public ChoiceValue KindRsiRse;
        public UnitValue Rse;
        public UnitValue Rsi;
        public ChoiceValue TypeOuterClimate;
        public ChoiceValue IdentNrOptionalClimate;
        public UnitValue PartInnerSolarGain;
        public UnitValue SolarGainProportionalToArea;
        public mybool ChosenForAirFlowModel;
        public ChoiceValue HeightAboveGround_Selection;
        public UnitValue HeightAboveGround;

        public UnitValue EmissionExtern;
        public UnitValue EmissionIntern;
        public mybool CalcHeatTransport;
        public mybool CalcMoistureTransport;
        public mybool ExcludingCapillaryCond;
        public mybool ExcludingLatentHeatEvaporation;
        public mybool ExcludingLatentHeatFusion;
        public mybool IncreasedAccuracy;
        public mybool AdaptedConvergence;
        public mybool Rse_WindDependend;
        public mybool ApplyLongWaveEmission;
        public mybool CalcShadow;
        public UnitValue ShadingFactor;
        public mybool ExteriorDoor;
        /// <summary>
        /// The four myInt ids are set to -1 only in the groups that use them: assembly for types 2
        /// and 3, window type, solar protection and overhang for type 4.
        /// </summary>
        public myInt IdentNrAssembly;
        public myInt IdentNrWindowType;
        public myInt IdentNrSolarProtection;
        public myInt IdentNrOverhang;
        public UnitValue WindowWidth;
        public UnitValue DepthWindowReveal;
        public UnitValue DistanceDaylightOpeningToReveal;
        public UnitValue HeightLandscapeObstruction;
        public UnitValue DistanceLandscapeObstruction;
        public UnitValue OtherShading;
        public UnitValue OtherShadingSummer;
        public ChoiceValue KindAbsorption;
        public UnitValue Absorption;
        public ChoiceValue KindSdExtern;
        public UnitValue Sde;
        public ChoiceValue KindSdIntern;
        public UnitValue Sdi;

        public ChoiceValue KindRain;
        public ChoiceValue KindRainAbsorption;
        public UnitValue Rain_R1;
        public UnitValue Rain_R2;
        public UnitValue Rain_Absorption;

        /// <summary>
        /// Created only for types 2, 3, 4 and 6; types 1 and 5 leave it null, so those components
        /// write no Results element.
        /// </summary>
        public WPResults Results;

        /// <summary>
        /// Used by XmlSerializer when reading; every reference field stays null and wp_Type and
        /// IdentNr stay 0 until the XML fills them.
        /// </summary>
        public Component()
        {
        }
        /// <summary>
        /// Chooses which groups to fill from WPType. Any value other than 1 to 6 leaves every
        /// reference field null and IdentNr at 0, and setDefaultColors_ and set_PolygonToComponent
        /// then find no Type or polygon list.
        /// </summary>
        public Component(int WPType)
        {
            this.wp_Type = WPType;
            // Type 1 treats both sides as outer air. It fills only the identity, colour and
            // polygon fields, so no simulation settings are written.
            if (WPType == 1)//Opaque
            {
                this.IdentNr = 1;
                this.Visual = new mybool(true);
                this.InnerAttachment = new ChoiceValue(-1, "Outer air");
                this.OuterAttachment = new ChoiceValue(-1, "Outer air");
                this.Type = new ChoiceValue(1, "Opaque");
                this.IdentNrColorI = 6;
                this.IdentNrColorE = 10;
                this.ColorExternUserDef = new anycolor(255, 255, 255, 255);
                this.ColorInternUserDef = new anycolor(255, 255, 255, 255);
                this.IdentNrPolygons = new IdentNrArray();
            }
            else if (WPType == 2)//Opaque+Climate
            {
                // Type 2 puts inner zone 1 against outer ground. Colours 5 and 12 match what
                // setDefaultColors_ gives for these attachments above 175. It fills initial
                // conditions, heat transfer, simulation parameters and moisture transfer, but no
                // irradiation, window or rain fields.
                this.IdentNr = 1;
                this.Visual = new mybool(true);
                this.InnerAttachment = new ChoiceValue(1, "Zone 1: Simulated zone");
                this.OuterAttachment = new ChoiceValue(-2, "Ground");
                this.Type = new ChoiceValue(1, "Opaque");
                this.IdentNrColorI = 5;
                this.IdentNrColorE = 12;
                this.ColorExternUserDef = new anycolor(255, 255, 255, 255);
                this.ColorInternUserDef = new anycolor(255, 255, 255, 255);
                this.IdentNrPolygons = new IdentNrArray();

                //Initial Conditions:
                this.KindInitialCond_RH = new ChoiceValue(1, "Constant rel. humidity");
                // Unit "-" marks a plain ratio, so 0.8 here stands for 80 percent relative
                // humidity.
                this.InitialRH = new UnitValue(0.8, "-");
                this.InitialTemperature = new UnitValue(20, "°C");

                //Heat transfer:
                this.KindRsiRse = new ChoiceValue(1, "According to component type");
                // Built with a unit only, so the value is left to UnitValue's own default until
                // the user sets one.
                this.Rse = new UnitValue("m²K/W");
                this.Rsi = new UnitValue("m²K/W");
                this.TypeOuterClimate = new ChoiceValue(1, "According to component type (outer attachment)");
                this.IdentNrOptionalClimate = new ChoiceValue(-1, " ");
                this.PartInnerSolarGain = new UnitValue("-");
                this.SolarGainProportionalToArea = new UnitValue("-");
                this.ChosenForAirFlowModel = new mybool(false);
                this.HeightAboveGround_Selection = new ChoiceValue(6, "User defined");
                this.HeightAboveGround = new UnitValue("m");
                this.EmissionExtern = new UnitValue(0.9, "-");
                this.EmissionIntern = new UnitValue(0.9, "-");

                //Simulation Parameters:
                this.CalcHeatTransport = new mybool(true);
                this.CalcMoistureTransport = new mybool(true);
                this.ExcludingCapillaryCond = new mybool(false);
                this.ExcludingLatentHeatEvaporation = new mybool(false);
                this.ExcludingLatentHeatFusion = new mybool(false);
                this.IncreasedAccuracy = new mybool(true);
                this.AdaptedConvergence = new mybool(true);
                // Type 2 sets the assembly id but none of the external irradiation fields that
                // type 3 adds.
                this.IdentNrAssembly = new myInt(-1);

                //Moisture Transfer:
                this.KindAbsorption = new ChoiceValue(-2, "User defined");
                this.Absorption = new UnitValue(0.4, "-");
                this.KindSdExtern = new ChoiceValue(-1, "No coating");
                this.Sde = new UnitValue("m");
                this.KindSdIntern = new ChoiceValue(-1, "No coating");
                this.Sdi = new UnitValue("m");

                this.Results = new WPResults();
            }
            else if (WPType == 3)//Opaque+Climate+Solar
            {
                // Type 3 puts inner zone 1 against outer air. Colours 1 and 2 match
                // setDefaultColors_ for these attachments between 89.9 and 175. It repeats every
                // type 2 group and adds external irradiation and rain settings.
                this.IdentNr = 1;
                this.Visual = new mybool(true);
                this.InnerAttachment = new ChoiceValue(1, "Zone 1: Simulated zone");
                this.OuterAttachment = new ChoiceValue(-1, "Outer air");
                this.Type = new ChoiceValue(1, "Opaque");
                this.IdentNrColorI = 1;
                this.IdentNrColorE = 2;
                this.ColorExternUserDef = new anycolor(255, 255, 255, 255);
                this.ColorInternUserDef = new anycolor(255, 255, 255, 255);
                this.IdentNrPolygons = new IdentNrArray();

                //Initial Conditions:
                this.KindInitialCond_RH = new ChoiceValue(1, "Constant rel. humidity");
                this.InitialRH = new UnitValue(0.8, "-");
                this.InitialTemperature = new UnitValue(20, "°C");

                //Heat transfer:
                this.KindRsiRse = new ChoiceValue(1, "According to component type");
                this.Rse = new UnitValue("m²K/W");
                this.Rsi = new UnitValue("m²K/W");
                this.TypeOuterClimate = new ChoiceValue(1, "According to component type (outer attachment)");
                this.IdentNrOptionalClimate = new ChoiceValue(-1, " ");
                this.PartInnerSolarGain = new UnitValue("-");
                this.SolarGainProportionalToArea = new UnitValue("-");
                this.ChosenForAirFlowModel = new mybool(false);
                this.HeightAboveGround_Selection = new ChoiceValue(6, "User defined");
                this.HeightAboveGround = new UnitValue("m");
                this.EmissionExtern = new UnitValue(0.9, "-");
                this.EmissionIntern = new UnitValue(0.9, "-");

                //Simulation Parameters:
                this.CalcHeatTransport = new mybool(true);
                this.CalcMoistureTransport = new mybool(true);
                this.ExcludingCapillaryCond = new mybool(false);
                this.ExcludingLatentHeatEvaporation = new mybool(false);
                this.ExcludingLatentHeatFusion = new mybool(false);
                this.IncreasedAccuracy = new mybool(true);
                this.AdaptedConvergence = new mybool(true);

                //External Surface Solar Irradiation:
                this.Rse_WindDependend = new mybool(false);
                this.ApplyLongWaveEmission = new mybool(false);
                this.CalcShadow = new mybool(false);
                // A shading factor of 1.0 on the dimensionless scale leaves solar gain unreduced
                // until the user changes it.
                this.ShadingFactor = new UnitValue(1.0, "-");
                this.ExteriorDoor = new mybool(false);
                this.IdentNrAssembly = new myInt(-1);

                //Moisture Transfer:
                this.KindAbsorption = new ChoiceValue(-2, "User defined");
                this.Absorption = new UnitValue(0.4, "-");
                this.KindSdExtern = new ChoiceValue(-1, "No coating");
                this.Sde = new UnitValue("m");
                this.KindSdIntern = new ChoiceValue(-1, "No coating");
                this.Sdi = new UnitValue("m");

                //Coating for Rain Factor:
                this.KindRain = new ChoiceValue(-1, "No rain load");
                this.KindRainAbsorption = new ChoiceValue(-1, "No rain absorption");
                this.Rain_R1 = new UnitValue(0.0, "-");
                this.Rain_R2 = new UnitValue(0.0, "s/m");
                this.Rain_Absorption = new UnitValue(0.0, "-");


                this.Results = new WPResults();
            }
            else if (WPType == 4)//Transparent
            {
                // Type 4 is the only one whose Type choice is 2, and its colours 4 and 4 match
                // setDefaultColors_ for that choice. It has heat transfer, irradiation and window
                // settings, but no simulation parameters, moisture transfer, rain or assembly id.
                this.IdentNr = 1;
                this.Visual = new mybool(true);
                this.InnerAttachment = new ChoiceValue(1, "Zone 1: Simulated zone");
                this.OuterAttachment = new ChoiceValue(-1, "Outer air");
                this.Type = new ChoiceValue(2, "Transparent");
                this.IdentNrColorI = 4;
                this.IdentNrColorE = 4;
                this.ColorExternUserDef = new anycolor(255, 255, 255, 255);
                this.ColorInternUserDef = new anycolor(255, 255, 255, 255);
                this.IdentNrPolygons = new IdentNrArray();

                //Initial Conditions:
                this.KindInitialCond_RH = new ChoiceValue(1, "Constant rel. humidity");
                this.InitialRH = new UnitValue(0.8, "-");
                this.InitialTemperature = new UnitValue(20, "°C");

                //Heat transfer:
                this.KindRsiRse = new ChoiceValue(1, "According to component type");
                this.Rse = new UnitValue("m²K/W");
                this.Rsi = new UnitValue("m²K/W");
                this.TypeOuterClimate = new ChoiceValue(1, "According to component type (outer attachment)");
                this.IdentNrOptionalClimate = new ChoiceValue(-1, " ");
                this.PartInnerSolarGain = new UnitValue("-");
                this.SolarGainProportionalToArea = new UnitValue("-");
                this.ChosenForAirFlowModel = new mybool(false);
                this.HeightAboveGround_Selection = new ChoiceValue(6, "User defined");
                this.HeightAboveGround = new UnitValue("m");
                this.EmissionExtern = new UnitValue(0.9, "-");
                this.EmissionIntern = new UnitValue(0.9, "-");

                //External Irradiation:
                this.Rse_WindDependend = new mybool(false);
                this.ApplyLongWaveEmission = new mybool(false);
                this.CalcShadow = new mybool(false);
                this.ShadingFactor = new UnitValue(1.0, "-");
                this.ExteriorDoor = new mybool(false);

                //Window Type and Solar Protection:
                this.IdentNrWindowType = new myInt(-1);
                this.IdentNrSolarProtection = new myInt(-1);
                this.IdentNrOverhang = new myInt(-1);

                // Window geometry starts as a 1 m width with zero reveal and obstruction distances
                // and shading factors of 1.0.
                this.WindowWidth = new UnitValue(1.0, "m");
                this.DepthWindowReveal = new UnitValue(0.0, "m");
                this.DistanceDaylightOpeningToReveal = new UnitValue(0.0, "m");
                this.HeightLandscapeObstruction = new UnitValue(0.0, "m");
                this.DistanceLandscapeObstruction = new UnitValue(0.0, "m");
                this.OtherShading = new UnitValue(1.0, "-");
                this.OtherShadingSummer = new UnitValue(1.0, "-");

                this.Results = new WPResults();
            }
            else if (WPType == 5)//Opaque, ground
            {
                // Type 5 puts inner ground against outer air. Colours 14 and 13 equal the
                // ground-to-outer pair in setDefaultColors_, and like type 1 it fills no
                // simulation settings.
                this.IdentNr = 1;
                this.Visual = new mybool(true);
                this.InnerAttachment = new ChoiceValue(-2, "Ground");
                this.OuterAttachment = new ChoiceValue(-1, "Outer air");
                this.Type = new ChoiceValue(1, "Opaque");
                this.IdentNrColorI = 14;
                this.IdentNrColorE = 13;
                this.ColorExternUserDef = new anycolor(255, 255, 255, 255);
                this.ColorInternUserDef = new anycolor(255, 255, 255, 255);
                this.IdentNrPolygons = new IdentNrArray();
            }
            else if (WPType == 6)//Opening
            {
                // Type 6 has Type choice 3 with colours 12 and 12, the same pair setDefaultColors_
                // gives that choice. It fills initial conditions, heat transfer without the two
                // emission values, and irradiation, but no moisture or window fields.
                this.IdentNr = 1;
                this.Visual = new mybool(true);
                this.InnerAttachment = new ChoiceValue(-2, "Ground");
                this.OuterAttachment = new ChoiceValue(-1, "Outer air");
                this.Type = new ChoiceValue(3, "Opening");
                this.IdentNrColorI = 12;
                this.IdentNrColorE = 12;
                this.ColorExternUserDef = new anycolor(255, 255, 255, 255);
                this.ColorInternUserDef = new anycolor(255, 255, 255, 255);
                this.IdentNrPolygons = new IdentNrArray();

                //Initial Conditions:
                this.KindInitialCond_RH = new ChoiceValue(1, "Constant rel. humidity");
                this.InitialRH = new UnitValue(0.8, "-");
                this.InitialTemperature = new UnitValue(20, "°C");

                //Heat transfer:
                this.KindRsiRse = new ChoiceValue(1, "According to component type");
                this.Rse = new UnitValue("m²K/W");
                this.Rsi = new UnitValue("m²K/W");
                this.TypeOuterClimate = new ChoiceValue(1, "According to component type (outer attachment)");
                this.IdentNrOptionalClimate = new ChoiceValue(-1, " ");
                this.PartInnerSolarGain = new UnitValue("-");
                this.SolarGainProportionalToArea = new UnitValue("-");
                this.ChosenForAirFlowModel = new mybool(false);
                this.HeightAboveGround_Selection = new ChoiceValue(6, "User defined");
                this.HeightAboveGround = new UnitValue("m");

                //External Surface Solar Irradiation:
                this.Rse_WindDependend = new mybool(false);
                this.ApplyLongWaveEmission = new mybool(false);
                this.CalcShadow = new mybool(false);
                this.ShadingFactor = new UnitValue(1.0, "-");
                this.ExteriorDoor = new mybool(false);
                this.Results = new WPResults();
            }
        }

        /// <summary>
        /// Recomputes both colour numbers, checking in a fixed order: Type choice first, then exact
        /// attachment pairs, then Inclination. Type, InnerAttachment and OuterAttachment must be
        /// non-null, which only the typed constructor for 1 to 6, or XML input, ensures.
        /// </summary>
        public void setDefaultColors_()
        {
            // Transparent (2) and opening (3) choices are decided by Type alone; attachments and
            // Inclination are ignored.
            if (this.Type.ChoiceNumber == 2)//Transparent
            {
                this.IdentNrColorI = 4;
                this.IdentNrColorE = 4;
            }
            else if (this.Type.ChoiceNumber == 3)//Opening
            {
                this.IdentNrColorI = 12;
                this.IdentNrColorE = 12;
            }
            else
            {
                // These two exact attachment pairs are checked before Inclination, so a
                // ground-to-outer-air component keeps 14 and 13 at any angle.
                if (this.InnerAttachment.ChoiceNumber == -2 && this.OuterAttachment.ChoiceNumber == -1)// Ground_outer
                {
                    this.IdentNrColorI = 14;
                    this.IdentNrColorE = 13;
                }
                else if (this.InnerAttachment.ChoiceNumber == -1 && this.OuterAttachment.ChoiceNumber == -2)//outer_ Ground
                {
                    this.IdentNrColorI = 13;
                    this.IdentNrColorE = 14;
                }
                else if (this.Inclination > 89.9)
                {//wall
                    // Above 175 the inner colour is 5. For example, at 180 the outer colour is 12
                    // with outer ground and 6 with outer air.
                    if (this.Inclination > 175.0)
                    {
                        this.IdentNrColorI = 5;
                        if (this.OuterAttachment.ChoiceNumber == -2)
                            this.IdentNrColorE = 12;
                        else
                            this.IdentNrColorE = 6;
                    }
                    else
                    {
                        // From just above 89.9 up to and including 175 the inner colour is 1. For
                        // example, at 90 the outer colour is 2 against outer air, 12 against
                        // ground, and 1 against a zone.
                        this.IdentNrColorI = 1;
                        if (this.OuterAttachment.ChoiceNumber == -2)
                            this.IdentNrColorE = 12;
                        else if (this.OuterAttachment.ChoiceNumber == -1)
                            this.IdentNrColorE = 2;
                        else
                            this.IdentNrColorE = 1;
                    }
                }
                else if (this.Inclination < 15)
                {
                    // Below 15 against outer air, the outer colour is 10 and the inner colour is 6
                    // when the inner side is a zone (positive choice). At 0 degrees with both
                    // sides outer air the result is 11 and 10. Any other outer side gives 6 and 5.
                    if (this.OuterAttachment.ChoiceNumber == -1)
                    {//roof
                        if (this.InnerAttachment.ChoiceNumber > 0)
                            this.IdentNrColorI = 6;
                        else
                            this.IdentNrColorI = 11;
                        this.IdentNrColorE = 10;
                    }
                    else
                    {
                        this.IdentNrColorI = 6;
                        this.IdentNrColorE = 5;
                    }
                }
                else//floor
                {
                    // Covers 15 up to and including 89.9. For example, 45 against outer air gives
                    // 9 and 7, and 45 against ground gives 8 and 7.
                    if (this.OuterAttachment.ChoiceNumber == -1)
                        this.IdentNrColorI = 9;
                    else
                        this.IdentNrColorI = 8;
                    this.IdentNrColorE = 7;
                }
            }
            // setColors_ has an empty body, so this call changes nothing and only the two colour
            // numbers are updated.
            this.setColors_();
        }

        public void setColors_()
        {
        }
    }

    /// <summary>
    /// Results options for a component; SaveResults is written and starts false.
    /// </summary>
    public class WPResults
    {
        public bool SaveResults = false;
        public WPResults()
        {
        }
    }

    /// <summary>
    /// Per-zone values taken from schedules, people counts and loads. Every field is XmlIgnore, so
    /// none of them appear in output; they are only for use in code.
    /// </summary>
    public class WPZone_gbInfo
    {
        [System.Xml.Serialization.XmlIgnore]
        public string gb_lightScheduleIdRef;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_equipmentScheduleIdRef;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_peopleScheduleIdRef;
        [System.Xml.Serialization.XmlIgnore]
        public conditionTypeEnum gb_conditionType;
        [System.Xml.Serialization.XmlIgnore]
        public PeopleNumber gb_PeopleNumber;
        [System.Xml.Serialization.XmlIgnore]
        public double gb_PeopleHeatGainTotal;
        [System.Xml.Serialization.XmlIgnore]
        public double gb_PeopleHeatGainSensible;
        [System.Xml.Serialization.XmlIgnore]
        public double gb_PeopleHeatGainLatent;
        [System.Xml.Serialization.XmlIgnore]
        public double gb_LightPowerPerArea;
        [System.Xml.Serialization.XmlIgnore]
        public double gb_EquipPowerPerArea;
        [System.Xml.Serialization.XmlIgnore]
        public double wp_EquipPower_W;
        [System.Xml.Serialization.XmlIgnore]
        public double wp_LightPower_W;
        [System.Xml.Serialization.XmlIgnore]
        public double wp_PeopleHeatGain_W;
    }
    /// <summary>
    /// A zone with its settings. Field initializers give each new zone its own fresh objects, so
    /// editing one zone's DesignConditions or Loads never changes another zone.
    /// </summary>
    public class WPZone
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "index")]
        public int index = 0;
        /// <summary>
        /// Collected by add_ZoneShellPolyLoop and never written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PolyLoop[] ZoneShell;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_ID;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_IdRef;
        [System.Xml.Serialization.XmlIgnore]
        public string gb_storeyIdRef;
        /// <summary>
        /// add_Zone seeds this with the zone's own gb_ID as the single entry.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] gb_IdSpace;
        /// <summary>
        /// Created with the zone, so gb_infos is never null on a newly built zone.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public WPZone_gbInfo gb_infos = new WPZone_gbInfo();

        public string Name;
        /// <summary>
        /// Most settings come as a pair: a ChoiceValue giving the selection number and label, and a
        /// UnitValue that holds the number. Volumes and areas start with a unit only.
        /// </summary>
        public ChoiceValue KindZone = new ChoiceValue(1, "Simulated zone");
        public int IdentNr = 1;
        public ChoiceValue VisualizedVolume_Selection = new ChoiceValue(2, "From visualized geometry");
        public UnitValue VisualizedVolume = new UnitValue("m³");
        public ChoiceValue GrossVolume_Selection = new ChoiceValue(7, "From reference volume and components");
        public UnitValue GrossVolume = new UnitValue("m³");
        public ChoiceValue NetVolume_Selection = new ChoiceValue(6, "User defined");
        public UnitValue NetVolume = new UnitValue("m³");
        public ChoiceValue FloorArea_Selection = new ChoiceValue(6, "User defined");
        public UnitValue FloorArea = new UnitValue("m²");
        public ChoiceValue HeightFloorAboveGround_Selection = new ChoiceValue(6, "User defined");
        public UnitValue HeightFloorAboveGround = new UnitValue("m");

        /// <summary>
        /// One Calculator each for gross volume, net volume and floor area, all created empty.
        /// </summary>
        public Calculator Calculator_GrossVolume = new Calculator();
        public Calculator Calculator_NetVolume = new Calculator();
        public Calculator Calculator_FloorArea = new Calculator();

        public bool UseAirFlowModel = false;
        public bool InnerLongwaveRadiationExchange = false;
        public ChoiceValue TypeCalculationInnerClimate = new ChoiceValue(1, "Calculate");
        public DesignConditions DesignConditions = new DesignConditions();
        public Loads Loads = new Loads();
        public bool IncludeHVACinCalculation = true;
        public CalcParameters CalcParameters = new CalcParameters();
        public anycolor ColorBoundaryCondition = new anycolor(255, 255, 255, 0);
        public ChoiceValue IdentNrPH_Building = new ChoiceValue(1, "1");
        public UnitValue OccupantQuantityUserDef = new UnitValue(4.0, "-");
        public ChoiceValue ClearanceHeight_Selection = new ChoiceValue(1, "Standart value");
        public UnitValue ClearanceHeight = new UnitValue(2.5, "m");
        public ChoiceValue SpecificHeatCapacity_Selection = new ChoiceValue(1, "Lightweight");
        public UnitValue SpecificHeatCapacity = new UnitValue(60.0, "Wh/m²K");
        public UnitValue SummerNaturalVentilationDay = new UnitValue(0.0, "1/h");
        public UnitValue SummerMechanicalVentilationNight = new UnitValue(0.0, "1/h");
        public UnitValue SummerNaturalVentilationNight = new UnitValue(0.0, "1/h");
        public UnitValue HumiditySources = new UnitValue(2.0, "g/m²h");
        public UnitValue HumidityCapacity = new UnitValue(700.0, "g/(g/kg)/m²");

        /// <summary>
        /// Used both by add_Zone and by XmlSerializer; all defaults come from the field
        /// initializers.
        /// </summary>
        public WPZone()
        {
        }

        /// <summary>
        /// Appends the loop as given, with no index stamping and no duplicate check; the first call
        /// creates a one-element array. A null argument is stored as it is.
        /// </summary>
        public void add_ZoneShellPolyLoop(PolyLoop aLoop)
        {
            if (this.ZoneShell == null)
            {
                PolyLoop aZoneShell = aLoop;
                PolyLoop[] daPolyLoop = { aZoneShell };
                this.ZoneShell = daPolyLoop;
            }
            else
            {
                // nuevo elemento
                PolyLoop newZoneShell = aLoop;
                // array sized one larger
                System.Array.Resize(ref this.ZoneShell, this.ZoneShell.Length + 1);
                this.ZoneShell[this.ZoneShell.Length - 1] = newZoneShell;
            }
        }
    }
    /// <summary>
    /// Holds the zones, written as repeated Zone elements with a count attribute, using the same
    /// grow-by-one pattern as Components.
    /// </summary>
    public class Zones
    {
        [System.Xml.Serialization.XmlElement(ElementName = "Zone")]
        public WPZone[] Zone;
        [System.Xml.Serialization.XmlAttribute(AttributeName = "count")]
        public int count
        {
            // Same as Components.count: it always equals the array length, setting it has no
            // effect, and it needs at least one add_Zone call first.
            get { return (this.Zone.Length); }
            set { }
        }
        /// <summary>
        /// Counts add_Zone calls and is not written, so it can differ from count if Zone is
        /// assigned directly.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int CountZones = 0;
        /// <summary>
        /// Not set by any method here and never written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] gb_FloorIDs;

        public Zones()
        {
        }
        
        /// <summary>
        /// Appends a zone built with all WPZone defaults, then sets its IdentNr, gb_ID, Name and
        /// gb_IdRef. Its gb_IdSpace starts as a one-element array holding gb_ID. Nothing checks
        /// whether the IdentNr or gb_ID is already used.
        /// </summary>
        public void add_Zone(int _IdentNr, string _gb_ID, string _gb_IdRef, string _Name)
        {
            this.CountZones += 1;
            if (this.Zone == null)
            {
                WPZone daZone = new WPZone();
                daZone.IdentNr = _IdentNr;//firstData_wp_zone
                daZone.gb_ID = _gb_ID;//firstData_gb_zone
                daZone.Name = _Name;

                daZone.gb_IdRef = _gb_IdRef;
                string[] gb_IdSpace0 = { _gb_ID };
                daZone.gb_IdSpace = gb_IdSpace0;
                WPZone[] DaZone = { daZone };
                this.Zone = DaZone;
            }
            else
            {
                // nuevo elemento
                WPZone daZone = new WPZone();
                daZone.IdentNr = _IdentNr;//wp_zone
                daZone.gb_ID = _gb_ID;//gb_zone
                daZone.Name = _Name;
                // As with components, the index equals the slot the zone takes: a third zone gets
                // index 2, and the first zone keeps its initializer value 0.
                daZone.index = this.Zone.Length;

                daZone.gb_IdRef = _gb_IdRef;
                string[] gb_IdSpace0 = { _gb_ID };
                daZone.gb_IdSpace = gb_IdSpace0;

                // array sized one larger
                System.Array.Resize(ref this.Zone, this.Zone.Length + 1);
                this.Zone[this.Zone.Length - 1] = daZone;
            }
        }
    }

    /// <summary>
    /// Design limits for a zone. Each limit is a unit choice, a selection set to periodic day
    /// profiles, and a TimeProfile with one Period whose DayProfile holds the starting value, such
    /// as 20 and 27 for minimum and maximum temperature, 40 and 70 for humidity, and 3000 for CO2.
    /// </summary>
    public class DesignConditions
    {
        public ChoiceValue Unit_MinTemperature = new ChoiceValue(14 ,"°C");
        public ChoiceValue Selection_MinTemperature = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_MinTemperature = new TimeProfile("°C", 20);

        public ChoiceValue Unit_MaxTemperature = new ChoiceValue(14, "°C");
        public ChoiceValue Selection_MaxTemperature = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_MaxTemperature = new TimeProfile("°C", 27);

        public ChoiceValue Unit_MinRelHumidity = new ChoiceValue(22, "%");
        public ChoiceValue Selection_MinRelHumidity = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_MinRelHumidity = new TimeProfile("%", 40);

        public ChoiceValue Unit_MaxRelHumidity = new ChoiceValue(22, "%");
        public ChoiceValue Selection_MaxRelHumidity = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_MaxRelHumidity = new TimeProfile("%", 70);

        public ChoiceValue Unit_MaxCO2Concentration = new ChoiceValue(48, "ppmv");
        public ChoiceValue Selection_MaxCO2Concentration = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_MaxCO2Concentration = new TimeProfile("ppmv", 3000);

        public ChoiceValue Unit_Ventilation = new ChoiceValue(29, "1/h");
        public ChoiceValue Selection_Ventilation = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_Ventilation = new TimeProfile("1/h", 0);

        public ChoiceValue Unit_MechanicalVentilation = new ChoiceValue(29, "1/h");
        public ChoiceValue Selection_MechanicalVentilation = new ChoiceValue(1, "Periodic day profiles");
        public TimeProfile TimeProfile_MechanicalVentilation = new TimeProfile("1/h", 0);

        /// <summary>
        /// Unlike the other limits, infiltration is a single value with no time profile, and it
        /// starts at 0.0.
        /// </summary>
        public UnitValue InfiltrationFactor = new UnitValue(0.0, "1/h");
    }

    /// <summary>
    /// An ordered list of Period entries, written as repeated Period elements with a count
    /// attribute.
    /// </summary>
    public class TimeProfile
    {
        [System.Xml.Serialization.XmlElement(ElementName = "Period")]
        public Period[] Period;

        [System.Xml.Serialization.XmlAttribute(AttributeName = "count")]
        public int count
        {
            // Reads Length on the array, so the array must exist; after the int constructor it
            // does not until the first add_TimeProfile call.
            get { return (this.Period.Length); }
            set { }
        }

        /// <summary>
        /// Creates one Period with a default DayProfile, so count is 1 right after construction.
        /// </summary>
        public TimeProfile()
        {
            Period _Period = new Period();
            Period[] daPeriod = { _Period };
            this.Period = daPeriod;
        }

        /// <summary>
        /// Creates one Period whose DayProfile is built from the given unit and value;
        /// DesignConditions uses this for every limit.
        /// </summary>
        public TimeProfile(string defaultunit, double defaultvalue)
        {
            Period _Period = new Period(defaultunit, defaultvalue);
            Period[] daPeriod = { _Period };
            this.Period = daPeriod;
        }

        /// <summary>
        /// Takes _loads but leaves Period null; the first add_TimeProfile call then creates the
        /// array.
        /// </summary>
        public TimeProfile(int _loads)
        {
        }

        /// <summary>
        /// Appends a period built from unit and value, and returns its index. When the array is
        /// null the new period becomes element 0 and 0 is returned. Otherwise the index is the
        /// length before growth, so with one period present the result is 1 and the length becomes
        /// 2.
        /// </summary>
        public int add_TimeProfile(string defaultunit, double defaultvalue)
        {
            int creado = 0;
            if (this.Period == null)
            {
                Period _Period = new Period(defaultunit, defaultvalue);
                Period[] _Periods = { _Period };
                this.Period = _Periods;
            }
            else
            {
                // nuevo elemento
                Period newperiod = new Period(defaultunit, defaultvalue);
                newperiod.index = this.Period.Length; 
                creado = newperiod.index;
                // array sized one larger
                System.Array.Resize(ref this.Period, this.Period.Length + 1);
                this.Period[this.Period.Length - 1] = newperiod;
            }
            return creado;
        }

        /// <summary>
        /// Same steps as the unit-and-value overload, but the DayProfile is built from the integer
        /// argument.
        /// </summary>
        public int add_TimeProfile(int _loads)
        {
            int creado = 0;
            if (this.Period == null)
            {
                Period _Period = new Period(_loads);
                Period[] _Periods = { _Period };
                this.Period = _Periods;
            }
            else
            {
                // nuevo elemento
                Period newperiod = new Period(_loads);
                newperiod.index = this.Period.Length; 
                creado = newperiod.index;
                // array sized one larger
                System.Array.Resize(ref this.Period, this.Period.Length + 1);
                this.Period[this.Period.Length - 1] = newperiod;
            }
            return creado;
        }

        /// <summary>
        /// Appends the caller's own Period object. When the array already exists its index field is
        /// overwritten with the new slot number; when the array is null it keeps whatever index it
        /// had, and 0 is returned either way.
        /// </summary>
        public int add_TimeProfile(Period _Period)
        {
            int created = 0;
            if (this.Period == null)
            {
                Period[] _Periods = { _Period };
                this.Period = _Periods;
            }
            else
            {
                _Period.index = this.Period.Length; 
                created = _Period.index;
                // array sized one larger
                System.Array.Resize(ref this.Period, this.Period.Length + 1);
                this.Period[this.Period.Length - 1] = _Period;
            }
            return created;
        }
    }

    /// <summary>
    /// One period: a date range, seven weekday flags, and the DayProfile used on those days.
    /// </summary>
    public class Period
    {
        [System.Xml.Serialization.XmlAttribute(AttributeName = "index")]
        public int index = 0;
        /// <summary>
        /// Kept only for use in code and never written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string gb_WeekScheduleIdRef;

        /// <summary>
        /// Begin and End start one whole year apart, at midnight.
        /// </summary>
        public DateAndTime Begin = new DateAndTime(2013, 1, 1, 0, 0);
        public DateAndTime End = new DateAndTime(2014, 1, 1, 0, 0);
        /// <summary>
        /// All seven day flags start true, so a new period applies on every day of the week.
        /// </summary>
        public bool Monday = true;
        public bool Tuesday = true; 
        public bool Wednesday = true; 
        public bool Thursday = true; 
        public bool Friday = true; 
        public bool Saturday = true;
        public bool Sunday = true;

        /// <summary>
        /// Field initializers run before the constructor body, so the two argument constructors
        /// first create this default DayProfile and then replace it.
        /// </summary>
        public DayProfile DayProfile = new DayProfile();

        public Period()
        {
        }

        public Period(string defaultunit, double defaultvalue)
        {
            this.DayProfile = new DayProfile(defaultunit, defaultvalue);
        }

        public Period(int _loads)
        {
            this.DayProfile = new DayProfile(_loads);
        }
    }
}
