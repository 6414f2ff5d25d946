/*
 * Wraps a tool strip of page-navigation buttons and two view toggles, and turns each click into a
 * public event whose sender is the toolbar. The host pushes state back through UpdatePageIndexUI,
 * which shows the page numbers and enables the navigation buttons, and through the two
 * Set...ViewToggle methods, which set check marks without raising events.
 */
using System;
using System.Windows.Forms;

namespace DORLERIO.eForm.ImageView
{
    internal partial class ImageViewerToolBar : UserControl
    {
        public ImageViewerToolBar()
        {
            // Set before InitializeComponent so it agrees with the thumbnail button, which the
            // designer code creates already checked.
            ShowThumbnail = true;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Hooks the parent's SizeChanged, so the control needs a parent by the time it loads;
            // Parent is read without a null check.
            this.Parent.SizeChanged += new EventHandler(Parent_SizeChanged);
            base.OnLoad(e);
        }

        void Parent_SizeChanged(object sender, EventArgs e)
        {
        }

        bool _isHidden = true;
        public bool IsHidden {
            get { return this._isHidden; }
            set
            {
                _isHidden = value;
            }
        }

        bool IsInDesignMode
        {
            get { return this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime; }
        }

        void _toolBtnFadeOut_Click(object sender, EventArgs e)
        {
            IsHidden = true;
        }

        void _toolBtnFadeIn_Click(object sender, EventArgs e)
        {
            IsHidden = false;
        }

        public event EventHandler PrintButtonClick;

        public event EventHandler FirstPageButtonClick;

        public event EventHandler PrevPageButtonClick;

        public event EventHandler NextPageButtonClick;

        public event EventHandler LastPageButtonClick;

        public event EventHandler CloseButtonClick;

        public event EventHandler ThumbnailViewToggle;
        public event EventHandler SeriesViewToggle;

        public delegate void CheckButtonEventHandler(object sender, bool isChecked);
        public delegate void ZoomValueEventHandler(object sender, string zoomValue);

        /// <summary>
        /// Each click handler below forwards the original EventArgs but replaces the sender with
        /// the toolbar, and does nothing when no handler is attached.
        /// </summary>
        void _toolStripBtnPrint_Click(object sender, EventArgs e)
        {
            if (PrintButtonClick != null)
            {
                PrintButtonClick(this, e);
            }
        }

        void _toolStripBtnFirstPage_Click(object sender, EventArgs e)
        {
            if (this.FirstPageButtonClick != null)
            {
                this.FirstPageButtonClick(this, e);
            }
        }

        void _toolStripBtnPrevPage_Click(object sender, EventArgs e)
        {
            if (this.PrevPageButtonClick != null)
            {
                this.PrevPageButtonClick(this, e);
            }
        }

        void _toolStripBtnNextPage_Click(object sender, EventArgs e)
        {
            if (this.NextPageButtonClick != null)
            {
                this.NextPageButtonClick(this, e);
            }
        }

        void _toolStripBtnLastPage_Click(object sender, EventArgs e)
        {
            if (this.LastPageButtonClick != null)
            {
                this.LastPageButtonClick(this, e);
            }
        }

        void _toolStripBtnClose_Click(object sender, EventArgs e)
        {
            if (CloseButtonClick != null)
            {
                CloseButtonClick(this, e);
            }
        }

        /// <summary>
        /// Expects 1-based page numbers. For 5 pages at page 3, all four buttons are enabled; at
        /// page 5, Next and Last are disabled; with 1 page at page 1, all four are disabled. The
        /// values are not range-checked.
        /// </summary>
        public void UpdatePageIndexUI(int totalPages, int currentIndex)
        {
            _toolStripLabelTotalPages.Text = totalPages.ToString();
            _toolStripTextBoxPageIndex.Text = currentIndex.ToString();

            // 최종페이지면
            if (currentIndex == totalPages)
            {
                _toolStripBtnNextPage.Enabled   = false;
                _toolStripBtnLastPage.Enabled = false;
            }
            // 중간 인덱서
            else
            {
                _toolStripBtnNextPage.Enabled = true;
                _toolStripBtnLastPage.Enabled = true;
            }
            
            // 처음 페이지면
            if (currentIndex == 1)
            {
                _toolStripBtnPrevPage.Enabled   = false;
                _toolStripBtnFirstPage.Enabled = false;
            }
            else
            {
                _toolStripBtnPrevPage.Enabled = true;
                _toolStripBtnFirstPage.Enabled = true;
            }
        }

        public bool ShowThumbnail { get; set; }

        void toolStripButtonThumbnail_Click(object sender, EventArgs e)
        {
            // The flag and the check mark are flipped separately. ShowThumbnail is already flipped
            // when the event fires, and the event itself carries no state.
            ShowThumbnail = !ShowThumbnail;
            toolStripButtonThumbnail.Checked = !toolStripButtonThumbnail.Checked;

            if (ThumbnailViewToggle != null)
            {
                ThumbnailViewToggle(this, new EventArgs());
            }

        }
        void toolStripButtonSeries_Click(object sender, EventArgs e)
        {
            // The series view keeps no flag of its own; its state lives only in this check mark.
            toolStripButtonSeries.Checked = !toolStripButtonSeries.Checked;

            if (SeriesViewToggle != null)
            {
                SeriesViewToggle(this, new EventArgs());
            }

        }
        /// <summary>
        /// Sets the check mark without raising SeriesViewToggle, so the host can mirror its own
        /// view state without re-entering its handler.
        /// </summary>
        public void SetSeriesViewToggle(bool buttonChecked)
        {
            toolStripButtonSeries.Checked = buttonChecked;
        }
        /// <summary>
        /// Changes only the check mark; ShowThumbnail is left as it is.
        /// </summary>
        internal void SetThumbnailViewToggle(bool buttonChecked)
        {
            toolStripButtonThumbnail.Checked = buttonChecked;
        }
    }
}
