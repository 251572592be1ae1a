namespace MisaRo.Controls
{
    partial class RemoveText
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuValue = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipControllerForPopupMenu
            // 
            this.toolTipControllerForPopupMenu.AutoPopDelay = 20000;
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.MaxItemId = 0;
            this.barManagerForPopupMenu.ToolTipController = this.toolTipControllerForPopupMenu;
            // 
            // popupMenuValue
            // 
            this.popupMenuValue.Manager = this.barManagerForPopupMenu;
            this.popupMenuValue.Name = "popupMenuValue";
            // 
            // RemoveText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RemoveText";
            this.Leave += new System.EventHandler(this.RemoveText_Leave);
            this.Resize += new System.EventHandler(this.RemoveText_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuValue;
    }
}
