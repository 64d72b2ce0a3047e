/*
 * Keeps the list of modes and the cutting parameters behind the stability display, and shows both
 * in the control's widgets. Modes can be added around the centre of the active pane's visible x
 * range, edited in a dialog, deleted, sorted by clicking a column header, or copied to the
 * clipboard. Auto-calculated modes have their frequency, damping and stiffness estimated from
 * series in panes 0 and 1. After an add, delete or edit, ModalUpdate is raised, WriteToModal(true)
 * refreshes the list and every pane's GraphBox is invalidated. The rest formats lobe values for
 * display, maps series slots, draws tabs and forwards menu and event actions to the active pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text;
using System.Xml.Serialization;



namespace IxmeLia
{
    public partial class IxmeLiaPlot : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// A right click copies every mode as one line of three fixed-width columns. Frequency has
        /// no decimals, stiffness is in scientific notation with 5 decimals, and damping is shown
        /// as a percent. For example, a damping of 0.025 appears as "  2.50".
        /// </summary>
        private void lbModes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int i;
            System.Text.StringBuilder Text =  new StringBuilder();

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Both a null array and an empty one show the same message and leave the clipboard
                // untouched.
                if (Modes == null)
                {
                    MessageBox.Show("There is no Modal Data", "Modal Data Export");
                    return;
                }
                if (Modes.Length == 0)
                {
                    MessageBox.Show("There is no Modal Data", "Modal Data Export");
                    return;
                }
                Clipboard.Clear();

                Text.Length = 0;
                Text.Append("");
                for (i = 0; i < Modes.Length; i++)
                {
                    if (MetricUnits == 1)
                    {
                        Text.AppendLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}", Modes[i].Frequency, Modes[i].Stiffness, Modes[i].Damping * 100));
                    }
                    else
                    {
                        // Outside metric units, only stiffness is rescaled, by the product of the
                        // two factors; frequency and damping are written the same in both unit
                        // systems.
                        Text.AppendLine(String.Format("{0,9:F0}      {1,14:E5}       {2,6:F2}", Modes[i].Frequency, Modes[i].Stiffness * 0.0254 * 0.224809, Modes[i].Damping * 100));
                    }
                }
                Clipboard.SetText(Text.ToString());
                MessageBox.Show("Modal Data Copied to the Clipboard", "Modal Data Export");
            }
        }


        /// <summary>
        /// Appends one mode, auto-calculated, whose band is centred on the active pane's visible x
        /// range.
        /// </summary>
        private void bnModalAdd_Click(object sender, System.EventArgs e)
        {
            int i;
            double Width;

            // The new band is taken from the active pane's axis range, so nothing happens unless
            // that pane index is valid.
            if (ValidGraph(ActivePane) == false) return;

            if (Modes == null)
            {
                Modes = new ModeShape[1];
            }
            else
            {
                // The array grows by one, and the existing modes are copied across in order.
                ModeShape[] Temp = new ModeShape[Modes.Length + 1];
                for (i = 0; i < Modes.Length; i++) Temp[i] = Modes[i];
                Modes = Temp;
            }
            // The band spans 10% of the visible width around its midpoint. For example, XMin 0 and
            // XMax 1000 give a centre of 500 and a band from 450 to 550.
            Width = G[ActivePane].AxisRange.XMax - G[ActivePane].AxisRange.XMin;
            Modes[Modes.Length - 1].AutoCalculate = 1;
            Modes[Modes.Length - 1].UpperBound = (G[ActivePane].AxisRange.XMin + G[ActivePane].AxisRange.XMax) * 0.5 + Width * 0.05;
            Modes[Modes.Length - 1].LowerBound = (G[ActivePane].AxisRange.XMin + G[ActivePane].AxisRange.XMax) * 0.5 - Width * 0.05;
            // The estimate runs before ModalUpdate is raised and the list is rewritten, so
            // listeners and the list already see the computed values.
            ModalEstimate(Modes.Length - 1);
            if (ModalUpdate != null) ModalUpdate(this, null);
            this.WriteToModal(true);
            lbModes.SelectedIndex = Modes.Length - 1;

            for (i = 0; i < G.Length; i++) G[i].GraphBox.Invalidate();
        }

        /// <summary>
        /// One handler serves both the delete-all button and the single-delete button; the sender
        /// tells them apart.
        /// </summary>
        private void bnModalDelete_Click(object sender, System.EventArgs e)
        {
            int i;
            int ModeDelete;

            if (Modes == null) return;
            if (sender == bnModalDeleteAll)
            {
                Modes = null;
                if (ModalUpdate != null) ModalUpdate(this, null);
                this.WriteToModal(true);
                lbModes.SelectedIndex = -1;
                for (i = 0; i < G.Length; i++) G[i].GraphBox.Invalidate();
                return;
            }
            if (lbModes.SelectedIndex >= 0 && lbModes.SelectedIndex < Modes.Length)
            {
                ModeDelete = lbModes.SelectedIndex;
                // The old array is copied first so that the shorter array can be rebuilt from it
                // with the selected entry left out. For example, deleting index 1 of 4 keeps
                // Temp[0], Temp[2] and Temp[3].
                ModeShape[] Temp = new ModeShape[Modes.Length];
                for (i = 0; i < Modes.Length; i++) Temp[i] = Modes[i];
                if (Modes.Length == 1)
                {
                    Modes = null;
                    // Removing the only mode leaves Modes null rather than an empty array, and
                    // clears the list selection.
                    ModeDelete = -1;
                }
                else
                {
                    Modes = new ModeShape[Modes.Length - 1];
                    for (i = 0; i < lbModes.SelectedIndex; i++) Modes[i] = Temp[i];
                    for (i = lbModes.SelectedIndex; i < Modes.Length; i++) Modes[i] = Temp[i + 1];
                    // After the last entry is deleted, the selection moves back to the new last
                    // entry. For example, deleting index 3 of 4 selects index 2.
                    if (ModeDelete > Modes.Length - 1) ModeDelete = Modes.Length - 1;
                }
                if (ModalUpdate != null) ModalUpdate(this, null);
                this.WriteToModal(true);
                lbModes.SelectedIndex = ModeDelete;
                for (i = 0; i < G.Length; i++) G[i].GraphBox.Invalidate();
            }
        }

        /// <summary>
        /// Opens the mode dialog on a copy of the selected mode. The result is written back only on
        /// OK, and it is then re-estimated if its AutoCalculate is still 1.
        /// </summary>
        private void bnModalEdit_Click(object sender, System.EventArgs e)
        {
            IxmeLiaPlotModes TempDialog;
            int i;
            int ModeEdit;


            if (Modes == null) return;

            if (lbModes.SelectedIndex >= 0 && lbModes.SelectedIndex < Modes.Length) 
            {
                ModeEdit = lbModes.SelectedIndex;

                TempDialog = new IxmeLiaPlotModes();
                TempDialog.MetricUnits = MetricUnits;
                TempDialog.M = Modes[ModeEdit];
                if (TempDialog.ShowDialog() == DialogResult.OK)
                {
                    Modes[ModeEdit] = TempDialog.M;
                    ModalEstimate(ModeEdit);
                }
                // The update event, list refresh and repaint happen whether the dialog was
                // accepted or cancelled.
                if (ModalUpdate != null) ModalUpdate(this, null);

                this.WriteToModal(true);
                lbModes.SelectedIndex = ModeEdit;
                for (i = 0; i < G.Length; i++) G[i].GraphBox.Invalidate();


            }
        }

        /// <summary>
        /// Estimates one mode from the data between its LowerBound and UpperBound, and only when
        /// that mode's AutoCalculate is 1. The reference curve is the first series of pane 0. The
        /// second curve is the second series of pane 0 when rbModalMag is checked, otherwise the
        /// first series of pane 1.
        /// </summary>
        private void ModalEstimate(int Sel)
        {
            int CSeries;
            int Reference;
            int i;
            int Max;
            int Min1;
            int Min2;

            if (Modes == null) return;
            if (Sel >= 0 && Sel < Modes.Length && Modes[Sel].AutoCalculate == 1)
            {
                Reference = G[0].Ser[0];
                if (rbModalMag.Checked == true)
                {
                    CSeries = G[0].Ser[1];
                }
                else
                {
                    CSeries = G[1].Ser[0];
                }
                // Without that curve, as in practice's top pane of one series, nothing is estimated.
                if (CSeries < 0) return;

                // Bounds become bin indices by dividing by the reference XScale and rounding. For
                // example, LowerBound 450 and UpperBound 550 at XScale 2 give bins 225 to 274; the
                // upper bin is excluded, and the range is capped by the reference data length.
                Max = Math.Max(0,(int)(Modes[Sel].LowerBound / S[Reference].XScale + .5));
                // All three trackers start at the first bin of the band. If the band is empty, Max
                // equals Min1 and the mode keeps its previous values.
                Min1 = Max;
                Min2 = Max;
                for (i = Math.Max(0, (int)(Modes[Sel].LowerBound / S[Reference].XScale + .5));
                    i < Math.Min(S[Reference].YData.Length, (int)(Modes[Sel].UpperBound / S[Reference].XScale + .5)); i++)
                {
                    // Min2 tracks the lowest value of the second curve, and Max and Min1 track the
                    // highest and lowest values of the reference curve.
                    if (S[CSeries].YData[i] < S[CSeries].YData[Min2]) Min2 = i;
                    if (S[Reference].YData[i] > S[Reference].YData[Max]) Max = i;
                    if (S[Reference].YData[i] < S[Reference].YData[Min1]) Min1 = i;
                }
                // The swap makes Max hold the lower bin index and Min1 the higher one, which gives
                // the damping numerator a positive sign.
                if (Max > Min1)
                {
                    i = Max; Max = Min1; Min1 = i;
                }
                if (Max != Min1)
                {
                    // The frequency comes from the bin where the second curve is lowest. It is
                    // then raised by 1/sqrt(1-ζ²). For example, bin 100 at XScale 2 with ζ=0.02
                    // gives 200 and then about 200.04.
                    Modes[Sel].Frequency = Min2 * S[CSeries].XScale;
                    // Damping ratio from bin indices, (b^2 - a^2) / (2(a^2 + b^2)). For example,
                    // a=98 and b=102 give 800 / 40016, about 0.02. The products are taken in
                    // double, so they neither overflow nor divide as integers.
                    Modes[Sel].Damping = (1.0 * Min1 * Min1 - 1.0 * Max * Max) / (2.0 * Max * Max + 2.0 * Min1 * Min1);
                    Modes[Sel].Frequency = Modes[Sel].Frequency / Math.Sqrt(1 - Modes[Sel].Damping * Modes[Sel].Damping);
                    Modes[Sel].Stiffness = 1 / (2 * (S[Reference].YData[Max] - S[Reference].YData[Min1]) * Modes[Sel].Damping *
                        (1 - Modes[Sel].Damping * Modes[Sel].Damping));
                    // Stiffness comes from the lowest value of the second curve. For example,
                    // -0.001 with ζ=0.02 gives -1/(2·-0.001·0.02·0.9996), about 25010.
                    Modes[Sel].Stiffness = -1 / (2 * S[CSeries].YData[Min2] * Modes[Sel].Damping * (1 - Modes[Sel].Damping * Modes[Sel].Damping));
                }
            }
        }

        /// <summary>
        /// Sorts the modes by the clicked header's column. A left click sorts in ascending order
        /// and a right click in descending order.
        /// </summary>
        private void lbModalHeader_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int i, j;
            ModeShape Temp;
            int Swap;
            int Lowest = 1;
            int ModeSelect;

            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {

                // Multiplying both sides by -1 reverses each comparison, so the same bubble sort
                // produces descending order.
                if (e.Button == MouseButtons.Right) Lowest = -1;

                if (Modes == null) return;
                if (Modes.Length <= 1) return;
                ModeSelect = lbModes.SelectedIndex;
                // This bubble sort makes as many passes as there are modes, swapping neighbours
                // that are out of order. Only the comparison for the header that raised the event
                // can set Swap.
                for (i = 0; i < Modes.Length; i++)
                {
                    for (j = 0; j < Modes.Length - 1; j++)
                    {
                        Swap = 0;
                        if (sender == lbModalHeaderFreq && Modes[j].Frequency * Lowest > Modes[j + 1].Frequency * Lowest) Swap = 1;
                        if (sender == lbModalHeaderStiffness&& Modes[j].Stiffness * Lowest > Modes[j + 1].Stiffness * Lowest) Swap = 1;
                        if (sender == lbModalHeaderDamping && Modes[j].Damping * Lowest > Modes[j + 1].Damping * Lowest) Swap = 1;
                        if (sender == lbModalHeaderMass && Modes[j].Mass * Lowest > Modes[j + 1].Mass * Lowest) Swap = 1;
                        if (Swap == 1)
                        {
                            Temp = Modes[j];
                            Modes[j] = Modes[j + 1];
                            Modes[j + 1] = Temp;

                            // The selected index follows its mode through each swap, so the same
                            // mode stays selected after the sort.
                            if (ModeSelect == j) ModeSelect = j + 1;
                            else if (ModeSelect == j + 1) ModeSelect = j;
                        }
                    }
                }
                lbModes.SelectedIndex = ModeSelect;
                this.WriteToModal(true);
            }
        }

        

        
        #region Stability Routines

        /// <summary>
        /// Update UI components that controls the Lobe display
        /// </summary>
        /// <param name="UpdateUnits">1 resets the unit selections to the defaults for
        /// Metric or English units</param>
        public void WriteToStability(int UpdateUnits)
        {
            int w;
            // With 1, the speed units and all length and feedrate units go back to the defaults
            // for MetricUnits. With any other value, the current selections are kept and only the
            // values are rewritten.
            if (UpdateUnits == 1) // set default unit selection and values
            {
                cbLobeSpeedUnits.SelectedIndex = 0;    //0=RPM, 1=SFM, 2=SMM
                cbLobeCurSpeedUnits.SelectedIndex = 0;    //0=RPM, 1=SFM, 2=SMM
                if (MetricUnits == 1) //1 is Metric, otherwise English
                {
                    cbLobeWidthUnits.SelectedIndex = 1;  //0=inch, 1=mm
                    cbLobeDepthUnits.SelectedIndex = 1;  //0=inch, 1=mm    
                    // Index 3 is the feedrate case in FeedrateText that multiplies chipload by
                    // 1000, flutes and speed.
                    cbLobeFeedrateUnits.SelectedIndex = 3;
                    cbLobeCurWidthUnits.SelectedIndex = 1;  //0=inch, 1=mm
                    cbLobeCurDepthUnits.SelectedIndex = 1;  //0=inch, 1=mm
                    cbLobeCurFeedrateUnits.SelectedIndex = 3;
                }
                else //Inch units used
                {
                    cbLobeWidthUnits.SelectedIndex = 0;  //0=inch, 1=mm
                    cbLobeDepthUnits.SelectedIndex = 0;  //0=inch, 1=mm
                    cbLobeFeedrateUnits.SelectedIndex = 0;
                    cbLobeCurWidthUnits.SelectedIndex = 0;  //0=inch, 1=mm
                    cbLobeCurDepthUnits.SelectedIndex = 0;  //0=inch, 1=mm
                    cbLobeCurFeedrateUnits.SelectedIndex = 0;
                }
            }
            // write out the value to the Width of Cut trackbar UI component
            w = (int)(10000.0 * LobeWidthOfCut / LobeToolDiameter);
            if (w < 1) w = 1;
            if (w > 10000) w = 10000;
            trackLobeWidthOfCut.Value = w;

            // write out the number of width steps
            tbLobeWidthSteps.Text = LobeSweepWidthCount.ToString();

            // setting the width of cut UI components in the UI
            if (LobeSweepWidths == true)
            {
                cbLobeSweepWidths.Checked = true;
                tbLobeWidthSteps.Visible = true;
                lbLobeWidthSteps.Visible = true;
                trackLobeWidthOfCut.Visible = false;
                // When widths are swept, the text box shows "ALL", and the width value is not
                // written further down.
                tbLobeWidthOfCut.Text = "ALL";
            }
            else
            {
                cbLobeSweepWidths.Checked = false;
                tbLobeWidthSteps.Visible = false;
                lbLobeWidthSteps.Visible = false;
                trackLobeWidthOfCut.Visible = true;
            }
            // These depth widgets are only ever made visible here; nothing in this method hides
            // them again.
            if (DepthLabel != "N/A" && DepthLabel != "Orientation")
            {
                cbLobeSweepWidths.Visible = true;
                tbLobeDepthOfCut.Visible = true;
                lbLobeDepthOfCutUnits.Visible = true;
                cbLobeDepthUnits.Visible = true;
                tbLobeCurDepth.Visible = true;
                lbLobeCurDepthUnits.Visible = true;
                cbLobeCurDepthUnits.Visible = true;
            }

            tbLobeSpindleSpeed.Text = SpeedText(cbLobeSpeedUnits.SelectedIndex, LobeSpindleSpeed, LobeToolDiameter);
            tbLobeFeedrate.Text =
                FeedrateText(cbLobeFeedrateUnits.SelectedIndex, LobeChipload, LobeToolFlutes, LobeSpindleSpeed);

            tbLobeDepthOfCut.Text = LengthText(cbLobeDepthUnits.SelectedIndex, LobeDepthOfCut);
            if (LobeSweepWidths == false) tbLobeWidthOfCut.Text = LengthText(cbLobeWidthUnits.SelectedIndex, LobeWidthOfCut);

            // If LobeCutType is out of the combo box's range, the exception is swallowed and the
            // previous selection stays.
            try {cbCutType.SelectedIndex = LobeCutType;}
            catch {}
            tbLobeCurSpeed.Text = SpeedText(cbLobeCurSpeedUnits.SelectedIndex, LobeCurSpeed, LobeToolDiameter);
            tbLobeCurFeedrate.Text =
                FeedrateText(cbLobeCurFeedrateUnits.SelectedIndex, LobeCurChipload, LobeToolFlutes, LobeCurSpeed);

            tbLobeCurDepth.Text = LengthText(cbLobeCurDepthUnits.SelectedIndex, LobeCurDepth);
            tbLobeCurWidth.Text = LengthText(cbLobeCurWidthUnits.SelectedIndex, LobeCurWidth);

            // The direction trackbar holds ten times LobeMillingDir, clamped to 1..3600. For
            // example, 45.0 gives 450.
            w = (int)(10 * LobeMillingDir);
            if (w < 1) w = 1;
            if (w > 3600) w = 3600;
            trackLobeMillingDir.Value = w;

            tbLobeDirSteps.Text = LobeSweepDirCount.ToString();

            if (LobeSweepDirs == true)
            {
                if (DepthLabel != "Orientation") lbCutDirection.Text = "Direction"; else lbCutDirection.Text = "Orientation";
                cbLobeSweepDirs.Checked = true;
                tbLobeDirSteps.Visible = true;
                lbLobeDirSteps.Visible = true;
                trackLobeMillingDir.Visible = false;
                tbLobeMillingDir.Text = "ALL";
                tbLobeMillingDir.ReadOnly = true;
            }
            else
            {
                if (DepthLabel != "Orientation") lbCutDirection.Text = "Direction"; else lbCutDirection.Text = "Orientation";

                cbLobeSweepDirs.Checked = false;
                tbLobeDirSteps.Visible = false;
                lbLobeDirSteps.Visible = false;
                trackLobeMillingDir.Visible = true;
                tbLobeMillingDir.Text = String.Format("{0:F1}", LobeMillingDir);
                tbLobeMillingDir.ReadOnly = false;
            }
            // The material list is rebuilt to hold only the current material name, which is then
            // selected.
            cbLobeMaterial.Items.Clear();
            cbLobeMaterial.Items.Insert(0, LobeMaterialName);
            cbLobeMaterial.SelectedIndex = 0;
        }

        /// <summary>
        /// convert a value to Inch or Metric based upon Units
        /// Units 0 == Inch and Units 1 = Metric
        /// </summary>
        /// <param name="Units">Unit Type to convert the value given: 0 = Inch, 1 = Metric </param>
        /// <param name="Value">Value to be converted</param>
        /// <returns></returns>
        public string LengthText(int Units, double Value)
        {
            // Any Units value other than 1 takes the first branch. For example, a value of 0.01
            // becomes "0.3937" with 4 decimals, or "10.000" with Units 1.
            string LText = "";
            if (Units != 1)
            {
                //InchUnits
                LText = String.Format("{0:F4}", Value * 39.37007874015748);
            }
            else
            {
                // Metric units (milli meters)
                LText = String.Format("{0:F3}", Value * 1000);
            }
            return LText;
        }
        public string FeedrateText(int Units, double Chipload, double Flutes, double Speed)
        {
            string FText = "";

            // Cases 3 to 5 scale chipload by 1000; every other index, including 0 and unlisted
            // ones, scales it by 39.37007874015748. For example, chipload 0.0001, 4 flutes and
            // speed 10000 give "4000" for case 3 and "157" for the default case.
            switch (Units)
            {
                case 3:
                    FText = String.Format("{0:F0}", Chipload * 1000 * Flutes * Speed);
                    break;
                case 4:
                    FText = String.Format("{0:F3}", Chipload * 1000);
                    break;
                case 5:
                    FText = String.Format("{0:F3}", Chipload * 1000 * Flutes);
                    break;
                default:
                    FText = String.Format("{0:F0}", Chipload * 39.37007874015748 * Flutes * Speed);
                    break;
                case 1: //Inch per tooth
                    FText = String.Format("{0:F4}", Chipload * 39.37007874015748);
                    break;
                case 2:
                    FText = String.Format("{0:F4}", Chipload * 39.37007874015748 * Flutes);
                    break;
            }
            return FText;
        }
        public string SpeedText(int Units, double SpindleSpeed, double ToolDiameter)
        {
            string STText = "";

            // Cases 1 and 2 multiply speed by diameter and π, and case 1 also applies a further
            // factor. For example, speed 10000 with diameter 0.01 gives "1031" for case 1 and
            // "314" for case 2. Any other index returns the speed unchanged.
            switch (Units)
            {
                case 1: //SFM
                    STText = String.Format("{0:F0}", SpindleSpeed * ToolDiameter * Math.PI * 3.280839895013124);
                    break;

                case 2: //SMM
                    STText = String.Format("{0:F0}", SpindleSpeed* ToolDiameter * Math.PI);
                    break;
                default: // RPM
                    STText = String.Format("{0:F0}", SpindleSpeed);
                    break;
            }
            return STText;
        }
        #endregion

        #region Basic Plotting functions

        public void ShowNewPlot(int PlotNumber)
        {
            
        }

        // Private routine to insure the graph number is valid
        private bool ValidGraph(int Graph)
        {
            // The pane index must fall within G, and G itself must exist.
            if (G == null) return false;
            if (Graph < 0) return false;
            if (Graph >= G.Length) return false;
            return true;
        }

        // Public routine to inform whether a Series is valid
        public bool ValidSeries(int Series)
        {
            // A series number is usable only if it is within MAXSERIES and its YData array has
            // been assigned.
            if (Series < 0) return false;
            if (Series >= MAXSERIES) return false;
            if (S[Series].YData == null) return false;
            return true;
        }

        /// <summary>
        /// Walks the active pane's series slots in order, counting only valid series. Returns the
        /// series number at position Index among them, or -1. For example, with slots {3,-1,5},
        /// Index 1 returns 5.
        /// </summary>
        public int IndexToSeries(int Index)
        {
            int i, j, Matched;
            int OutIndex = 0;

            Matched = -1;
            if (ValidGraph(ActivePane) == false) return -1;
            for (i = 0; i < MAXSERIES; i++)
            {
                j = G[ActivePane].Ser[i];
                if (ValidSeries(j) == true)
                {
                    if (OutIndex == Index) Matched = j;
                    OutIndex++;
                }
            }
            return Matched;
        }

        public int SeriesToIndex(int Graph, int Series)
        {
            int i;
            int OutSeries;

            OutSeries = -1;
            if (ValidGraph(Graph) == false) return -1;
            if (Series >= 0)
            {
                // Series with higher index go to back
                for (i = MAXSERIES - 1; i >= 0; i--)
                {
                    if (G[Graph].Ser[i] == Series) OutSeries = i;
                }
            }
            return OutSeries;
        }
        #endregion

        private void MaxPlotClass_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Highlights the active pane's horizontal band, with the height divided evenly by the
            // pane count using integer arithmetic. For example, a height of 600 with 3 panes and
            // ActivePane 1 fills y 200 to 400.
            if(G != null)
                e.Graphics.FillRectangle(Brushes.Red, 0, ActivePane * this.Height / G.Length, this.Width - 1, this.Height / G.Length);
        }

        private void tabControl1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            int i = 0;
            Rectangle tabs;
            Graphics g = e.Graphics;
            LinearGradientBrush b;
            Pen p;
            // The vertical string format suits tabs drawn down the side. A brush, pen, font and
            // string format are created on every paint and disposed after it.
            Font textfont = new Font("Arial", 12, FontStyle.Bold);
            StringFormat vertical = new StringFormat(StringFormatFlags.DirectionVertical);

            // i counts every tab, including ones that are skipped, so it stays aligned with the
            // index GetTabRect expects.
            foreach (TabPage tab in tabControl1.TabPages)
            {
                tabs = tabControl1.GetTabRect(i);

                if (tabs.Width > 0 && tabs.Height > 0)
                {
                    // The selected tab has a gradient from its own BackColor, black text and a
                    // 2-pixel black border. Other tabs have a light blue gradient, gray text and a
                    // 1-pixel gray border.
                    if (i == tabControl1.SelectedIndex)
                    {
                        b = new LinearGradientBrush(tabs, tab.BackColor, Color.White, 45);
                        g.FillRectangle(b, tabs);
                        p = new Pen(Color.Black, 2);
                        g.DrawString(tab.Text, textfont, Brushes.Black, tabs, vertical);
                    }
                    else
                    {
                        b = new LinearGradientBrush(tabs, Color.LightBlue, Color.White, 45);
                        g.FillRectangle(b, tabs);
                        p = new Pen(Color.Gray, 1);
                        g.DrawString(tab.Text, textfont, Brushes.Gray, tabs, vertical);
                    }
                    g.DrawRectangle(p, tabs);
                    b.Dispose(); p.Dispose();
                }
                i++;
            }
            textfont.Dispose(); vertical.Dispose();
        }


        /// <summary>
        /// Routine to emulate the FFT plot event of axis has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFFTMoved(object sender, FFTMovedEventArgs e)
        {
            // The sender and arguments pass through unchanged, and the event is raised only when
            // it has subscribers.
            if (FFTMoved != null) FFTMoved(sender, e);
        }

        /// <summary>
        /// Routine to emulate the FFT plot event of the length changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFFTLengthChanged(object sender, FFTLengthEventArgs e)
        {
            // Like OnFFTMoved, this passes the caller's sender through, and does nothing without
            // subscribers.
            if (FFTLengthChanged != null) FFTLengthChanged(sender, e);
        }

        public String PrintBestFormat(double Value)
        {
            return PrintBestFormat(Value, false);
        }
        /// <summary>
        /// Values above 99999.999 or below 0.01 in magnitude use three-decimal scientific notation;
        /// this includes zero, which gives "0.000E+000". For example, 12.5 gives "12.500", or
        /// "12.5000" when English is true.
        /// </summary>
        public String PrintBestFormat(double Value, bool English)
        {
            bool Scientific = false;
            if (Math.Abs(Value) > 99999.999) Scientific = true;
            if (Math.Abs(Value) < .01) Scientific = true;
            if (Scientific == true)
                return String.Format("{0:E3}",Value);
            if (English == true)
                return String.Format("{0:F4}",Value);
            return String.Format("{0:F3}",Value);
        }

        private void menuZoomExtents_Click(object sender, System.EventArgs e)
        {
            // The second argument chooses the zoom kind: SaveCurrentRange shows the full extents
            // and keeps the range in force in the history, PrevRange goes back to the previous
            // range.
            if (ActivePane >= 0 && ActivePane < G.Length) GraphSetRange(ActivePane, (int)RangeAdjType.SaveCurrentRange, G[ActivePane].AxisExtents);
        }

        private void menuZoomPrevious_Click(object sender, System.EventArgs e)
        {
            // Passing the current range with PrevRange steps back through the saved zoom history
            // of the active pane.
            if (ActivePane >= 0 && ActivePane < G.Length) GraphSetRange(ActivePane, (int)RangeAdjType.PrevRange, G[ActivePane].AxisRange);
        }

        private void menuToggleGrid_Click(object sender, System.EventArgs e)
        {
            if (ActivePane >= 0 && ActivePane < G.Length)
            {
                // Flips the grid flag. RedrawAll is set before both the pane and its GraphBox are
                // invalidated.
                if (G[ActivePane].GridLines == true)
                    G[ActivePane].GridLines = false;
                else
                    G[ActivePane].GridLines = true;

                G[ActivePane].RedrawAll = true;
                G[ActivePane].Invalidate();
                G[ActivePane].GraphBox.Invalidate();
            }
        }
        private void checkBoxLegend1_Click(object sender, System.EventArgs e)
        {
            lbLegend.Invalidate();
        }
        #region Validation Lobe Variables
        private void cbLobeType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only PlotChangedUpdate is raised here; no lobe value is read from the control.
            if (PlotChangedUpdate != null) PlotChangedUpdate(this, null);
        }

        /// <summary>
        /// One handler serves the sweep checkboxes and the step-count text boxes, and the sender
        /// picks the branch. Checkbox changes rewrite the widgets with WriteToStability(0), which
        /// keeps the unit selections.
        /// </summary>
        private void rbLobeDOC_Click(object sender, System.EventArgs e)
        {
            if (sender == cbLobeSweepDirs)
            {
                LobeSweepDirs = cbLobeSweepDirs.Checked;
                WriteToStability(0);
                if (StabilityUpdate != null) StabilityUpdate(this, null);
            }
            if (sender == tbLobeDirSteps)
            {
                try
                {
                    // Text that does not parse as an integer throws, and the exception is caught,
                    // so the count keeps its old value and StabilityUpdate is not raised.
                    LobeSweepDirCount = System.Convert.ToInt32(tbLobeDirSteps.Text);
                    if (StabilityUpdate != null) StabilityUpdate(this, null);
                }
                catch { }
            }
            if (sender == cbLobeSweepWidths)
            {
                LobeSweepWidths = cbLobeSweepWidths.Checked;
                WriteToStability(0);
                if (StabilityUpdate != null) StabilityUpdate(this, null);
            }
            if (sender == tbLobeWidthSteps)
            {
                try
                {
                    LobeSweepWidthCount = System.Convert.ToInt32(tbLobeWidthSteps.Text);
                    if (StabilityUpdate != null) StabilityUpdate(this, null);
                }
                catch { }
            }
        }

        private void trackLobeWidthOfCut_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This inverts the mapping in WriteToStability. For example, a trackbar value of 2500
            // on a diameter of 0.012 gives a width of 0.003.
            LobeWidthOfCut = LobeToolDiameter * trackLobeWidthOfCut.Value / 10000;
            WriteToStability(0);
            if (StabilityUpdate != null) StabilityUpdate(this, null);
        }

        private void trackLobeWidthOfCut_Scroll(object sender, System.EventArgs e)
        {
            // While dragging, only the displayed widgets are refreshed; StabilityUpdate is raised
            // on mouse or key release.
            LobeWidthOfCut = LobeToolDiameter * trackLobeWidthOfCut.Value / 10000;
            WriteToStability(0);
        }

        private void trackLobeWidthOfCut_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            LobeWidthOfCut = LobeToolDiameter * trackLobeWidthOfCut.Value / 10000;
            WriteToStability(0);
            if (StabilityUpdate != null) StabilityUpdate(this, null);
        }
        #endregion
    }

}
