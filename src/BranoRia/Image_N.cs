/*
 * Keeps an image together with a type string and a byte-array copy of it, so that it can be
 * persisted, read from a database field or embedded in JSON. Either form can exist alone:
 * set_barrImg encodes the image into bytes, and readFrombarrImg decodes the bytes back into an
 * image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Newtonsoft.Json.Linq;


namespace BranoRia
{
	public class Image_N:C_BaseData_N
	{
		public string sType;
		public Image image=null;
		public byte[] barrImg=null;
        //====================================================
        public Image_N( object value, string sType ) 
		{
			image = (Image)value;
			Index_NamedData = SC_D.Check_evInsert_NamedData("","");
			this.sType = sType;
		}
		/// <summary>
		/// For EMF files, PhysicalDimension is in hundredths of a millimetre, so dividing by 1000
		/// gives centimetres (21000 becomes 21) and coCm is set; other types report pixels.
		/// </summary>
		public void getDimensions( out double Width, out double Height, out bool coCm )
		{
			coCm = false;
			if( image == null )
			{
				Width = 0; Height = 0;
			}
			else
			{
				Width  = image.Width;
				Height = image.Height;
				if( sType.ToUpper() == "EMF" )
				{
					Width  = image.PhysicalDimension.Width/1000;
					Height = image.PhysicalDimension.Height/1000;
					coCm = true;
				}
			}
		}
		//===========================================================
		public override void LoadSave( )
		{
			SC_LS.LoadSave_Image( ref image, ref sType, ref barrImg ); 
		}
		//=================================================
		public void readFrombarrImg()
		{
            MemoryStream memStream = new MemoryStream( barrImg );
			image = Image.FromStream( memStream );
        }
        public override void ReadFromDB( string FieldName )
        {
            barrImg = (byte[])JALLELIO.SC_ADO.getValue( FieldName );
            readFrombarrImg();
        }
        /// <summary>
        /// Encodes only when no bytes exist yet, so an existing barrImg is reused and is not
        /// refreshed after the image changes.
        /// </summary>
        public void set_barrImg( bool use_sType )
        {
            if (image != null && barrImg == null)
            {
                MemoryStream memStream = new MemoryStream();
                if (use_sType) image.Save(memStream, SC_D.Image_Format(sType));
                else image.Save(memStream, image.RawFormat);
                barrImg = memStream.ToArray();
                memStream.Dispose();
            }
        }
        public void ToJSON(JObject jo, string key)
        {
            set_barrImg(true);
            if (barrImg != null)
            {
                // Writes under the fixed keys "imgT" and "img", and only when at least two bytes
                // exist.
                if (barrImg.Length > 1)
                {
                    jo["imgT"] = sType;
                    jo["img"] = Convert.ToBase64String(barrImg); 
                }
            }
        }

    }
}
