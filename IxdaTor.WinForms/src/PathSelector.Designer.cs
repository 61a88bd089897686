using System.Drawing;
using System.Windows.Forms;

namespace IxdaTor.WinForms
{
    partial class PathSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            labelControlText = new DevExpress.XtraEditors.LabelControl();
            buttonExBrowse = new ButtonEx();
            textEditPath = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemPath = new DevExpress.XtraLayout.LayoutControlItem();
            lciBrowse = new DevExpress.XtraLayout.LayoutControlItem();
            lciText = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditPath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPath).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciBrowse).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciText).BeginInit();
            SuspendLayout();
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(labelControlText);
            layoutControlMain.Controls.Add(buttonExBrowse);
            layoutControlMain.Controls.Add(textEditPath);
            layoutControlMain.Dock = DockStyle.Fill;
            layoutControlMain.Location = new Point(0, 0);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.Root = layoutControlGroupMain;
            layoutControlMain.Size = new Size(371, 43);
            layoutControlMain.TabIndex = 1;
            layoutControlMain.Text = "LayoutControl1";
            // 
            // labelControlText
            // 
            labelControlText.Location = new Point(2, 2);
            labelControlText.Name = "labelControlText";
            labelControlText.Size = new Size(367, 13);
            labelControlText.StyleController = layoutControlMain;
            labelControlText.TabIndex = 6;
            // 
            // buttonExBrowse
            // 
            buttonExBrowse.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            buttonExBrowse.ImageToTextIndent = 10;
            buttonExBrowse.Location = new Point(273, 19);
            buttonExBrowse.Margin = new Padding(0);
            buttonExBrowse.MaximumSize = new Size(0, 22);
            buttonExBrowse.Name = "buttonExBrowse";
            buttonExBrowse.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExBrowse.Size = new Size(98, 22);
            buttonExBrowse.StyleController = layoutControlMain;
            buttonExBrowse.TabIndex = 5;
            buttonExBrowse.Text = "#Browse";
            buttonExBrowse.Click += ButtonExBrowse_Click;
            // 
            // textEditPath
            // 
            textEditPath.Location = new Point(0, 20);
            textEditPath.Margin = new Padding(0);
            textEditPath.Name = "textEditPath";
            textEditPath.Size = new Size(271, 20);
            textEditPath.StyleController = layoutControlMain;
            textEditPath.TabIndex = 4;
            textEditPath.TextChanged += TextEditPath_TextChanged;
            // 
            // layoutControlGroupMain
            // 
            layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupMain.GroupBordersVisible = false;
            layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemPath, lciBrowse, lciText });
            layoutControlGroupMain.Location = new Point(0, 0);
            layoutControlGroupMain.Name = "layoutControlGroupMain";
            layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupMain.Size = new Size(371, 43);
            layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlItemPath
            // 
            layoutControlItemPath.Control = textEditPath;
            layoutControlItemPath.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItemPath.FillControlToClientArea = false;
            layoutControlItemPath.Location = new Point(0, 17);
            layoutControlItemPath.MinSize = new Size(50, 20);
            layoutControlItemPath.Name = "layoutControlItemPath";
            layoutControlItemPath.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemPath.Size = new Size(271, 26);
            layoutControlItemPath.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemPath.TextLocation = DevExpress.Utils.Locations.Right;
            layoutControlItemPath.TextSize = new Size(0, 0);
            layoutControlItemPath.TextVisible = false;
            // 
            // lciBrowse
            // 
            lciBrowse.Control = buttonExBrowse;
            lciBrowse.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lciBrowse.FillControlToClientArea = false;
            lciBrowse.Location = new Point(271, 17);
            lciBrowse.MaxSize = new Size(100, 0);
            lciBrowse.MinSize = new Size(100, 26);
            lciBrowse.Name = "lciBrowse";
            lciBrowse.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lciBrowse.Size = new Size(100, 26);
            lciBrowse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciBrowse.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            lciBrowse.TextSize = new Size(0, 0);
            lciBrowse.TextVisible = false;
            // 
            // lciText
            // 
            lciText.Control = labelControlText;
            lciText.Location = new Point(0, 0);
            lciText.Name = "lciText";
            lciText.Size = new Size(371, 17);
            lciText.TextSize = new Size(0, 0);
            lciText.TextVisible = false;
            lciText.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // PathSelector
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(layoutControlMain);
            this.Name = "PathSelector";
            this.Size = new Size(371, 43);
            this.Load += Me_Load;
            this.EnabledChanged += Me_EnabledChanged;
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditPath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPath).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciBrowse).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciText).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        internal DevExpress.XtraLayout.LayoutControl layoutControlMain;
        internal DevExpress.XtraEditors.LabelControl labelControlText;
        internal ButtonEx buttonExBrowse;
        internal DevExpress.XtraEditors.TextEdit textEditPath;
        internal DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemPath;
        internal DevExpress.XtraLayout.LayoutControlItem lciBrowse;
        internal DevExpress.XtraLayout.LayoutControlItem lciText;
    }
}
