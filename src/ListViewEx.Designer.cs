namespace ObbeTix
{
    public partial class ListViewEx
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            //subclassHandler 
            this.subclassHandler.Control = this;

            // 
            // ListViewEx 
            // 
            this.DoubleBuffered = true;
            this.Size = new System.Drawing.Size(312, 240);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListViewEx_MouseMove);
            this.MouseLeave += new System.EventHandler(this.ListViewEx_MouseLeave);
            this.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ListViewEx_ItemDrag);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewEx_KeyDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListViewEx_MouseUp);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ListViewEx_Scroll);
            this.DoubleClick += new System.EventHandler(this.ListViewEx_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewEx_MouseDown);
            this.Click += new System.EventHandler(this.ListViewEx_Click);

            this.headerToolTip.SetToolTip(this, "Click to sort this column");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
