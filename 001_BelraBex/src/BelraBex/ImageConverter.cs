/*
 * Subclasses AxHost to expose its protected Image-to-IPictureDisp conversion as a public static
 * method returning the OLE picture.
 */
using stdole;
using System.Drawing;
using System.Windows.Forms;

namespace BelraBex
{
    class ImageConverter : AxHost
    {
        public ImageConverter() : base(null)
        {

        }
       public static IPictureDisp GetIPictureDispFromPicture(System.Drawing.Image image)
       {
           return (IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
       }
    }
}
