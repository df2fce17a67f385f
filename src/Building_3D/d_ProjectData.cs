/*
 * Holds a project's client, building, owner and responsible-person fields, along with its date,
 * picture and a white-background flag, and links them to a tree node. The constructor builds that
 * node and fills the responsible-person fields from the program options. getObjects gives the base
 * class a different ordered field list for each purpose: form display with string keys, file
 * storage, a report with translated section headings, or a default list. CreateOutput reuses the
 * report list to print a table followed by the scaled picture. SetOwnerDataIfEqualClient copies
 * the client's address fields into the owner fields when the flag is set.
 */
using BranoRia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Building_3D.SC_ProgData;

namespace Building_3D
{
  public  class d_ProjectData: C_Basic
  {

    /// <summary>
    /// Created in the constructor with this object as its data. Its text is the translated project
    /// label, which is read again on refreshTN.
    /// </summary>
    public TallaNia.LinkedTreeNode TN ;
    public object parent = null;


    public String_N Customer_Name = new String_N("", "Surname & Name", 120);
    public String_N Customer_Locality = new String_N("", "Locality", 120);
    public String_N Customer_PostalCode = new String_N("", "Postal code", 20);
    public String_N Customer_Street = new String_N("", "Street", 120);
    public String_N Customer_Tel = new String_N("", "Tel.", 50);
    public String_N Customer_Email = new String_N("", "e-mail", 50);

    public String_N Building_Name = new String_N("", "Name/Type", 120);
    public String_N YearOfConstruction = new String_N("", "Year of construction", 4);
    public String_N Building_Locality = new String_N("", "Locality", 120);
    public String_N Building_PostalCode = new String_N("", "Postal code", 20);
    public String_N Building_Street = new String_N("", "Street", 120);
    public String_N Building_Country = new String_N("", "Country", 120);

    public String_N Owner_Name = new String_N("", "Surname & Name", 120);
    public String_N Owner_Locality = new String_N("", "Locality", 120);
    public String_N Owner_PostalCode = new String_N("", "Postal code", 20);
    public String_N Owner_Street = new String_N("", "Street", 120);

    public String_N Responsible_Name = new String_N("", "Surname & Name", 50);
    public String_N Responsible_Locality = new String_N("", "Locality", 50);
    public String_N Responsible_PostalCode = new String_N("", "Postal code", 20);
    public String_N Responsible_Street = new String_N("", "Street", 50);
    public String_N Responsible_Tel = new String_N("", "Tel.", 50);
    public String_N Responsible_LicenceNr = new String_N("", "License Nr.", 50);
    public String_N Responsible_Email = new String_N("", "e-mail", 50);

    /// <summary>
    /// When true, SetOwnerDataIfEqualClient overwrites the owner fields with the client values.
    /// When false, it leaves them untouched.
    /// </summary>
    public Bool_N OwnerEqaulClient = new Bool_N("Owner = Client", false);

    /// <summary>
    /// Defaults to today and allows 100 years on either side of it. Both bounds are computed once,
    /// when the field is initialised.
    /// </summary>
    public DateTime_NV Date_Project = new DateTime_NV( DateTime.Today,  "Date",
                                  DateTime.Today.AddYears(-100),  DateTime.Today.AddYears(100));

    public Image_N Image_Project = new Image_N(null, "BMP");

    /// <summary>
    /// Defaults to true. In the keyed list it is stored under "WhiteBackgroundPictureBuilding".
    /// </summary>
    public BranoRia.Bool_N coWhiteBackground = new Bool_N(true);


    public d_ProjectData():base()
    { 
      // Field initialisers have already run at this point, so the node gets this fully built
      // object and the translated "Project" label.
      TN = new TallaNia.LinkedTreeNode(ToString(), this);

      TN.ImageIndex = 0; TN.SelectedImageIndex = 0;

      // Only six option values are copied here, so Responsible_Email starts empty.
      Responsible_Name.s = SC_ProgData.Options.Responsible_Name.s;
      Responsible_Locality.s = SC_ProgData.Options.Responsible_Locality.s;
      Responsible_PostalCode.s = SC_ProgData.Options.Responsible_PostalCode.s;
      Responsible_Street.s = SC_ProgData.Options.Responsible_Street.s;
      Responsible_Tel.s = SC_ProgData.Options.Responsible_Tel.s;
      Responsible_LicenceNr.s = SC_ProgData.Options.Responsible_LicenceNr.s;

      SC_ProgData.setHintNrs(this);

          }

     
    public override void doDefault(Num_doDefault dodef)
    {
      switch (dodef)
      {
        case Num_doDefault.SetForm: 
          // Selects the building variant in formOGL before the project form is opened.
          formOGL.ObjectSelectedExtern(VariantAct.Building, VariantAct.Building );
          setForm(new Form_ProjectData(), this);
          
          break;
                
        case Num_doDefault.refreshTN:
          
          // Reads the translated label again, so the node text follows the current language.
          TN.Text = ToString();
          break;
      }
    }
    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      switch(NumGetObjects)
      {
        case Num_GetObjects.standard:
        case Num_GetObjects.show:
          // Standard and show share one list that pairs each field with a key. Some keys differ
          // from the field names, for example OwnerEqaulClient is stored as "OwnerIsClient" and
          // YearOfConstruction as "Year_Construction".
          base.getObjects(Customer_Name, "Customer_Name", 
            Customer_Locality, "Customer_Locality",
            Customer_PostalCode, "Customer_PostalCode",
            Customer_Street, "Customer_Street", Customer_Tel, "Customer_Tel",
            Customer_Email, "Customer_Email",
            Building_Name, "Building_Name",
            YearOfConstruction, "Year_Construction",
            Building_Locality, "Building_Locality",
            Building_PostalCode, "Building_PostalCode", Building_Street, "Building_Street",
            Building_Country, "Building_Country",
            OwnerEqaulClient, "OwnerIsClient",
            Owner_Name, "Owner_Name",
            Owner_Locality, "Owner_Locality", Owner_PostalCode, "Owner_PostalCode", Owner_Street, "Owner_Street",
            Responsible_Name, "Responsible_Name", Responsible_Locality, "Responsible_Locality",
            Responsible_PostalCode, "Responsible_PostalCode", Responsible_Street, "Responsible_Street",
            Responsible_Tel, "Responsible_Tel", Responsible_LicenceNr, "Responsible_LicenseNr",
            Responsible_Email, "Responsible_Email",
            Date_Project, "Date_Project", coWhiteBackground, "WhiteBackgroundPictureBuilding", Image_Project, "ImageProject");
          break;
        case Num_GetObjects.file:
          // This list has no keys and leaves out YearOfConstruction and Image_Project.
          base.getObjects(Customer_Name, Customer_Locality, Customer_PostalCode, Customer_Street,
            Customer_Tel, Customer_Email,
            Building_Name, Building_Locality, Building_PostalCode,
            Building_Street, Building_Country,
            OwnerEqaulClient, Owner_Name,
            Owner_Locality, Owner_PostalCode, Owner_Street, Responsible_Name,
            Responsible_Locality, Responsible_PostalCode, Responsible_Street,
            Responsible_Tel, Responsible_LicenceNr, Responsible_Email, Date_Project, coWhiteBackground);
          break;
        case Num_GetObjects.report:
          // Translated heading strings are placed between the groups to split the report into
          // Client, Building, Owner and Responsible sections. The owner flag, year, picture and
          // background flag are not included.
          base.getObjects(SC_D.tr( "Client"), Customer_Name, Customer_Locality, Customer_PostalCode, Customer_Street,
            Customer_Tel, Customer_Email,
            SC_D.tr( "Building"), Building_Name, Building_Locality, Building_PostalCode,
            Building_Street, Building_Country, 
            SC_D.tr( "Owner"), Owner_Name,
            Owner_Locality, Owner_PostalCode, Owner_Street, SC_D.tr("Responsible"), Responsible_Name,
            Responsible_Locality, Responsible_PostalCode, Responsible_Street,
            Responsible_Tel, Responsible_LicenceNr,
            Responsible_Email,Date_Project);
          // An empty licence number is removed from the collected list, so the report shows no
          // blank licence row.
          if (Responsible_LicenceNr.s == "") objects_.Remove(Responsible_LicenceNr);
          break;
        default:
          // Contains every field without keys. The image, background flag, country, responsible
          // email and year come after the rest.
          base.getObjects(Customer_Name, Customer_Locality, Customer_PostalCode, Customer_Street,
            Customer_Tel, Customer_Email,
            Building_Name, Building_Locality, Building_PostalCode,
            Building_Street, 
            OwnerEqaulClient, Owner_Name,
            Owner_Locality, Owner_PostalCode, Owner_Street, Responsible_Name,
            Responsible_Locality, Responsible_PostalCode, Responsible_Street,
            Responsible_Tel, Responsible_LicenceNr,  Date_Project, 
            Image_Project, coWhiteBackground, Building_Country, Responsible_Email, YearOfConstruction);

          break;
      }

    }
    public override string ToString()
    {
      return SC_D.tr( "Project");
    }

    public void CreateOutput(RS_Output.C_OutputPredefined OutputPredefined)
    {
     // Builds the field table from the report list, with column widths 7 and 10.
     OutputPredefined.NewSmallTable("", this, BranoRia.Num_GetObjects.report, new double[] { 7, 10 });
      if (Image_Project.image != null)
      {        
        double dX, dY;
        double  dPaperWidth = 12.0;
        double  dPaperHeigth = 10.0;
        // Derives the printed size dX by dY from the 12 by 10 area and the image's pixel width and
        // height.
        SC_D.CalcImageDimensionRectangle(dPaperWidth, dPaperHeigth, Image_Project.image.Width, Image_Project.image.Height, out dX, out dY, out double dMaxImageZoom);

        var outImage = OutputPredefined.NewImage((17.0 - dX) / 2.0, 0, 0.5, dX, dY, Image_Project.image, Image_Project);
          outImage.dYTop = 0.3;
      }
 
    }
      public void SetOwnerDataIfEqualClient()
    {
      // Only the name, locality, postal code and street are copied. The client's phone and email
      // have no owner counterpart.
      if (OwnerEqaulClient.Val)
      {
        Owner_Name.s = Customer_Name.s;
        Owner_Locality.s = Customer_Locality.s;
        Owner_PostalCode.s = Customer_PostalCode.s;
        Owner_Street.s = Customer_Street.s;
      }
    }

  }
}
