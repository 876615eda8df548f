/*
 * An empty DevExpress user control, 277 by 263 pixels, with no child controls or logic beyond its
 * designer layout and disposal of its component container.
 */
namespace DataManagement.UserControls
{
    public class ucTablePresentation : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer? components;

        #region ctor
        public ucTablePresentation()
        {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucTablePresentation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ucTablePresentation";
            this.Size = new Size(277, 263);
            this.ResumeLayout(false);
        }
    } // class
} // namespase
