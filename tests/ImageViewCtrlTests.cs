/*
 * NUnit tests that drive ImageViewCtrl in a shown Form over a fresh temporary folder holding a
 * copied two-page TIFF and a generated PNG. They find child controls by name across the control
 * tree, click toolbar items, and compare the view with Shown(), which packs the shown width, page
 * number and thumbnail index into one string. TearDown disposes the form and deletes the folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace DORLERIO.eForm.ImageView.Tests
{
    [TestFixture]
    public class ImageViewCtrlTests
    {
        /// <summary>
        /// The same value ImageViewCtrl returns when it refuses a mask.
        /// </summary>
        const int E_FAIL = unchecked((int)0x80004005);

        ImageViewCtrl _viewer;
        Form _form;
        string _imagePath;

        [SetUp]
        public void SetUp()
        {
            // two-pages.tif holds a 40 and a 50 px wide page; the PNG is 60 px wide.
            _imagePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // A new folder for each test keeps tests from sharing files and lets TearDown delete
            // it recursively.
            Directory.CreateDirectory(_imagePath);
            // two-pages.tif must sit beside the test assembly.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ImageViewCtrlTests).Assembly.Location), "two-pages.tif"), Path.Combine(_imagePath, "two-pages.tif"));
            // 30 px high; the series view test relies on this height for the page tops.
            using (Bitmap png = new Bitmap(60, 30))
            {
                png.Save(Path.Combine(_imagePath, "third.png"), ImageFormat.Png);
            }
            _viewer = new ImageViewCtrl();
        }

        [TearDown]
        public void TearDown()
        {
            // Tests that never show the control leave _form null.
            if (_form != null)
            {
                _form.Dispose();
            }
            // The recursive delete works because SetImageFiles disposes each image it reads from
            // disk after copying it.
            Directory.Delete(_imagePath, true);
        }

        void ShowWithThreePages()
        {
            _form = FormHost.Show(_viewer);
            // Lower-case "tif" still splits the TIFF, giving pages 40, 50 and 60 px wide.
            _viewer.SetImageFiles("tif", _imagePath, "two-pages.tif|third.png");
        }

        T Find<T>(string name) where T : Control
        {
            // true searches all descendants, so controls inside the toolbar and thumbnail strip
            // are found; [0] throws when no control has that name.
            return (T)_viewer.Controls.Find(name, true)[0];
        }

        void Click(string buttonName)
        {
            Find<ToolStrip>("_toolStrip").Items[buttonName].PerformClick();
        }

        Panel PagePanel
        {
            get { return Find<Panel>("_pagePanel"); }
        }

        /// <summary>Width of the page shown, the toolbar's page number and the outlined thumbnail.</summary>
        string Shown()
        {
            ToolStrip toolStrip = Find<ToolStrip>("_toolStrip");
            // "40 1/3 0" means a 40 px page, page 1 of 3, and thumbnail 0, since the toolbar
            // counts from 1 and the thumbnails from 0.
            return string.Format("{0} {1}/{2} {3}", ((PictureBox)PagePanel.Controls[0]).Image.Width,
                toolStrip.Items["_toolStripTextBoxPageIndex"].Text, toolStrip.Items["_toolStripLabelTotalPages"].Text,
                Find<ThumbnailCtrl>("_thumbnailCtrl").currentImageIndex);
        }

        [Test]
        public void GetVersionIsTheAssemblyVersion()
        {
            Assert.AreEqual(typeof(ImageViewCtrl).Assembly.GetName().Version.ToString(), _viewer.GetVersion());
        }

        [Test]
        public void OnLoadIsRaisedWhenShown()
        {
            bool raised = false;
            _viewer.OnLoad += () => raised = true;
            _form = FormHost.Show(_viewer);
            Assert.IsTrue(raised);
        }

        [Test]
        public void SetImageFilesSplitsTiffPagesOnlyForTiffType()
        {
            ShowWithThreePages();
            Assert.AreEqual("40 1/3 0", Shown());
            Assert.AreEqual(3, Find<ThumbnailCtrl>("_thumbnailCtrl").Controls.Count);

            // Same files as "PNG": the TIFF gives one page, so two pages in all.
            _viewer.SetImageFiles("PNG", _imagePath, "two-pages.tif|third.png");
            Assert.AreEqual("40 1/2 0", Shown());
            Assert.AreEqual(2, Find<ThumbnailCtrl>("_thumbnailCtrl").Controls.Count);
        }

        [Test]
        public void PageButtonsAndThumbnailsMoveThePage()
        {
            ShowWithThreePages();
            Click("_toolStripBtnNextPage");
            Assert.AreEqual("50 2/3 1", Shown());
            Click("_toolStripBtnLastPage");
            Assert.AreEqual("60 3/3 2", Shown());
            Click("_toolStripBtnPrevPage");
            Assert.AreEqual("50 2/3 1", Shown());
            Click("_toolStripBtnFirstPage");
            Assert.AreEqual("40 1/3 0", Shown());
            // A PictureBox has no PerformClick, so the click goes through the reflection helper.
            ThumbnailCtrlTests.Click(Find<ThumbnailCtrl>("_thumbnailCtrl").Controls[2]);
            Assert.AreEqual("60 3/3 2", Shown());
        }

        [Test]
        public void ThumbnailButtonAndRunOptionShowAndHideTheStrip()
        {
            ShowWithThreePages();
            Panel strip = Find<Panel>("_thumbnailPanel");
            // The strip starts visible, so the first click hides it.
            Click("toolStripButtonThumbnail");
            Assert.IsFalse(strip.Visible);
            Click("toolStripButtonThumbnail");
            Assert.IsTrue(strip.Visible);
            // "FALSE" is off in any case; the next button click shows the strip again, so the
            // button takes its state from the run option.
            _viewer.SetRunOption("ThumbnailView", "FALSE");
            Assert.IsFalse(strip.Visible);
            Click("toolStripButtonThumbnail");
            Assert.IsTrue(strip.Visible);
        }

        [Test]
        public void SeriesViewShowsAllPages()
        {
            ShowWithThreePages();
            Click("toolStripButtonSeries");
            Assert.AreEqual(new int[] { 40, 50, 60 }, PagePanel.Controls.Cast<PictureBox>().Select(pic => pic.Image.Width).ToArray());
            // Tops of 0, 30 and 60 mean each page is 30 px high.
            Assert.AreEqual(new int[] { 0, 30, 60 }, PagePanel.Controls.Cast<PictureBox>().Select(pic => pic.Top).ToArray());
            Click("toolStripButtonSeries");
            Assert.AreEqual(1, PagePanel.Controls.Count);
            // "True" also checks the toolbar's series button.
            _viewer.SetRunOption("SeriesView", "True");
            Assert.AreEqual(3, PagePanel.Controls.Count);
            Assert.IsTrue(((ToolStripButton)Find<ToolStrip>("_toolStrip").Items["toolStripButtonSeries"]).Checked);

            // A page area lower than one page: Last scrolls the third page into view.
            _viewer.Height = 160;
            // Lets the resize lay out, so the page area is shorter than one page before the click.
            Application.DoEvents();
            Click("_toolStripBtnLastPage");
            // Top is measured in the scrolled panel, so 0 means the third page was scrolled to the
            // top.
            Assert.AreEqual(0, PagePanel.Controls[2].Top);
        }

        [Test]
        public void ObjectSafetySetsOnlySupportedOptions()
        {
            IObjectSafety safety = _viewer;
            Guid riid = typeof(IImageViewCtrl).GUID;
            int supported, enabled;
            Assert.AreEqual(0, safety.GetInterfaceSafetyOptions(ref riid, out supported, out enabled));
            Assert.AreEqual(3, supported);
            Assert.AreEqual(0, enabled);

            // Enables both bits (3); the next call clears bit 1 with mask 1 and value 0, leaving
            // 2.
            Assert.AreEqual(0, safety.SetInterfaceSafetyOptions(ref riid, 3, 3));
            Assert.AreEqual(0, safety.SetInterfaceSafetyOptions(ref riid, 1, 0));
            safety.GetInterfaceSafetyOptions(ref riid, out supported, out enabled);
            Assert.AreEqual(2, enabled);

            // Mask 5 has bit 4 outside the supported 3, so the call fails and 2 stays enabled.
            Assert.AreEqual(E_FAIL, safety.SetInterfaceSafetyOptions(ref riid, 5, 0));
            safety.GetInterfaceSafetyOptions(ref riid, out supported, out enabled);
            Assert.AreEqual(2, enabled);
        }

        [Test]
        public void EmptyImageFilesLeavesTheViewerEmpty()
        {
            ShowWithThreePages();
            // An empty list clears the view; the clicks that follow ask for pages that do not
            // exist and must neither throw nor add a page.
            _viewer.SetImageFiles("TIF", _imagePath, "");
            Assert.AreEqual(0, PagePanel.Controls.Count);
            Assert.AreEqual(0, Find<ThumbnailCtrl>("_thumbnailCtrl").Controls.Count);
            Click("_toolStripBtnFirstPage");
            Click("_toolStripBtnPrevPage");
            Click("_toolStripBtnNextPage");
            Click("_toolStripBtnLastPage");
            Assert.AreEqual(0, PagePanel.Controls.Count);
        }
    }
}
