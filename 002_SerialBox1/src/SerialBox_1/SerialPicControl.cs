/*
 * Loads a numbered series of image files into a list of bitmaps and shows one at a time in a
 * PictureBox. Load takes one path and reads the two characters before the extension as a start
 * number. It then loads every existing file with the same prefix and suffix, numbered from there
 * up to 99. A path with no digit before the extension loads just that file. The navigation methods
 * move a shared position in the list, swap the displayed Image and call SetSize, so the control's
 * bounds follow the image size times the stored scale. SerialPictureBox1 adds nothing to
 * PictureBox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SerialBox_1
{
    public class SerialPictureBox1 : PictureBox
    {

        public SerialPictureBox1() : base()
        {
        }


    }

    /// <summary>
    /// Class for using image files series as one object.
    /// </summary>
    public class SerialPictureBox : PictureBox
    {
        /// <summary>
        /// Zoom factor used by SetSize, which only accepts values from 0.1 to 10.
        /// </summary>
        private double scale=1;

        private List<Bitmap> picList = new List<Bitmap>();

        /// <summary>
        /// Index of the displayed bitmap; Load uses it as a counter and then resets it to 0.
        /// </summary>
        private int picListPos = 0;


        public SerialPictureBox()
            : base()
        {
           // Gives Image a non-null value before Load, since SetSize reads its width and height.
           this.Image = new Bitmap(10, 10);
        }

        /// <summary>
        /// Load function
        /// </summary>
        /// <param name="file">Name of file with pictures series</param>

        public void Load(string file)
        {
            // Clears the previous series, so repeated Load calls replace the collection rather
            // than extend it.
            // Its bitmaps are disposed to release their files; a placeholder stands in meanwhile.
            picListPos = 0;
            this.Image = new Bitmap(10, 10);
            foreach (Bitmap old in this.picList) old.Dispose();
            this.picList.Clear();
            this.SizeMode = PictureBoxSizeMode.Zoom;

            int pos = file.LastIndexOf('.');
            // With fewer than two characters before the dot there is no room for a number, so the
            // placeholder stays.
            if (pos < 2) return;
            string NumbString = file.Substring(pos - 2, 2);

            int pos0 = 0;
            // A one-digit number sets pos0 to 1, e.g. "img5.png" reads "g5" and starts at 5.
            if (!Char.IsNumber(NumbString[0])) pos0 = 1;

            // No digit directly before the extension means a single picture.
            if (!Char.IsNumber(NumbString[1]))
            {
                Bitmap b1 = new Bitmap(file);
                this.Image = b1;
                this.picList.Add(b1);
                this.picListPos++;
            }
            else
            {
                int maxSerialNumber = 100;

                string addSymbols = "";
                if (pos0 == 0)
                {
                    // A two-digit field pads numbers below 10, so "a03.png" yields a03 to a09,
                    // then a10 once i passes 9.
                    addSymbols = "0";
                }

                string beg0 = file.Substring(0, pos - 2 + pos0);
                string end0 = file.Substring(pos, file.Length - pos);
                NumbString = NumbString.Substring(pos0);
                int startNumber = int.Parse(NumbString);

                for (int i = startNumber; i < maxSerialNumber; i++)
                {
                    if (i > 9) addSymbols = "";
                    string name = beg0 + addSymbols + Convert.ToString(i) + end0;
                    // Missing numbers are skipped, so gaps do not end the series.
                    if (!File.Exists(name)) continue;
                    Bitmap b = new Bitmap(name);
                    this.picList.Add(b);
                    this.picListPos++;
                }
            }

            // Thrown, e.g., when no file of a numbered path exists.
            if (this.picList.Count == 0) throw new FileNotFoundException("No file of the series exists.", file);
            this.picListPos = 0;
            this.Image = picList[picListPos];
            this.SetSize(this.scale);

        }


        /// <summary>
        /// Go to picture by it's position in collection
        /// </summary>
        /// <param name="newPos">picture position number</param>
        public void ToActivPos(int newPos)
        {
            // Out-of-range positions are ignored and the current picture stays.
            if (newPos < 0) return;
            if (newPos > this.picList.Count - 1) return;

            picListPos = newPos; this.Image = picList[picListPos];
            this.SetSize(this.scale);
        }

        /// <summary>
        /// Go to previous picture
        /// </summary>
        public void Prev()
        {
            if (this.picListPos < 1) return;
            this.picListPos--;
            this.Image = this.picList[picListPos];
            this.SetSize(this.scale);
        }

        /// <summary>
        /// Next picture
        /// </summary>

        public void Next()
        {
            // Stops at the last index; with an empty list, 0 > -2 returns at once.
            if (this.picListPos > this.picList.Count - 2) return;
            this.picListPos++;
            this.Image = this.picList[picListPos];
            this.SetSize(this.scale);
        }

        /// <summary>
        /// First picture
        /// </summary>
        public void First()
        {
            if (this.picList.Count == 0) return;
            this.picListPos = 0;
            this.Image = this.picList[picListPos];
            this.SetSize(this.scale);
        }

        /// <summary>
        /// Last picture
        /// </summary>
        public void Last()
        {
            if (this.picList.Count == 0) return;
            this.picListPos = this.picList.Count - 1;
            this.Image = this.picList[picListPos];
            this.SetSize(this.scale);
        }

        public void SetSize(double scale_)
        {
            // An out-of-range scale keeps the old one, but the bounds are still recomputed; e.g.
            // SetSize(20) at scale 2 sizes a 100x50 image to 200x100.
            if (scale_ >= 0.1 && scale_ <= 10) this.scale = scale_;
            this.SetBounds(this.Bounds.X, this.Bounds.Y, Convert.ToInt32(this.Image.Width * this.scale), Convert.ToInt32(this.Image.Height * this.scale));
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }


    }
}
