/*
 * Shows one clickable 50×70 picture per image in a single row and frames the picture at
 * currentImageIndex in blue. A click only reports its index through SelectImageChanged; the frame
 * moves when SetCurrentImageIndex is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DORLERIO.eForm.ImageView
{
    internal partial class ThumbnailCtrl : UserControl
    {
        /// <summary>
        /// Maps row positions, from 0, to pictures; OnPaint looks up the framed picture here.
        /// </summary>
        Dictionary<int, PictureBox> pics = new Dictionary<int, PictureBox>();
        public int currentImageIndex;
        public ThumbnailCtrl()
        {
            InitializeComponent();
        }

        public void UpdateThumbnailImages(List<Image> images)
        {
            // Each rebuild puts the frame back on the first picture.
            currentImageIndex = 0;
            pics.Clear();

            List<Control> removeList = new List<Control>();
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is PictureBox)
                {
                    removeList.Add(ctrl);
                }
            }

            // Clears every child but disposes only the PictureBoxes gathered above, which were
            // collected first to avoid changing Controls while enumerating it.
            this.Controls.Clear();

            foreach (Control c in removeList)
            {
                c.Dispose();
            }

            // Each slot is 70 px (a 50 px picture plus a 20 px gap), plus 5 px: 3 images give
            // 215×80, and an empty list gives 5×80.
            this.Size = new Size(50 * images.Count + 20 * images.Count + 5, 80);
            int i = 0;
            foreach (Image img in images)
            {
                PictureBox pic = new PictureBox();
                pic.Size = new Size(50, 70);
                pic.Location = new Point(i * 70 + 3, 3);
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                this.Controls.Add(pic);
                pics.Add(i, pic);
                pic.Image = img;
                pic.Tag = i;
                pic.Click += new EventHandler(Pic_Click);
                i++;
            }
            this.Invalidate();
        }

        void Pic_Click(object sender, EventArgs e)
        {
            var pic = sender as PictureBox;
            if (pic == null)
            {
                return;
            }
            if (pic.Tag == null)
            {
                return;
            }

            var index = (int)pic.Tag;

            if (SelectImageChanged != null)
            {
                SelectImageChanged(index);
            }
        }

        public delegate void IndexChangeHandler(int index);
        public event IndexChangeHandler SelectImageChanged;
        internal void SetCurrentImageIndex(int currentImageIndex)
        {
            this.currentImageIndex = currentImageIndex;
            this.Invalidate();
        }

        bool IsInDesignMode
        {
            get { return this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsInDesignMode)
            {
                return;
            }
            if (pics.Count < 1)
            {
                return;
            }
            using (Pen p = new Pen(System.Drawing.Color.Blue, 2))
            {
                // currentImageIndex must be a key in pics, or the lookup throws. Inflate grows the
                // frame by 2 px per side, so a picture at (3, 3) gets a 54×74 frame at (1, 1).
                var rectangle = new System.Drawing.Rectangle(pics[currentImageIndex].Location, pics[currentImageIndex].Size);
                rectangle.Inflate(2, 2);
                e.Graphics.DrawRectangle(p, rectangle);
            }
        }
    }
}
