/*
 * Round-trips each parameter class through XmlTextWriter and back through FileRead. It also checks
 * number handling under a comma culture, the failure codes for bad values, the preferences file in
 * the common documents folder, and the ParseXML and ParseData helpers. Write captures what a
 * FileWrite method emits, Node parses that text back to its root element, and InCulture runs an
 * action under a chosen thread culture. Throughout, a FileRead result of 0 means success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;

namespace IxmeLia.Tests
{
    public class ParamsTests
    {
        static string Write(Action<XmlTextWriter> write)
        {
            StringWriter sw = new StringWriter();
            // The writer is disposed before the string is read, so anything it buffered reaches
            // sw.
            using (XmlTextWriter w = new XmlTextWriter(sw))
                write(w);
            return (sw.ToString());
        }

        static XmlNode Node(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return (doc.DocumentElement);
        }

        static void InCulture(string name, Action a)
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            // The old culture is restored in finally, so a failing assertion cannot leave de-DE on
            // the thread for later tests.
            try { a(); }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        // Cut and Stability write with the thread's culture; what they write must read back.
        [Fact]
        public void CutRoundTripsUnderACommaCulture()
        {
            InCulture("de-DE", () =>
            {
                CutParams c = new CutParams { SpindleSpeed = 12345, CutType = 3, CutType2 = "Slot", DepthOfCut = 0.0025, ChipLoad = 0.00012345, SturzBeta = 12.5, RenteroSweepChip = 1, RenteroSweepDir2 = 270.5 };
                string xml = Write(c.FileWrite);
                // DepthOfCut 0.0025 is written with the culture's comma and six decimals.
                Assert.Contains("0,002500", xml);
                CutParams back = new CutParams();
                Assert.Equal(0, back.FileRead(Node(xml)));
                // ChipLoad 0.00012345 comes back exactly, so the written form kept all its digits.
                Assert.Equal(0.00012345, back.ChipLoad);
                // Writing the read-back object gives identical XML, so no field is lost or
                // reformatted on the trip.
                Assert.Equal(xml, Write(back.FileWrite));
            });
        }

        [Fact]
        public void StabilityRoundTripsUnderACommaCulture()
        {
            InCulture("de-DE", () =>
            {
                StabilityParams s = new StabilityParams { Speed = 12000.5, UncertainWidth = 0.25, Symmetric = 1, ReceptanceArtifact = "CAT40 Artifact", ReceptanceMethod = 1, TapSeparation = 0.03 };
                s.RelFRF[2] = 1;
                s.FreqMin[3] = 150;
                s.FreqMax[3] = 2500;
                s.ReceptanceHolder[1] = "A1";
                s.ReceptanceKTF[1] = 1.5e7;
                s.ReceptanceCTF[2] = 0.125;
                string xml = Write(s.FileWrite);
                StabilityParams back = new StabilityParams();
                Assert.Equal(0, back.FileRead(Node(xml)));
                Assert.Equal(0.25, back.UncertainWidth);
                Assert.Equal(0.125, back.ReceptanceCTF[2]);
                Assert.Equal(xml, Write(back.FileWrite));
            });
        }

        // Holder, Machine, Material and Tool go through their Mapping tables and ParseData.
        [Fact]
        public void HolderRoundTrips()
        {
            HolderParams h = new HolderParams { Name = "H1", ToolStyle = "Shrink Fit", GageLength = 0.1, MaxRPM = 20000, Damping = 1 };
            h.BodyLength[1] = 0.05;
            HolderParams back = new HolderParams();
            // One line writes h, parses the text and reads it into back.
            Assert.Equal(0, back.FileRead(Node(Write(h.FileWrite))));
            Assert.Equal(0.05, back.BodyLength[1]);
            // Compare gives 3 for an unchanged round trip; ToolRoundTrips shows it gives 1 once a
            // field differs.
            Assert.Equal(3, h.Compare(back));
        }

        [Fact]
        public void MachineRoundTrips()
        {
            MachineParams m = new MachineParams { Model = "M1", Interface = "HSK63", SpindleNumber = 2, MaxSpeed = 24000, Inertia = 0.5, TorqueMax = 35.5 };
            // The torque curve is two parallel arrays, speeds and their torques.
            m.TorqueSpeed = new int[] { 1000, 5000 };
            m.TorqueValue = new double[] { 10.0, 20.25 };
            MachineParams back = new MachineParams();
            Assert.Equal(0, back.FileRead(Node(Write(m.FileWrite))));
            Assert.Equal(2, back.SpindleNumber);
            Assert.Equal(3, m.Compare(back));
        }

        [Fact]
        public void MaterialRoundTrips()
        {
            // The & and < in the name must be escaped on writing and restored on reading.
            MaterialParams m = new MaterialParams { Name = "Ti6Al4V & <Grade 5>", Ks = 2.5e9, ChipThinning = 1, PDlambda = 0.000123, SlotFPTs = "0.05 0.1" };
            MaterialParams back = new MaterialParams();
            Assert.Equal(0, back.FileRead(Node(Write(m.FileWrite))));
            Assert.Equal(1, back.ChipThinning);
            Assert.Equal(3, m.Compare(back));
        }

        [Fact]
        public void ToolRoundTrips()
        {
            ToolParams t = new ToolParams { Name = "T1", CutDiameter = 0.012, ballnose = 1, Damping = 2 };
            // Flute-indexed arrays are written at indexes up to 2 only after SetFlutes(3).
            t.SetFlutes(3);
            t.FluteAngles[1] = 100.0;
            t.Runout[2] = 0.00001;
            t.BodyLength[2] = 0.03;
            ToolParams back = new ToolParams();
            Assert.Equal(0, back.FileRead(Node(Write(t.FileWrite))));
            Assert.Equal(1, back.ballnose);
            Assert.Equal(0.03, back.BodyLength[2]);
            Assert.Equal(3, t.Compare(back));
            back.RakeAngle = 6.0;
            // Changing one field, RakeAngle, drops Compare from 3 to 1.
            Assert.Equal(1, t.Compare(back));
        }

        // Slotting (3) and closed pocket (4) survive EnforceLimits; a narrower cut engages less.
        [Fact]
        public void CutAnglesForSlottingAndClosedPocket()
        {
            foreach (int type in new int[] { 3, 4 })
            {
                CutParams c = new CutParams { CutType = type, WidthOfCut = 0.0025, FacingOffset = 0.0 };
                // EnforceLimits must leave both cut types as they were set.
                c.EnforceLimits();
                Assert.Equal(type, c.CutType);
                double start, end;
                // For a 0.010 diameter and a 0.0025 width, both types give the same angles, 30 to
                // 90 degrees.
                c.GetCutAngles(0.010, out start, out end);
                Assert.Equal(30.0, start, 6);
                Assert.Equal(90.0, end, 6);
            }
        }

        // The lists are written with periods; a comma culture must not change their magnitude.
        [Fact]
        public void FeedPerToothUnderACommaCulture()
        {
            MaterialParams m = new MaterialParams { ToolDiameters = "0.010 0.020", SlotFPTs = "0.05 0.1" };
            // 0.015 lies between the listed diameters, yet the result is 0.05, the value listed
            // for 0.010, not the 0.075 a straight-line interpolation would give.
            InCulture("de-DE", () => Assert.Equal(0.05, m.CalcFPT("slot", 0.015)));
        }

        // Cut keeps reading after a bad value and returns 1; the others stop with -1.
        [Theory]
        [InlineData("<CuttingParameters><DepthOfCut_m>abc</DepthOfCut_m><WidthOfCut_m>0.002</WidthOfCut_m></CuttingParameters>", 1)]
        [InlineData("<StabilityParameters><Speed>1x</Speed></StabilityParameters>", -1)]
        [InlineData("<HolderParameters><GageLength_m></GageLength_m></HolderParameters>", -1)]
        [InlineData("<MachineParameters><TorqueMax_N-m>abc</TorqueMax_N-m></MachineParameters>", -1)]
        [InlineData("<MaterialParameters><ChipThinning>yes</ChipThinning></MaterialParameters>", -1)]
        [InlineData("<ToolParameters><Diameter_m>0.0.1</Diameter_m></ToolParameters>", -1)]
        public void BadNumberMakesFileReadReportFailure(string xml, int expected)
        {
            // Each root element name picks the class that reads it; the cutting entry also checks
            // that WidthOfCut, which follows the bad DepthOfCut, is still read.
            Dictionary<string, Func<XmlNode, int>> read = new Dictionary<string, Func<XmlNode, int>>
            {
                { "CuttingParameters", n => { CutParams c = new CutParams(); int r = c.FileRead(n); Assert.Equal(0.002, c.WidthOfCut); return (r); } },
                { "StabilityParameters", n => new StabilityParams().FileRead(n) },
                { "HolderParameters", n => new HolderParams().FileRead(n) },
                { "MachineParameters", n => new MachineParams().FileRead(n) },
                { "MaterialParameters", n => new MaterialParams().FileRead(n) },
                { "ToolParameters", n => new ToolParams().FileRead(n) },
            };
            XmlNode node = Node(xml);
            // A root name missing from the table would throw KeyNotFoundException here instead of
            // failing an assertion.
            Assert.Equal(expected, read[node.Name](node));
        }

        [Fact]
        public void TxfPreferencesRoundTripThroughTheDocumentsFolder()
        {
            // The folder must be non-empty and have no trailing separator, since paths are built
            // by appending "\\IxmeLia\\...".
            string docs = ShellFunctions.GetSpecialFolderPath(ShellFunctions.CSIDL_COMMON_DOCUMENTS);
            Assert.True(docs.Length > 0 && !docs.EndsWith("/") && !docs.EndsWith("\\"));
            string file = docs + "\\IxmeLia\\TXF\\TxfPrefs.xml";
            // Whether the folder and the file existed is recorded first, so finally can put things
            // back as they were.
            bool hadDir = Directory.Exists(docs + "\\IxmeLia");
            byte[] old = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                TxfPreferenceParams p = new TxfPreferenceParams { RHPWidth = 321, LobeFitSetRange = 0.75, FtpFolder = "up" };
                p.CustomerList[0] = "Smith & Sons <East>";
                p.PlotSeries[3].LineThickness = 3;
                // FileWrite(0) is expected to write to the fixed TXF path built above.
                p.FileWrite(0);
                Assert.True(File.Exists(file));
                TxfPreferenceParams back = new TxfPreferenceParams();
                Assert.Equal(0, back.FileRead(0, file));
                Assert.Equal(321, back.RHPWidth);
                Assert.Equal(0.75, back.LobeFitSetRange);
                Assert.Equal("up", back.FtpFolder);
                Assert.Equal("Smith & Sons <East>", back.CustomerList[0]);
                Assert.Equal(3, back.PlotSeries[3].LineThickness);
                // SensorFilename is expected to default to the shared databases path under the
                // same documents folder.
                Assert.Equal(docs + "\\IxmeLia\\Shared\\Databases\\IxmeLiaSensorDB.xml", back.SensorFilename);
            }
            finally
            {
                // An existing file gets its old bytes back; otherwise the written file is deleted.
                if (old != null)
                    File.WriteAllBytes(file, old);
                else
                    File.Delete(file);
                // The IxmeLia folder is removed, recursively, only when this run created it.
                if (!hadDir && Directory.Exists(docs + "\\IxmeLia"))
                    Directory.Delete(docs + "\\IxmeLia", true);
            }
        }

        [Theory]
        [InlineData("1,5", 1.5)]
        [InlineData("1.5", 1.5)]
        [InlineData("-2.5e-3", -0.0025)]
        [InlineData("7E+06", 7e6)]
        public void GetDoubleTakesEitherMarkWhateverTheCulture(string text, double expected)
        {
            // Under de-DE, "1,5" and "1.5" both give 1.5, and exponent forms with e or E parse as
            // well.
            InCulture("de-DE", () => Assert.Equal(expected, ParseXML.GetDouble(text)));
        }

        [Theory]
        [InlineData("")]
        [InlineData("1.2.3")]
        [InlineData("abc")]
        public void GetDoubleThrowsOnEmptyOrBadText(string text)
        {
            // ThrowsAny accepts FormatException or any subclass of it.
            Assert.ThrowsAny<FormatException>(() => ParseXML.GetDouble(text));
        }

        // The Mapping names are fields, looked up exactly: "ballnose" is the field, not the
        // BallNose property (which reads 0 while chamfer is set).
        [Fact]
        public void ParseDataReadsTheExactFieldAndFormatsByCode()
        {
            ToolParams t = new ToolParams { ballnose = 1, chamfer = 1, Rougher = 2 };
            // Format code "B" gives 1 for any nonzero value: Rougher is 2 yet reads "1".
            Assert.Equal("1", ParseData.ToString(t, "ballnose", "BallNose", "B"));
            Assert.Equal("1", ParseData.ToString(t, "Rougher", "Rougher", "B"));
            // F8 output keeps a period under de-DE, unlike CutParams and StabilityParams, which
            // write with the thread culture.
            InCulture("de-DE", () => Assert.Equal("0.50000000", ParseData.ToString(new MachineParams { Inertia = 0.5 }, "Inertia", "Inertia_kgm2", "F8")));
        }
    }
}
