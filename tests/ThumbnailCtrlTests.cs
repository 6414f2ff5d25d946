/*
 * Tests ThumbnailCtrl in a shown Form: the strip gets one PictureBox per image, clicks report the
 * image's index, and an empty list still paints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace DORLERIO.eForm.ImageView.Tests
{
    [TestFixture]
    public class ThumbnailCtrlTests
    {
        ThumbnailCtrl _thumbnails;
        Form _form;

        [SetUp]
        public void SetUp()
        {
            _thumbnails = new ThumbnailCtrl();
            _form = FormHost.Show(_thumbnails);
        }

        [TearDown]
        public void TearDown()
        {
            _form.Dispose();
        }

        static List<Image> Images(int count)
        {
            // Small 10×10 bitmaps are enough to build the strip.
            return Enumerable.Range(0, count).Select(i => (Image)new Bitmap(10, 10)).ToList();
        }

        /// <summary>A user's click, which PictureBox has no PerformClick for.</summary>
        public static void Click(Control control)
        {
            // Reflection calls the protected Control.OnClick, which raises Click as a user's click
            // would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Test]
        public void UpdateThumbnailImagesGivesOnePictureBoxAnImage()
        {
            _thumbnails.UpdateThumbnailImages(Images(3));
            Assert.AreEqual(3, _thumbnails.Controls.OfType<PictureBox>().Count());
            // The size the strip takes for three thumbnails.
            Assert.AreEqual(new Size(215, 80), _thumbnails.Size);
        }

        [Test]
        public void ClickOnAThumbnailReportsItsIndex()
        {
            _thumbnails.UpdateThumbnailImages(Images(3));
            int reported = -1;
            // The reported index counts from 0, so the second box gives 1.
            _thumbnails.SelectImageChanged += index => reported = index;
            Click(_thumbnails.Controls[1]);
            Assert.AreEqual(1, reported);
        }

        [Test]
        public void EmptyListPaintsWithoutError()
        {
            _thumbnails.UpdateThumbnailImages(new List<Image>());
            using (Bitmap bitmap = new Bitmap(_thumbnails.Width, _thumbnails.Height))
            {
                // DrawToBitmap runs the paint code; the test passes if it throws nothing.
                _thumbnails.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
            }
        }
    }
}
