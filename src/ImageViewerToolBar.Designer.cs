namespace DORLERIO.eForm.ImageView
{
    partial class ImageViewerToolBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewerToolBar));
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripBtnFirstPage = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnPrevPage = new System.Windows.Forms.ToolStripButton();
            this._toolStripTextBoxPageIndex = new System.Windows.Forms.ToolStripTextBox();
            this._toolStripLabelTotalPages = new System.Windows.Forms.ToolStripLabel();
            this._toolStripBtnNextPage = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnLastPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonThumbnail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSeries = new System.Windows.Forms.ToolStripButton();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // _toolStripBtnFirstPage
            // 
            this._toolStripBtnFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnFirstPage.Image")));
            this._toolStripBtnFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnFirstPage.Name = "_toolStripBtnFirstPage";
            this._toolStripBtnFirstPage.Size = new System.Drawing.Size(23, 22);
            this._toolStripBtnFirstPage.Text = "처음 페이지";
            this._toolStripBtnFirstPage.Click += new System.EventHandler(this._toolStripBtnFirstPage_Click);
            // 
            // _toolStripBtnPrevPage
            // 
            this._toolStripBtnPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnPrevPage.Image")));
            this._toolStripBtnPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnPrevPage.Name = "_toolStripBtnPrevPage";
            this._toolStripBtnPrevPage.Size = new System.Drawing.Size(23, 22);
            this._toolStripBtnPrevPage.Text = "이전 페이지";
            this._toolStripBtnPrevPage.Click += new System.EventHandler(this._toolStripBtnPrevPage_Click);
            // 
            // _toolStripTextBoxPageIndex
            // 
            this._toolStripTextBoxPageIndex.Name = "_toolStripTextBoxPageIndex";
            this._toolStripTextBoxPageIndex.Size = new System.Drawing.Size(50, 25);
            // 
            // _toolStripLabelTotalPages
            // 
            this._toolStripLabelTotalPages.AutoSize = false;
            this._toolStripLabelTotalPages.BackColor = System.Drawing.SystemColors.ControlDark;
            this._toolStripLabelTotalPages.Name = "_toolStripLabelTotalPages";
            this._toolStripLabelTotalPages.Size = new System.Drawing.Size(50, 22);
            // 
            // _toolStripBtnNextPage
            // 
            this._toolStripBtnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnNextPage.Image")));
            this._toolStripBtnNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnNextPage.Name = "_toolStripBtnNextPage";
            this._toolStripBtnNextPage.Size = new System.Drawing.Size(23, 22);
            this._toolStripBtnNextPage.Text = "다음 페이지";
            this._toolStripBtnNextPage.ToolTipText = "다음 페이지로 이동 합니다.";
            this._toolStripBtnNextPage.Click += new System.EventHandler(this._toolStripBtnNextPage_Click);
            // 
            // _toolStripBtnLastPage
            // 
            this._toolStripBtnLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnLastPage.Image")));
            this._toolStripBtnLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnLastPage.Name = "_toolStripBtnLastPage";
            this._toolStripBtnLastPage.Size = new System.Drawing.Size(23, 22);
            this._toolStripBtnLastPage.Text = "마직막 페이지";
            this._toolStripBtnLastPage.ToolTipText = "마직막 페이지로 이동합니다.";
            this._toolStripBtnLastPage.Click += new System.EventHandler(this._toolStripBtnLastPage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonThumbnail
            // 
            this.toolStripButtonThumbnail.Checked = true;
            this.toolStripButtonThumbnail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonThumbnail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonThumbnail.Image")));
            this.toolStripButtonThumbnail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonThumbnail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonThumbnail.Name = "toolStripButtonThumbnail";
            this.toolStripButtonThumbnail.Size = new System.Drawing.Size(119, 22);
            this.toolStripButtonThumbnail.Text = "축소 이미지 보기";
            this.toolStripButtonThumbnail.ToolTipText = "전체 축소(썸네일) 이미지 보기";
            this.toolStripButtonThumbnail.Click += new System.EventHandler(this.toolStripButtonThumbnail_Click);
            // 
            // toolStripButtonSeries
            // 
            this.toolStripButtonSeries.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSeries.Image")));
            this.toolStripButtonSeries.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSeries.Name = "toolStripButtonSeries";
            this.toolStripButtonSeries.Size = new System.Drawing.Size(119, 22);
            this.toolStripButtonSeries.Text = "이미지 연속 보기";
            this.toolStripButtonSeries.ToolTipText = "이미지 연속 보기";
            this.toolStripButtonSeries.Click += new System.EventHandler(this.toolStripButtonSeries_Click);
            // 
            // _toolStrip
            // 
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this._toolStripBtnFirstPage,
            this._toolStripBtnPrevPage,
            this._toolStripTextBoxPageIndex,
            this._toolStripLabelTotalPages,
            this._toolStripBtnNextPage,
            this._toolStripBtnLastPage,
            this.toolStripSeparator2,
            this.toolStripButtonThumbnail,
            this.toolStripButtonSeries});
            this._toolStrip.Location = new System.Drawing.Point(0, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(744, 25);
            this._toolStrip.TabIndex = 2;
            this._toolStrip.Text = "toolStrip1";
            // 
            // ImageViewerToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toolStrip);
            this.Name = "ImageViewerToolBar";
            this.Size = new System.Drawing.Size(744, 21);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton _toolStripBtnFirstPage;
        private System.Windows.Forms.ToolStripButton _toolStripBtnPrevPage;
        private System.Windows.Forms.ToolStripTextBox _toolStripTextBoxPageIndex;
        private System.Windows.Forms.ToolStripLabel _toolStripLabelTotalPages;
        private System.Windows.Forms.ToolStripButton _toolStripBtnNextPage;
        private System.Windows.Forms.ToolStripButton _toolStripBtnLastPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonThumbnail;
        private System.Windows.Forms.ToolStripButton toolStripButtonSeries;
        private System.Windows.Forms.ToolStrip _toolStrip;
    }
}
