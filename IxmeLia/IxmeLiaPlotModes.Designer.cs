namespace IxmeLia
{
    partial class IxmeLiaPlotModes
    {
        private System.Windows.Forms.Label lbFrequency;
        private System.Windows.Forms.TextBox tbFrequency;
        private System.Windows.Forms.Label lbStiffness;
        private System.Windows.Forms.TextBox tbStiffness;
        private System.Windows.Forms.Label lbDamping;
        private System.Windows.Forms.TextBox tbDamping;
        private System.Windows.Forms.Label lbMass;
        private System.Windows.Forms.TextBox tbMass;
        private System.Windows.Forms.CheckBox ckAuto;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnCancel;

        private void InitializeComponent()
        {
            this.lbFrequency = new System.Windows.Forms.Label();
            this.tbFrequency = new System.Windows.Forms.TextBox();
            this.lbStiffness = new System.Windows.Forms.Label();
            this.tbStiffness = new System.Windows.Forms.TextBox();
            this.lbDamping = new System.Windows.Forms.Label();
            this.tbDamping = new System.Windows.Forms.TextBox();
            this.lbMass = new System.Windows.Forms.Label();
            this.tbMass = new System.Windows.Forms.TextBox();
            this.ckAuto = new System.Windows.Forms.CheckBox();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbFrequency
            //
            this.lbFrequency.Location = new System.Drawing.Point(12, 18);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Size = new System.Drawing.Size(110, 20);
            this.lbFrequency.Text = "Frequency (Hz)";
            //
            // tbFrequency
            //
            this.tbFrequency.Location = new System.Drawing.Point(130, 15);
            this.tbFrequency.Name = "tbFrequency";
            this.tbFrequency.Size = new System.Drawing.Size(120, 20);
            this.tbFrequency.TabIndex = 0;
            //
            // lbStiffness
            //
            this.lbStiffness.Location = new System.Drawing.Point(12, 48);
            this.lbStiffness.Name = "lbStiffness";
            this.lbStiffness.Size = new System.Drawing.Size(110, 20);
            this.lbStiffness.Text = "Stiffness (N/m)";
            //
            // tbStiffness
            //
            this.tbStiffness.Location = new System.Drawing.Point(130, 45);
            this.tbStiffness.Name = "tbStiffness";
            this.tbStiffness.Size = new System.Drawing.Size(120, 20);
            this.tbStiffness.TabIndex = 1;
            //
            // lbDamping
            //
            this.lbDamping.Location = new System.Drawing.Point(12, 78);
            this.lbDamping.Name = "lbDamping";
            this.lbDamping.Size = new System.Drawing.Size(110, 20);
            this.lbDamping.Text = "Damping (%)";
            //
            // tbDamping
            //
            this.tbDamping.Location = new System.Drawing.Point(130, 75);
            this.tbDamping.Name = "tbDamping";
            this.tbDamping.Size = new System.Drawing.Size(120, 20);
            this.tbDamping.TabIndex = 2;
            //
            // lbMass
            //
            this.lbMass.Location = new System.Drawing.Point(12, 108);
            this.lbMass.Name = "lbMass";
            this.lbMass.Size = new System.Drawing.Size(110, 20);
            this.lbMass.Text = "Mass";
            //
            // tbMass
            //
            this.tbMass.Location = new System.Drawing.Point(130, 105);
            this.tbMass.Name = "tbMass";
            this.tbMass.Size = new System.Drawing.Size(120, 20);
            this.tbMass.TabIndex = 3;
            //
            // ckAuto
            //
            this.ckAuto.Location = new System.Drawing.Point(12, 135);
            this.ckAuto.Name = "ckAuto";
            this.ckAuto.Size = new System.Drawing.Size(238, 20);
            this.ckAuto.TabIndex = 4;
            this.ckAuto.Text = "Estimate from the plot";
            //
            // bnOK
            //
            this.bnOK.Location = new System.Drawing.Point(12, 165);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(110, 23);
            this.bnOK.TabIndex = 5;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            //
            // bnCancel
            //
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(140, 165);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(110, 23);
            this.bnCancel.TabIndex = 6;
            this.bnCancel.Text = "Cancel";
            //
            // IxmeLiaPlotModes
            //
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(264, 200);
            this.Controls.Add(this.lbFrequency);
            this.Controls.Add(this.tbFrequency);
            this.Controls.Add(this.lbStiffness);
            this.Controls.Add(this.tbStiffness);
            this.Controls.Add(this.lbDamping);
            this.Controls.Add(this.tbDamping);
            this.Controls.Add(this.lbMass);
            this.Controls.Add(this.tbMass);
            this.Controls.Add(this.ckAuto);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IxmeLiaPlotModes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mode";
            this.Load += new System.EventHandler(this.IxmeLiaPlotModes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
