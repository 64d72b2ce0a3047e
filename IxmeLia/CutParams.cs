/*
 * Holds one set of milling cut settings as public fields, gives them defaults, copies them between
 * instances, derives the start and end angles of the cut and saves and loads them as an XML
 * element. GetCutAngles reads CutType, WidthOfCut and FacingOffset, and it also writes
 * FacingOffset back, so its result can depend on what an earlier call left there. FileRead and
 * FileWrite share one set of child element names, and some of those names differ from the field
 * names. EnforceLimits clamps nine of the fields into fixed ranges. The Rentero best/worst result
 * fields are outside all of this, since no method here sets, copies or saves them.
 */
using System;
using System.Xml;

namespace IxmeLia
{
    public class CutParams
    {
        /// <summary>
        /// No initializer here, so the constructor supplies 10000. EnforceLimits keeps it within 1
        /// to 100000, and FileWrite stores it as a whole number under SpindleSpeed_rpm.
        /// </summary>
        public int SpindleSpeed;
        /// <summary>
        /// Chooses the branch in GetCutAngles. A value outside 0 to 4 matches no case, so the
        /// default -90 and 90 degree angles stay in place and FacingOffset is left untouched.
        /// </summary>
        public int CutType = 0;
        /// <summary>
        /// Free text, read with InnerText so XML entities come back decoded. The numeric fields are
        /// converted from InnerXml instead.
        /// </summary>
        public string CutType2 = "";
        public double CutDirection = 0.0;
        public int DirectionSweepEnable = 0;
        public int DirectionSweepSteps = 12;
        public double DepthOfCut = 0.0010;
        public double WidthOfCut = 0.0040;
        public int WidthSweepEnable;
        public int WidthSweepSteps = 10;
        public double ChipLoad = 0.0001;
        public double SturzAlpha = 0.0;
        public double SturzBeta = 0.0;
        public int DisplayFeedrate = 0;
        /// <summary>
        /// Both an input and an output of GetCutAngles: cases 0 and 2 zero it, case 1 overwrites it
        /// from the tool diameter, and cases 3 and 4 clamp it. It is stored under the element name
        /// Offset_m.
        /// </summary>
        public double FacingOffset = 0.0;
        /// <summary>
        /// The three plunge fields are stored as PlungeStepover_m, StartAngle_deg and EndAngle_deg,
        /// so the angle elements carry no Plunge prefix.
        /// </summary>
        public double PlungeStepover = .005;
        public double PlungeStartAngle = 0.0;
        public double PlungeEndAngle = 180.0;
        public double LimitDepth = 0.01;
        public int RenteroSweepSS = 0;
        public double RenteroSweepSS1 = 0.0;
        public double RenteroSweepSS2 = 0.0;
        public int RenteroSweepChip = 0;
        public double RenteroSweepChip1 = 0.0010;
        public double RenteroSweepChip2 = 0.0100;
        public int RenteroSweepDir = 0;
        public double RenteroSweepDir1 = 0.0;
        public double RenteroSweepDir2 = 360.0;
        /// <summary>
        /// These best/worst fields get no value in the constructor, so the four arrays among them
        /// stay null until assigned. Copy, FileRead and FileWrite ignore all of them.
        /// </summary>
        public double  RenteroUpBestMRR;
        public double RenteroUpBestSS;
        public double RenteroUpBestDepth;
        public double RenteroUpBestWidth;
        public double RenteroUpBestDirection;
        public double[] RenteroUpWorstMRR;
        public double RenteroUpWorstSS;
        public double[] RenteroUpWorstDepth;
        public double RenteroUpWorstDirection;
        public double RenteroDownBestMRR;
        public double RenteroDownBestSS;
        public double RenteroDownBestDepth;
        public double RenteroDownBestWidth;
        public double RenteroDownBestDirection;
        public double[] RenteroDownWorstMRR;
        public double RenteroDownWorstSS;
        public double[] RenteroDownWorstDepth;
        public double RenteroDownWorstDirection;

        /// <summary>
        /// The constructor runs after the field initializers, so its values are the ones that take
        /// effect. Changing only an initializer therefore changes nothing.
        /// </summary>
        public CutParams()
        {
            SpindleSpeed = 10000;
            CutType = 0;
            CutType2 = "";
            CutDirection = 0.0;
            DirectionSweepEnable = 0;
            DirectionSweepSteps = 12;
            DepthOfCut = 0.0010;
            WidthOfCut = 0.0040;
            WidthSweepEnable = 0;
            WidthSweepSteps = 10;
            ChipLoad = 0.0001;
            SturzAlpha = 0.0;
            SturzBeta = 0.0;
            DisplayFeedrate = 0;
            FacingOffset = 0.0;
            PlungeStepover = .005;
            PlungeStartAngle = 0.0;
            PlungeEndAngle = 180.0;
            LimitDepth = 0.01;
            RenteroSweepSS = 0;
            RenteroSweepSS1 = 0;
            RenteroSweepSS2 = 0;
            RenteroSweepChip = 0;
            RenteroSweepChip1 = 0.0010;
            RenteroSweepChip2 = 0.0100;
            RenteroSweepDir = 0;
            RenteroSweepDir1 = 0;
            RenteroSweepDir2 = 360;
        }//CutParams

        /// <summary>
        /// Copies the settings field by field from cp into this instance, with CutType2 sharing
        /// cp's string reference. The Rentero best/worst fields are not copied. A null cp throws at
        /// the first read.
        /// </summary>
        public void Copy(CutParams cp)
        {
            SpindleSpeed = cp.SpindleSpeed;
            CutType = cp.CutType;
            CutType2 = cp.CutType2;
            CutDirection = cp.CutDirection;
            DirectionSweepEnable = cp.DirectionSweepEnable;
            DirectionSweepSteps = cp.DirectionSweepSteps;
            DepthOfCut = cp.DepthOfCut;
            WidthOfCut = cp.WidthOfCut;
            WidthSweepEnable = cp.WidthSweepEnable;
            WidthSweepSteps = cp.WidthSweepSteps;
            ChipLoad = cp.ChipLoad;
            SturzAlpha = cp.SturzAlpha;
            SturzBeta = cp.SturzBeta;
            DisplayFeedrate = cp.DisplayFeedrate;
            FacingOffset = cp.FacingOffset;
            PlungeStepover = cp.PlungeStepover;
            PlungeStartAngle = cp.PlungeStartAngle;
            PlungeEndAngle = cp.PlungeEndAngle;
            LimitDepth = cp.LimitDepth;
            RenteroSweepSS = cp.RenteroSweepSS;
            RenteroSweepSS1 = cp.RenteroSweepSS1;
            RenteroSweepSS2 = cp.RenteroSweepSS2;
            RenteroSweepChip = cp.RenteroSweepChip;
            RenteroSweepChip1 = cp.RenteroSweepChip1;
            RenteroSweepChip2 = cp.RenteroSweepChip2;
            RenteroSweepDir = cp.RenteroSweepDir;
            RenteroSweepDir1 = cp.RenteroSweepDir1;
            RenteroSweepDir2 = cp.RenteroSweepDir2;
        }//Copy

        /// <summary>
        /// Returns, in degrees, the start and end angles of the cut for the current CutType, with
        /// WidthOfCut and ToolDiameter in the same unit. Both outs start at -90 and 90, and that is
        /// what results when the width is at least the diameter or CutType is outside 0 to 4.
        /// Math.Asin gives NaN for arguments outside -1 to 1, for example with a negative width,
        /// which EnforceLimits rules out.
        /// </summary>
        public void GetCutAngles(double ToolDiameter, out double StartAngle, out double EndAngle)
        {//compute cut angles based on cut type
            StartAngle = -180.0 / 2;
            EndAngle = 180.0 / 2;
            double woc = WidthOfCut;
            switch (this.CutType)
            {
                //far facing
                case 0:
                    // Both angles repeat the defaults, so the only effect of this case is
                    // resetting FacingOffset.
                    StartAngle = -180.0 / 2;
                    EndAngle = 180.0 / 2;
                    this.FacingOffset = 0.0;
                    break;
                //near facing
                case 1:
                    
                    StartAngle = -90.0;
                    if (woc >= ToolDiameter)
                    {
                        EndAngle = 90.0;
                    }
                    else
                    {
                        // Example: ToolDiameter 0.010 and woc 0.004 give asin(0.004/0.005 - 1) =
                        // asin(-0.2) = -11.54 degrees, so the cut runs from -90 to -11.54.
                        EndAngle = 180.0 / Math.PI * Math.Asin(woc / (ToolDiameter / 2.0) - 1.0);
                    }
                    // In the same example the offset becomes 0.006. When woc exceeds the diameter
                    // this value goes negative, and EnforceLimits does not clamp FacingOffset.
                    this.FacingOffset = ToolDiameter - woc;
                    break;
                //upmilling
                case 2://rectangular pocket 'up milling'
                    if (woc >= ToolDiameter)
                    {
                        StartAngle = -90.0;
                    }
                    else
                    {
                        // This mirrors case 1 with the sign flipped. ToolDiameter 0.010 and woc
                        // 0.004 give StartAngle = +11.54, so the cut spans 11.54 to 90 degrees.
                        StartAngle = -180.0 / Math.PI * Math.Asin(woc / (ToolDiameter / 2.0) - 1.0); //signed minimum arc
                    }
                    EndAngle = 90.0;
                    this.FacingOffset = 0.0;
                    break;
                //slotting
                case 3://rectangular pocket - move cutter to side of pocket
                    // The offset is first pulled back so that offset plus width does not pass the
                    // diameter, and then floored at zero. Because the floor runs second, a width
                    // larger than the diameter always ends with offset 0.
                    if(this.FacingOffset + woc> ToolDiameter)
                    {
                        FacingOffset = ToolDiameter - woc;
                    }
                    if(FacingOffset <0.0)
                    {
                        FacingOffset =0.0;
                    }
                    if (woc < ToolDiameter)
                    {
                        if (woc + FacingOffset < ToolDiameter)
                        {
                            // Example: ToolDiameter 0.010, woc 0.004 and offset 0.002 give
                            // asin(0.006/0.005 - 1) = asin(0.2) = 11.54, so StartAngle = -11.54.
                            StartAngle = -180.0 / Math.PI * Math.Asin((woc + FacingOffset) / (ToolDiameter / 2.0) - 1.0); //signed minimum arc
                        }
                        else
                        {
                            // Taken when offset plus width reaches the diameter, for instance
                            // after the clamp above set the offset to ToolDiameter - woc.
                            StartAngle = -90.0;
                        }
                        // In the same example asin(0.002/0.005 - 1) = asin(-0.6) = -36.87, so
                        // EndAngle = 36.87 and the cut spans -11.54 to 36.87. An offset of 0 gives
                        // asin(-1), which is EndAngle 90.
                        EndAngle = -180.0 / Math.PI * Math.Asin(FacingOffset / (ToolDiameter / 2.0) - 1.0);
                    }
                    break;
                //closed pocket
                case 4:
                    // Here the offset is clamped to the range 0 to woc rather than against the
                    // diameter, with the zero floor applied last.
                    if(FacingOffset > woc)
                    {
                        FacingOffset = woc;
                    }
                    if(FacingOffset < 0.0){
                        FacingOffset = 0.0;
                    }
                    if (woc < ToolDiameter)
                    {
                        if (FacingOffset <= woc)
                        {
                            // Same sign as case 3. For example, with a 0.010 tool, woc 0.005
                            // and offset 0, the result is asin(0) = 0.
                            StartAngle = -180.0 / Math.PI * Math.Asin((woc - FacingOffset) / (ToolDiameter / 2.0) - 1.0); //signed minimum arc
                        }
                        else
                        {
                            StartAngle = -90.0;
                        }
                        // Example: ToolDiameter 0.010, woc 0.004 and offset 0.001 give StartAngle
                        // = -asin(0.003/0.005 - 1) = 23.58 and EndAngle = -asin(0.001/0.005 - 1) =
                        // -asin(-0.8) = 53.13.
                        EndAngle = -180.0 / Math.PI * Math.Asin(FacingOffset / (ToolDiameter / 2.0) - 1.0);
                    }

                    break;

            }//switch

        }//GetCuttingAngles

        /// <summary>
        /// Loads fields from the children of a CuttingParameters element, matched by name in
        /// document order. Unknown names are skipped and missing ones keep their current values.
        /// Returns -1 for a wrong element name, 1 if any child failed to convert and 0 otherwise. A
        /// failed child leaves its field unchanged and reading goes on, so
        /// &lt;CutType&gt;2.5&lt;/CutType&gt; makes Convert.ToInt32 throw, CutType keeps its value
        /// and the result is 1.
        /// </summary>
        public int FileRead(XmlNode Node)
        {
            int Ret = 0;

            if (Node.Name != "CuttingParameters") return -1;

            for (XmlNode N = Node.FirstChild; N != null; N = N.NextSibling)//N=next element
            {
                try
                {
                    switch (N.Name)
                    {
                        case "SpindleSpeed_rpm":
                            SpindleSpeed = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "CutType":
                            CutType = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "CutType2":
                            CutType2 = N.InnerText;
                            break;

                        case "CutDirection_deg":
                            CutDirection = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "DirectionSweepEnable":
                            DirectionSweepEnable = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "DirectionSweepSteps":
                            DirectionSweepSteps = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "DepthOfCut_m":
                            DepthOfCut = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "WidthOfCut_m":
                            WidthOfCut = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "WidthSweepEnable":
                            WidthSweepEnable = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "WidthSweepSteps":
                            WidthSweepSteps = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "ChipLoad_m":
                            ChipLoad = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "SturzAlpha_deg":
                            SturzAlpha = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "SturzBeta_deg":
                            SturzBeta = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "DisplayFeedrate":
                            DisplayFeedrate = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "Offset_m":
                            FacingOffset = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "PlungeStepover_m":
                            PlungeStepover = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "StartAngle_deg":
                            PlungeStartAngle = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "EndAngle_deg":
                            PlungeEndAngle = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "LimitDepth_m":
                            LimitDepth = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "RenteroSweepSS":
                            RenteroSweepSS = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "RenteroSweepSS1_rpm":
                            RenteroSweepSS1 = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "RenteroSweepSS2_rpm":
                            RenteroSweepSS2 = ParseXML.GetDouble(N.InnerXml);
                            break;
                        // Both spellings set the same field, but FileWrite only ever writes
                        // RenteroSweepChip.
                        case "RenteroSweepChip":
                        case "RenteroSweegChip":
                            RenteroSweepChip = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "RenteroSweepChip1_m":
                            RenteroSweepChip1 = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "RenteroSweepChip2_m":
                            RenteroSweepChip2 = ParseXML.GetDouble(N.InnerXml);
                            break;
                        // As with the chip sweep, the second spelling maps to the same field and
                        // is never written.
                        case "RenteroSweepDir":
                        case "RenteroSweegDir":
                            RenteroSweepDir = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "RenteroSweepDir1_deg":
                            RenteroSweepDir1 = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "RenteroSweepDir2_deg":
                            RenteroSweepDir2 = ParseXML.GetDouble(N.InnerXml);
                            break;
                    }
                }
                catch
                {
                    Ret = 1;
                }
            }//for N

            return Ret;
        }//ReadFile

        /// <summary>
        /// Writes every field FileRead understands, under the same names, as one CuttingParameters
        /// element. A later FileRead therefore restores the values up to the rounding of the
        /// fixed-decimal formats. Numbers are formatted with ToString under the current culture.
        /// </summary>
        public void FileWrite(XmlTextWriter w)
        {
            // <CuttingParameters>
            w.WriteStartElement("", "CuttingParameters", "");

            w.WriteElementString("SpindleSpeed_rpm", SpindleSpeed.ToString());
            w.WriteElementString("CutType", CutType.ToString());
            w.WriteElementString("CutType2", CutType2);
            w.WriteElementString("CutDirection_deg", CutDirection.ToString("F3"));
            w.WriteElementString("DirectionSweepEnable", DirectionSweepEnable.ToString());
            w.WriteElementString("DirectionSweepSteps", DirectionSweepSteps.ToString());
            w.WriteElementString("DepthOfCut_m", DepthOfCut.ToString("F6"));
            w.WriteElementString("WidthOfCut_m", WidthOfCut.ToString("F6"));
            w.WriteElementString("WidthSweepEnable", WidthSweepEnable.ToString());
            w.WriteElementString("WidthSweepSteps", WidthSweepSteps.ToString());
            // F8 keeps eight decimals, so the default 0.0001 is written as 0.00010000. The F6
            // fields round to six decimals, so 0.0000004 becomes 0.000000.
            w.WriteElementString("ChipLoad_m", ChipLoad.ToString("F8"));
            w.WriteElementString("SturzAlpha_deg", SturzAlpha.ToString("F3"));
            w.WriteElementString("SturzBeta_deg", SturzBeta.ToString("F3"));
            w.WriteElementString("DisplayFeedrate", DisplayFeedrate.ToString());
            w.WriteElementString("Offset_m", FacingOffset.ToString("F6"));
            w.WriteElementString("PlungeStepover_m", PlungeStepover.ToString("F6"));
            w.WriteElementString("StartAngle_deg", PlungeStartAngle.ToString("F6"));
            w.WriteElementString("EndAngle_deg", PlungeEndAngle.ToString("F6"));
            w.WriteElementString("LimitDepth_m", this.LimitDepth.ToString("F6"));
            w.WriteElementString("RenteroSweepSS", RenteroSweepSS.ToString());
            // F0 rounds the sweep speeds to whole numbers, so 12345.6 is saved as 12346.
            w.WriteElementString("RenteroSweepSS1_rpm", RenteroSweepSS1.ToString("F0"));
            w.WriteElementString("RenteroSweepSS2_rpm", RenteroSweepSS2.ToString("F0"));
            w.WriteElementString("RenteroSweepChip", RenteroSweepChip.ToString());
            w.WriteElementString("RenteroSweepChip1_m", RenteroSweepChip1.ToString("F6"));
            w.WriteElementString("RenteroSweepChip2_m", RenteroSweepChip2.ToString("F6"));
            w.WriteElementString("RenteroSweepDir", RenteroSweepDir.ToString());
            w.WriteElementString("RenteroSweepDir1_deg", RenteroSweepDir1.ToString("F3"));
            w.WriteElementString("RenteroSweepDir2_deg", RenteroSweepDir2.ToString("F3"));
            // </CuttingParameters>
            w.WriteEndElement();
        }//FileWrite

        public void EnforceLimits()
        {
            // Clamps nine fields into fixed ranges and leaves the sweep, plunge, offset and
            // Rentero fields as they are. For example, SpindleSpeed 0 becomes 1 and 250000 becomes
            // 100000.
            this.SpindleSpeed = Math.Min(Math.Max(SpindleSpeed, 1), 100000);
            // Cut types 0-4, as handled by GetCutAngles.
            this.CutType = Math.Min(Math.Max(CutType, 0), 4);
            // The direction is limited to one turn either way, so -400 becomes -360 rather than
            // being wrapped to -40.
            this.CutDirection = Math.Min(Math.Max(CutDirection, -360.0), 360.0);
            // Depth, chip load, width and limit depth are kept between 0 and 1. Keeping the width
            // non-negative holds every Asin argument in GetCutAngles within -1 to 1 for a positive
            // tool diameter.
            this.DepthOfCut = Math.Min(Math.Max(DepthOfCut, 0.0), 1);
            this.ChipLoad = Math.Min(Math.Max(ChipLoad, 0.0), 1);
            this.WidthOfCut = Math.Min(Math.Max(WidthOfCut, 0.0), 1);
            this.LimitDepth = Math.Min(Math.Max(LimitDepth, 0.0), 1);
            // Both Sturz angles are limited to 0 to 60, so a negative value is raised to 0.
            this.SturzBeta = Math.Min(Math.Max(SturzBeta, 0.0), 60);
            this.SturzAlpha = Math.Min(Math.Max(SturzAlpha, 0.0), 60);
        }
    }//CutParams
}//namespace
