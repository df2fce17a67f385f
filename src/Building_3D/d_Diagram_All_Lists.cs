/*
 * Holds the data objects for diagram pages, text labels and HVAC system settings, each built on
 * C_Basic, along with the list classes built on C_BasicArrayList that hold them. List classes
 * create their elements through createObject, passing on the shared d_Graph so that pages and
 * diagrams refer to the same graph. Each getObjects override hands its members to the base class.
 * In Identifier and Smart mode each member is paired with a tag; in other modes the members are
 * passed by position only. d_HVACsysObsolete stores an integer kind and builds the matching
 * d_HVACsys_General from it, rebuilding it on load before that object loads its own data.
 */
using System;
using BranoRia;
using RS_Output;

namespace Building_3D
{
    //*********************************************************    
    public class List_Diagram : C_BasicArrayList
    {
        #region list
        public d_Graph graph;
        /// <summary>
        /// Each diagram created here receives the graph held in this list, so graph must be
        /// assigned before the list creates elements; both d_Page constructors do this.
        /// </summary>
        public override object createObject() { return (object)new d_Diagram(graph); }
        #endregion
    }

    //*********************************************************    
    public class d_Page : C_Basic
    {
        public d_Graph graph;
        /// <summary>
        /// Defaults to -1; List_Page reads and writes this value through getIdentNrOfObject and
        /// setIdentNrToObject.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        public Int_N Type_ObjectCreated = new Int_N(-1);
        public Int_N IdentNr_ObjectCreated = new Int_N(-1);
        public Int_N index_PartOrientation = new Int_N(-1);
        public Int_N Category = new Int_N(999);

        public String_N Name = new String_N("");
        public List_Diagram ListDiagram = new List_Diagram();

        /// <summary>
        /// ToString uses this flag to choose between a name generated from Type_ObjectCreated, o
        /// and index_PartOrientation, and the stored Name.
        /// </summary>
        public Bool_N GeneratedAutomatically = new Bool_N(true);

        /// <summary>
        /// Passed to d_Graph.getNameNotUnit when a name is generated automatically.
        /// </summary>
        public object o;                                          // object

        public d_Page(d_Graph graph)
        {
            this.graph = graph;
            // Both constructors copy graph into ListDiagram, so diagrams the list creates share
            // this page's graph.
            this.ListDiagram.graph = graph;
        }

        public d_Page(string Name, d_Graph graph)
        {
            this.Name.s = Name;
            this.graph = graph;
            this.ListDiagram.graph = graph;
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {

            if (NumGetObjects == Num_GetObjects.Identifier || NumGetObjects == Num_GetObjects.Smart)
            {
                // Each member is followed by its tag; ListDiagram is followed by two strings,
                // "Diagrams" and then "Diagram".
                base.getObjects(new object[] { Name, "Name", IdentNr, "IdentNr",
                    Type_ObjectCreated, "TypeObjectCreated", IdentNr_ObjectCreated, "IdentNrObjectCreated",
                    index_PartOrientation, "IndexPartOrientation", Category, "Category",
                    GeneratedAutomatically, "GeneratedAutomatically" ,
                    ListDiagram, "Diagrams", "Diagram" });
            }
            else
                base.getObjects(new object[] { Name, ListDiagram,
                                    IdentNr, IdentNr_ObjectCreated, Category,
                                    GeneratedAutomatically, Type_ObjectCreated, index_PartOrientation });
        }

        //*****************************************************  
        public override string ToString()
        {
            if (GeneratedAutomatically.Val)
            {
                // If o is still null, graph.pVar.SetObjectsToGraphics() runs first, and the next
                // line then reads o afresh.
                if (o == null) graph.pVar.SetObjectsToGraphics();
                // The name is prefixed by graph.CaseNr(). The array carries 1.0 and the
                // orientation index as doubles, so the default index of -1 is passed as -1.0.
                return graph.CaseNr() + d_Graph.getNameNotUnit("", this.Name.s, this.Type_ObjectCreated.Val, this.o, new double[] { 1.0, this.index_PartOrientation.Val });
            }
            else
                return graph.CaseNr() + this.Name.s;
        }

        //*****************************************************   
        public d_Diagram AddDiagram(d_Diagram dd)
        {
            // Adds with no duplicate check and returns the same instance, so a caller can keep
            // using it.
            ListDiagram.Add(dd);
            return dd;
        }

        //*****************************************************
        public void CreateOutput(C_OutputPredefined OutputPredefined)
        {
            // Creates output for each diagram in list order, with the same predefined output
            // settings.
            foreach (d_Diagram s in ListDiagram) s.CreateOutput(OutputPredefined);
        }
    }
    //*********************************************************    
    public class List_Page : C_BasicArrayList
    {
        #region list
        public d_Graph graph;
        /// <summary>
        /// Like List_Diagram, graph must be set before elements are created, or new pages get a
        /// null graph.
        /// </summary>
        public override object createObject() { return (object)new d_Page(graph); }


        /// <summary>
        /// Both accessors cast directly to d_Page, so an object of any other type throws
        /// InvalidCastException.
        /// </summary>
        public override int getIdentNrOfObject(object o) { return ((d_Page)o).IdentNr.Val; }
        public override void setIdentNrToObject(int IdentNr, object o) { ((d_Page)o).IdentNr.Val = IdentNr; }
        #endregion
    }
    //*********************************************************
    public class d_Text : C_Basic
    {
        /// <summary>
        /// Left and Top are length values that start at 0.0 and are bounded from -100 to 100.
        /// </summary>
        public String_NV Left = new String_NV("Left", UNITid.Length, 0.0, 5, -100, 100);
        public String_NV Top = new String_NV("Top", UNITid.Length, 0.0, 5, -100, 100);
        public String_N Text_ = new String_N("");

        //*****************************************************  
        public override void getObjects(Num_GetObjects NumGetObjects)
        {

            if (NumGetObjects == Num_GetObjects.Identifier || NumGetObjects == Num_GetObjects.Smart)
            {
                base.getObjects(new object[] { Left, "Left", Top, "Top", Text_, "Text" });
            }
            else
                base.getObjects(new object[] { Left, Top, Text_ });
        }
    }
    //*********************************************************    
    public class List_dText : C_BasicArrayList
    {
        #region list
        public override object createObject() { return (object)new d_Text(); }
        #endregion
    }
    //*********************************************************    
    public class d_HVACsysObsolete : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        /// <summary>
        /// The stored value selects which d_HVACsys_General createHVACsys builds, with 1 as the
        /// default.
        /// </summary>
        public Int_NV kind = new Int_NV("Type", 1, SC_ProgData.indexListKindHVACsys, null);
        /// <summary>
        /// Stays null until createHVACsys matches a kind from 1 to 5.
        /// </summary>
        public C_Basic HVACsys = null;

        //*****************************************************      
        public d_HVACsysObsolete() { createHVACsys(1); }

        //*****************************************************      
        public d_HVACsysObsolete(int kind_) { createHVACsys(kind_); }

        //*****************************************************      
        public void createHVACsys(int kind_)
        {
            kind.Val = kind_;
            // Kinds 1 to 5 each map to one PeriodsNr. For any other value kind.Val is still set,
            // but HVACsys keeps whatever it held before.
            switch (kind_)
            {
                case 1: HVACsys = new d_HVACsys_General(PeriodsNr.HVACsys_MaxHeatingPower); break;
                case 2: HVACsys = new d_HVACsys_General(PeriodsNr.HVACsys_MaxCoolingPower); break;
                case 3: HVACsys = new d_HVACsys_General(PeriodsNr.HVACsys_HumidificationCapacity); break;
                case 4: HVACsys = new d_HVACsys_General(PeriodsNr.HVACsys_DeHumidificationCapacity); break;
                case 5: HVACsys = new d_HVACsys_General(PeriodsNr.HVACsys_CapacityMechanicalSystem); break;
            }
        }

        //*****************************************************  
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Only Name and kind pass through getObjects; the contents of HVACsys are handled in
            // LoadSave_Binary.
            base.getObjects(new object[] { Name, kind });
        }
        //*****************************************************  
        public override void LoadSave_Binary()
        {
            base.LoadSave_Binary();
            // On load, the base call has just read kind, so HVACsys is rebuilt to match the loaded
            // kind, replacing the default kind-1 object, before its data is read into it.
            if (SC_LS.coLoad) createHVACsys(kind.Val);
            HVACsys.LoadSave_Binary();
        }
    }
    //*********************************************************    
    public class List_HVACsysObsolete : C_BasicArrayList
    {
        #region list
        public override object createObject() { return (object)new d_HVACsysObsolete(); }
        #endregion
    }
    //*********************************************************    
    public class d_HVACsys_General : C_Basic
    {
        public List_Period ListPeriod;
        public Int_N Unit;
        public String_NV Data_1;
        public String_NV Data_2;
        public List_HVAC_ZoneAssign ListHVAC_ZoneAssign_ = new List_HVAC_ZoneAssign();
        public d_File_Data FileData = new d_File_Data(UNITid.noneUNIT);

        /// <summary>
        /// Fixed by the constructor; BeforeAfter_LoadSave also reads it to decide which values to
        /// reset.
        /// </summary>
        public PeriodsNr kind;

        //*****************************************************      
        public d_HVACsys_General(PeriodsNr kind_)
        {
            kind = kind_;
            ListPeriod = new List_Period(kind_, null);
            // Only the five listed kinds assign Unit, Data_1 and Data_2; any other kind leaves
            // them null.
            switch (kind)
            {
                case PeriodsNr.HVACsys_MaxHeatingPower:
                case PeriodsNr.HVACsys_MaxCoolingPower:
                    // Heating and cooling share the same unit default and option array; only
                    // heating gets labelled power inputs.
                    Unit = new Int_N("Unit", 54, SC_ProgData.indexList_Units, new int[] { 54, 53 });
                    if (kind == PeriodsNr.HVACsys_MaxHeatingPower)
                    {
                        Data_1 = new String_NV("Zero up to max. heating power", UNITid.Power, "0", 5, 0, 12);
                        Data_2 = new String_NV("Max. heating power down to zero", UNITid.Power, "0", 5, 0, 12);
                    }
                    else
                    {
                        // Cooling gets unlabelled placeholders with no unit and a 0-to-0 range, so
                        // getObjects still receives non-null members.
                        Data_1 = new String_NV("", UNITid.noneUNIT, "", 5, 0, 0);
                        Data_2 = new String_NV("", UNITid.noneUNIT, "", 5, 0, 0);
                    }

                    break;

                case PeriodsNr.HVACsys_HumidificationCapacity:
                case PeriodsNr.HVACsys_DeHumidificationCapacity:
                    Unit = new Int_N("Unit", 55, SC_ProgData.indexList_Units, new int[] { 55, 56 });
                    Data_1 = new String_NV("", UNITid.noneUNIT, "", 5, 0, 0);
                    Data_2 = new String_NV("", UNITid.noneUNIT, "", 5, 0, 0);
                    break;

                case PeriodsNr.HVACsys_CapacityMechanicalSystem:
                    Unit = new Int_N("Unit", 51, SC_ProgData.indexList_Units, new int[] { 50, 51, 52 });
                    // Both efficiencies use UNITid.thp, start at "0" and are bounded from 0 to
                    // 100.
                    Data_1 = new String_NV("Heat efficiency", UNITid.thp, "0", 6, 0, 100, 1, 0);
                    Data_2 = new String_NV("Moisture efficiency", UNITid.thp, "0", 6, 0, 100, 1, 0);
                    break;
            }
        }

        //*****************************************************  
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(new object[] { this.ListHVAC_ZoneAssign_, ListPeriod, Unit, Data_1, FileData, Data_2 });
        }

        //*****************************************************  
        public void ActualizeStartEndDateTime(DateTime start, DateTime end)
        {
            // ListPeriod is wrapped in a one-element array because the shared helper takes an
            // array of period lists.
            SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[] { ListPeriod });
        }

        //*****************************************************  
        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            // Runs only in the after phase of loading or saving.
            if (!before)
            {
                // This check does not test coLoad, so with DataVersion below 6 the heating Data_1
                // is set to "0" after a save as well as after a load.
                if (SC_LS.DataVersion < 6)
                {
                    if (kind == PeriodsNr.HVACsys_MaxHeatingPower) Data_1.s = "0";
                }
                // Applies only after a load with DataVersion below 8, and sets Data_2 to "0" for
                // the mechanical system kind only.
                if (coLoad && SC_LS.DataVersion < 8)
                {
                    if (kind == PeriodsNr.HVACsys_CapacityMechanicalSystem) Data_2.s = "0";
                }
            }
        }
    }
    //*********************************************************    
}
