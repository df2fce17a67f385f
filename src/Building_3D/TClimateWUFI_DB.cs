/*
 * Holds one climate record: its map placement, dataset description and site data, and the numbers
 * of its file and dataset rows. getObjects hands the described fields to the base class, and
 * get_DBNrBeforeWriteToDB fills in any number still zero before the record is written.
 */
using BranoRia;
using JALLELIO;
using System;
using System.IO;
using static BranoRia.SC_D;

namespace Building_3D
{
    public class TClimateWUFI_DB : C_Basic
    {
        // WP_ClimateMap: MapNr, CatalogueNr, relX, relY, dX, dY
        public Int_N
            MapNr_DB = new Int_N(0),
            CatalogueNr_DB = new Int_N(0);

        public Double_N
            relX_Map = new Double_N(0.0),
            relY_Map = new Double_N(0.0);
        public Double_N
            dX_Map = new Double_N(1.0),
            dY_Map = new Double_N(1.0);

        // WP_ClimateDataset: Name, Type, ...
        public String_N
            Name = new String_N("", "Name", 100),
            KindDB = new String_N("", "Type", 50),
            FileName = new String_N("", "File name", 100);
        public String_N
            Comment = new String_N("", "Comment", 0);
        public String_NV
            Latitude = new String_NV("Latitude", UNITid.dms__, "", 6, -90, 90),
            Longitude = new String_NV("Longitude", UNITid.dms__, "", 6, -180, 180),
            HeightNN = new String_NV("Height NN", UNITid.m_, "", 6, -500, 10000),
            dUTC = new String_NV("Time zone", tr("Hours from UTC"), "", 4, -12, 12);

        // ClimateFile: Nr, ...
        public Int_N File_Nr = new Int_N(0);

        // WP_ClimateDataset: Nr, ...
        public Int_N Dataset_Nr = new Int_N(0);

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Link passes return here and receive none of the fields.
            if ((NumGetObjects == Num_GetObjects.GO_10_Links) || (NumGetObjects == Num_GetObjects.GO_11_DirectLinks)) return;
            // File_Nr and Dataset_Nr are left out of this list.
            base.getObjects(MapNr_DB, CatalogueNr_DB, relX_Map, relY_Map, dX_Map, dY_Map, 
                Name, KindDB, FileName, Comment, Latitude, Longitude, HeightNN, dUTC);
        }

        public void get_DBNrBeforeWriteToDB()
        {
            // getNext is true when the source number is zero or negative, and both number lookups
            // receive it.
            bool getNext = SC_DBActParams.Source_Nr <= 0;

            // Only a zero number is replaced, so a record that already has one keeps it on
            // repeated calls.
            if (File_Nr.Val == 0) File_Nr.Val = SC_ADO.getMinMaxNext_IDNr_(getNext, "ClimateFile", "File_Nr");
            if (Dataset_Nr.Val == 0) Dataset_Nr.Val = SC_ADO.getMinMaxNext_IDNr_(getNext, "WP_ClimateDataset", "Dataset_Nr");
        }
    }
}
