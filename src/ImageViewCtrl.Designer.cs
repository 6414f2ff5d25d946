namespace DORLERIO.eForm.ImageView
{
    partial class ImageViewCtrl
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
            this._toolBar = new DORLERIO.eForm.ImageView.ImageViewerToolBar();
            this._pagePanel = new System.Windows.Forms.Panel();
            this._thumbnailPanel = new System.Windows.Forms.Panel();
            this._thumbnailCtrl = new DORLERIO.eForm.ImageView.ThumbnailCtrl();
            this._thumbnailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolBar
            // 
            this._toolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this._toolBar.Location = new System.Drawing.Point(0, 0);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(744, 25);
            this._toolBar.TabIndex = 0;
            this._toolBar.FirstPageButtonClick += new System.EventHandler(this._toolBar_FirstPageButtonClick);
            this._toolBar.PrevPageButtonClick += new System.EventHandler(this._toolBar_PrevPageButtonClick);
            this._toolBar.NextPageButtonClick += new System.EventHandler(this._toolBar_NextPageButtonClick);
            this._toolBar.LastPageButtonClick += new System.EventHandler(this._toolBar_LastPageButtonClick);
            this._toolBar.ThumbnailViewToggle += new System.EventHandler(this._toolBar_ThumbnailViewToggle);
            this._toolBar.SeriesViewToggle += new System.EventHandler(this._toolBar_SeriesViewToggle);
            // 
            // _pagePanel
            // 
            this._pagePanel.AutoScroll = true;
            this._pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pagePanel.Location = new System.Drawing.Point(0, 25);
            this._pagePanel.Name = "_pagePanel";
            this._pagePanel.Size = new System.Drawing.Size(744, 375);
            this._pagePanel.TabIndex = 1;
            // 
            // _thumbnailPanel
            // 
            this._thumbnailPanel.AutoScroll = true;
            this._thumbnailPanel.Controls.Add(this._thumbnailCtrl);
            this._thumbnailPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._thumbnailPanel.Location = new System.Drawing.Point(0, 400);
            this._thumbnailPanel.Name = "_thumbnailPanel";
            this._thumbnailPanel.Size = new System.Drawing.Size(744, 100);
            this._thumbnailPanel.TabIndex = 2;
            // 
            // _thumbnailCtrl
            // 
            this._thumbnailCtrl.Location = new System.Drawing.Point(0, 0);
            this._thumbnailCtrl.Name = "_thumbnailCtrl";
            this._thumbnailCtrl.TabIndex = 0;
            this._thumbnailCtrl.SelectImageChanged += new DORLERIO.eForm.ImageView.ThumbnailCtrl.IndexChangeHandler(this._thumbnailCtrl_SelectImageChanged);
            // 
            // ImageViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pagePanel);
            this.Controls.Add(this._thumbnailPanel);
            this.Controls.Add(this._toolBar);
            this.Name = "ImageViewCtrl";
            this.Size = new System.Drawing.Size(744, 500);
            this.Load += new System.EventHandler(this.ImageViewCtrl_Load);
            this._thumbnailPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DORLERIO.eForm.ImageView.ImageViewerToolBar _toolBar;
        private System.Windows.Forms.Panel _pagePanel;
        private System.Windows.Forms.Panel _thumbnailPanel;
        private DORLERIO.eForm.ImageView.ThumbnailCtrl _thumbnailCtrl;
    }
}
