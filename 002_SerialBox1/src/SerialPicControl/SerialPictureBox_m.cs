/*
 * Declares a PictureBox subclass that adds no behavior of its own.
 */
using System.Windows.Forms;

namespace SerialPicControl
{
    internal class SerialPictureBox_m : PictureBox
    {

        public SerialPictureBox_m()
            : base()
        {
        }


    }
}
