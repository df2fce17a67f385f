/*
 * Keeps building-model lists: a component list whose items share one variant and are built from
 * single polygons or polygon lists with zone, target-zone and type numbers, and a list of layer
 * initial conditions written to JSON as water contents. The overrides give the base list its item
 * factory and access to each item's ident number.
 */
using System;



using BranoRia;
using System.Windows.Forms;

using MelmeLio;


using TallaNia;
using EvreNia;

using RS_Output;
using Building_3D;
using Logo_W;

using RS_Film;
using RS_Calculator;
using System.Drawing.Printing;


using Newtonsoft.Json;

namespace Building_3D
{
    public class List_Component : C_BasicArrayList
    {
        /// <summary>
        /// Passed to every component made here, by createObject and by both AddComponentFromPoly
        /// overloads.
        /// </summary>
        public d_Variant pVar;
        

        //constructor
        public List_Component(d_Variant pVar) : base()
        {
            this.pVar = pVar;
        }
    
        public override object createObject()
        {         
            return new d_Component(pVar);
        }
        



        public override int getIdentNrOfObject(object o)
        {
            // Casts directly, so an item that is not a d_Component throws InvalidCastException.
            return ((d_Component)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_Component)o).IdentNr.Val = IdentNr;
        }


        public void AddComponentFromPoly(d_Polygon poly,int IdentNrZone,int IdentNrZoneTo,int Art)
        {
            d_Component comp = new d_Component(pVar);
            comp.AddPolygon(poly);
            comp.IdentNrZone.Val = IdentNrZone;
            comp.IdentNrZoneTo.Val =IdentNrZoneTo;
            comp.Art.Val = Art;
            Add(comp);
        }


        /// <summary>
        /// All polygons go into one component, not one per polygon; an empty list still adds a
        /// component with no polygons.
        /// </summary>
        public void AddComponentFromPoly(List_Polygon polys, int IdentNrZone, int IdentNrZoneTo, int Art)
        {
            d_Component comp = new d_Component(pVar);

            foreach (d_Polygon p in polys)
                comp.AddPolygon(p);

            comp.IdentNrZone.Val = IdentNrZone;
            comp.IdentNrZoneTo.Val = IdentNrZoneTo;
            comp.Art.Val = Art;
            Add(comp);
        }


        public bool removeComponentWithNr(int nr)
        {
            return RemoveObjectWithNr(nr);
        }

        public d_Component getComponent(int NrIdent)
        {
            // Scans the whole list, so if several components share an ident number the last one
            // wins; returns null when none match.
            d_Component r = null;
            foreach (d_Component k in this)
                if (k.IdentNr.Val == NrIdent)
                    r = k;
            return r;
        }

        public void setColors()
        {
            foreach (d_Component c in this)
                c.setColors_();
        }
    }

    public class d_Layer_InitialCondition : C_Basic
    {

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In these two modes the field is passed together with its name "WC"; in all other
            // modes only the field itself.
            if (NumGetObjects == Num_GetObjects.WITHOUT_CALLBACKS || NumGetObjects == Num_GetObjects.ONLY_OBJECT_REFERNCES)
            {
                getObjects(new object[]
                    {
                        WC, "WC",
                     });
            }
            else
                getObjects(new object[]
                    {
                        WC,
                    }
                );
        }

        /// <summary>
        /// Water content [%]
        /// </summary>
        public String_NV WC = new String_NV("Water content", 
            UNITid.percentage, "", 6, 0.0, 1000.0);
    }

    public class List_Layer_InitialCondition : C_BasicArrayList
    {



        public override object createObject()
        {
            return new d_Layer_InitialCondition();

        }

        public override object getJSON()
        {
            Newtonsoft.Json.Linq.JArray m_array = new Newtonsoft.Json.Linq.JArray();
            foreach (d_Layer_InitialCondition cond in this)
            {
                // One number per layer in list order, rounded to four decimals, e.g. 12.345678
                // becomes 12.3457.
                m_array.Add(Math.Round(cond.WC.Val, 4));
            }

            return m_array;
        }
    }
}
