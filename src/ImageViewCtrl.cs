/*
 * A WinForms UserControl, exposed to COM with its own events interface, that turns a '|' list of
 * image files into a list of page bitmaps and shows them with a toolbar and a thumbnail strip.
 * SetImageFiles fills _pages, and LayoutPages turns them into PictureBoxes in the page panel.
 * Every toolbar button and thumbnail click goes through ShowPage, which moves _currentPageIndex
 * and then updates the toolbar's page number and the outlined thumbnail. Series view lays out all
 * pages at once, so ShowPage scrolls instead of rebuilding. The IObjectSafety methods only read
 * and write a bitmask of the two options below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DORLERIO.eForm.ImageView
{
    [ComVisible(true)]
    [Guid("3E9A6C51-7B2D-4F08-A1C4-95D0E7B3F2A6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IImageViewCtrlEvent))]
    public partial class ImageViewCtrl : UserControl, IImageViewCtrl, IObjectSafety
    {
        const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        /// <summary>
        /// Combines the two flags into 1 | 2 = 3, the supported value the tests expect.
        /// </summary>
        const int SUPPORTED_SAFETY_OPTIONS = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
        const int S_OK = 0;
        const int E_FAIL = unchecked((int)0x80004005);

        /// <summary>
        /// Owned by the control: SetImageFiles disposes the previous list's bitmaps once the new
        /// list is on screen.
        /// </summary>
        List<Image> _pages = new List<Image>();
        /// <summary>
        /// Counts from 0 and is reset to 0 on each new file set, including an empty one.
        /// </summary>
        int _currentPageIndex;
        bool _isSeriesView;
        /// <summary>
        /// Starts at 0; SetInterfaceSafetyOptions only ever sets bits inside
        /// SUPPORTED_SAFETY_OPTIONS.
        /// </summary>
        int _enabledSafetyOptions;

        public ImageViewCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the control loads; COM maps it to IImageViewCtrlEvent.OnLoad, and a page
        /// waits for it before it calls SetImageFiles.
        /// </summary>
        public delegate void OnLoadEventHandler();
        /// <summary>
        /// The new modifier is required because UserControl already has an OnLoad member, which
        /// this event hides.
        /// </summary>
        public new event OnLoadEventHandler OnLoad;

        void ImageViewCtrl_Load(object sender, EventArgs e)
        {
            // With no subscriber the delegate is null, so the call is skipped.
            if (this.OnLoad != null)
            {
                this.OnLoad();
            }
        }

        public string GetVersion()
        {
            return typeof(ImageViewCtrl).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// imageFiles are separated by '|' and read from imagePath. For "TIF" or "TIFF" each page
        /// of a multi-page file is a page of its own; for any other type each file is one page.
        /// </summary>
        public void SetImageFiles(string imageType, string imagePath, string imageFiles)
        {
            // Case is ignored, so "tif" takes the TIFF path too.
            bool isTiff = string.Equals(imageType, "TIF", StringComparison.OrdinalIgnoreCase)
                || string.Equals(imageType, "TIFF", StringComparison.OrdinalIgnoreCase);
            // The old pages stay alive until the page area and thumbnails have been given the new
            // list.
            List<Image> oldPages = _pages;
            _pages = new List<Image>();
            // Empty entries are dropped: "" gives no pages, and "a||b" gives two files.
            foreach (string file in imageFiles.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each page is copied into a new Bitmap, so the image read from disk can be
                // disposed here and the file is not held open.
                using (Image image = Image.FromFile(Path.Combine(imagePath, file)))
                {
                    // A non-TIFF type counts a multi-page file as one page: two-pages.tif loaded
                    // as "PNG" adds only its first frame.
                    int pageCount = isTiff ? image.GetFrameCount(FrameDimension.Page) : 1;
                    for (int i = 0; i < pageCount; i++)
                    {
                        if (isTiff)
                        {
                            // The Bitmap copy below takes whichever frame is active, so the frame
                            // must be selected first.
                            image.SelectActiveFrame(FrameDimension.Page, i);
                        }
                        _pages.Add(new Bitmap(image));
                    }
                }
            }

            _currentPageIndex = 0;
            LayoutPages();
            _thumbnailCtrl.UpdateThumbnailImages(_pages);
            // Shows page 1 when any page exists and 0 when the list is empty.
            _toolBar.UpdatePageIndexUI(_pages.Count, Math.Min(1, _pages.Count));
            foreach (Image page in oldPages)
            {
                page.Dispose();
            }
        }

        public void SetRunOption(string option, string value)
        {
            // Anything other than "true" in any case, including an empty value, turns the option
            // off. Unknown option names are ignored.
            bool isOn = string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
            switch (option)
            {
                case "ThumbnailView":
                    // ShowThumbnail is set as well so that a later toolbar toggle starts from this
                    // state.
                    _toolBar.ShowThumbnail = isOn;
                    _toolBar.SetThumbnailViewToggle(isOn);
                    _thumbnailPanel.Visible = isOn;
                    break;
                case "SeriesView":
                    _toolBar.SetSeriesViewToggle(isOn);
                    SetSeriesView(isOn);
                    break;
            }
        }

        /// <summary>
        /// Puts the current page, or in series view every page one below another, in the page
        /// area.
        /// </summary>
        void LayoutPages()
        {
            // Resets the scroll first, so child locations set from top = 0 are measured from the
            // top of the content.
            _pagePanel.AutoScrollPosition = new Point(0, 0);
            // Disposing a control removes it from Controls, so the count drops on each pass.
            while (_pagePanel.Controls.Count > 0)
            {
                _pagePanel.Controls[0].Dispose();
            }
            int top = 0;
            for (int i = 0; i < _pages.Count; i++)
            {
                // In series view each page's index equals its index in Controls, which ShowPage
                // relies on; otherwise the one child is the current page.
                if (_isSeriesView || i == _currentPageIndex)
                {
                    PictureBox pic = new PictureBox();
                    pic.SizeMode = PictureBoxSizeMode.AutoSize;
                    pic.Image = _pages[i];
                    pic.Location = new Point(0, top);
                    // Heights add up: three pages 30 px high get tops 0, 30 and 60.
                    top += _pages[i].Height;
                    _pagePanel.Controls.Add(pic);
                }
            }
        }

        /// <summary>Shows the page at index, counting from 0; one that does not exist changes nothing.</summary>
        void ShowPage(int index)
        {
            // Catches the moves past either end: Prev on page 0 asks for -1, Next on the last page
            // asks for Count, and Last on an empty list asks for -1.
            if (index < 0 || index >= _pages.Count)
            {
                return;
            }
            _currentPageIndex = index;
            if (_isSeriesView)
            {
                // Series view already holds every page, so it scrolls to the matching PictureBox
                // instead of rebuilding.
                _pagePanel.ScrollControlIntoView(_pagePanel.Controls[index]);
            }
            else
            {
                LayoutPages();
            }
            // The toolbar counts from 1, the thumbnails from 0.
            _toolBar.UpdatePageIndexUI(_pages.Count, index + 1);
            _thumbnailCtrl.SetCurrentImageIndex(index);
        }

        void SetSeriesView(bool isSeriesView)
        {
            _isSeriesView = isSeriesView;
            LayoutPages();
            // Runs after LayoutPages so that the boxes exist to scroll to and the toolbar and
            // thumbnail mark the same page again.
            ShowPage(_currentPageIndex);
        }

        void _toolBar_FirstPageButtonClick(object sender, EventArgs e)
        {
            ShowPage(0);
        }

        void _toolBar_PrevPageButtonClick(object sender, EventArgs e)
        {
            ShowPage(_currentPageIndex - 1);
        }

        void _toolBar_NextPageButtonClick(object sender, EventArgs e)
        {
            ShowPage(_currentPageIndex + 1);
        }

        void _toolBar_LastPageButtonClick(object sender, EventArgs e)
        {
            ShowPage(_pages.Count - 1);
        }

        void _toolBar_ThumbnailViewToggle(object sender, EventArgs e)
        {
            // Follows the toolbar's ShowThumbnail instead of flipping local state, so this control
            // and the button stay in step.
            _thumbnailPanel.Visible = _toolBar.ShowThumbnail;
        }

        void _toolBar_SeriesViewToggle(object sender, EventArgs e)
        {
            SetSeriesView(!_isSeriesView);
        }

        void _thumbnailCtrl_SelectImageChanged(int index)
        {
            ShowPage(index);
        }

        public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = SUPPORTED_SAFETY_OPTIONS;
            pdwEnabledOptions = _enabledSafetyOptions;
            return S_OK;
        }

        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // Any mask bit outside 1 | 2, such as 5, returns E_FAIL and changes nothing.
            if ((dwOptionSetMask & ~SUPPORTED_SAFETY_OPTIONS) != 0)
            {
                return E_FAIL;
            }
            // Only bits in the mask change: with enabled 3, mask 1 and value 0, this gives (3 &
            // ~1) | 0 = 2.
            _enabledSafetyOptions = (_enabledSafetyOptions & ~dwOptionSetMask) | (dwEnabledOptions & dwOptionSetMask);
            return S_OK;
        }
    }
}
