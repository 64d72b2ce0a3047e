namespace IxmeLia
{
    partial class IxmeLiaPlotStyle
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbLineType;
        private System.Windows.Forms.NumericUpDown udThickness;
        private System.Windows.Forms.Button bnLineColor;
        private System.Windows.Forms.Button bnFillColor;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLineType = new System.Windows.Forms.ComboBox();
            this.udThickness = new System.Windows.Forms.NumericUpDown();
            this.bnLineColor = new System.Windows.Forms.Button();
            this.bnFillColor = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.udThickness)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Line Type";
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "Thickness";
            //
            // cbLineType
            //
            this.cbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineType.Items.AddRange(new object[] {
            "Solid",
            "Dashed"});
            this.cbLineType.Location = new System.Drawing.Point(100, 12);
            this.cbLineType.Name = "cbLineType";
            this.cbLineType.Size = new System.Drawing.Size(120, 21);
            this.cbLineType.TabIndex = 0;
            //
            // udThickness
            //
            this.udThickness.Location = new System.Drawing.Point(100, 43);
            this.udThickness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udThickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udThickness.Name = "udThickness";
            this.udThickness.Size = new System.Drawing.Size(120, 20);
            this.udThickness.TabIndex = 1;
            this.udThickness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // bnLineColor
            //
            this.bnLineColor.Location = new System.Drawing.Point(12, 75);
            this.bnLineColor.Name = "bnLineColor";
            this.bnLineColor.Size = new System.Drawing.Size(100, 23);
            this.bnLineColor.TabIndex = 2;
            this.bnLineColor.Text = "Line Color";
            this.bnLineColor.Click += new System.EventHandler(this.bnColor_Click);
            //
            // bnFillColor
            //
            this.bnFillColor.Location = new System.Drawing.Point(120, 75);
            this.bnFillColor.Name = "bnFillColor";
            this.bnFillColor.Size = new System.Drawing.Size(100, 23);
            this.bnFillColor.TabIndex = 3;
            this.bnFillColor.Text = "Fill Color";
            this.bnFillColor.Click += new System.EventHandler(this.bnColor_Click);
            //
            // bnOK
            //
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(12, 110);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(100, 23);
            this.bnOK.TabIndex = 4;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            //
            // bnCancel
            //
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(120, 110);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(100, 23);
            this.bnCancel.TabIndex = 5;
            this.bnCancel.Text = "Cancel";
            //
            // IxmeLiaPlotStyle
            //
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(234, 146);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbLineType);
            this.Controls.Add(this.udThickness);
            this.Controls.Add(this.bnLineColor);
            this.Controls.Add(this.bnFillColor);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IxmeLiaPlotStyle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Series Style";
            this.Load += new System.EventHandler(this.IxmeLiaPlotStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udThickness)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
