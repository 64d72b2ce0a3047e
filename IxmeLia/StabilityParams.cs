/*
 * Holds the settings for a stability calculation: enable values and frequency ranges for six
 * channels, speed and uncertainty values, receptance choices for a holder and up to four adapters,
 * fit and sweep options, and debug values. The constructor allocates every array at a fixed size,
 * and Copy and FileRead index into those arrays without reallocating them, so both rely on the
 * sizes 6, 5 and 15. FileRead and FileWrite map fields to children of a StabilityParameters
 * element. The debug fields are never read or written there and move between instances only
 * through Copy. Reading accepts several element forms for the frequency ranges, but writing emits
 * only the per-channel form.
 */
using System;
using System.Xml;

namespace IxmeLia
{
    //-----------------------------------------------------------------------------
    //StabilityParams
    //-----------------------------------------------------------------------------
    public class StabilityParams
    {
        //channel settings
        public int[] RelFRF;
        /// <summary>
        /// FreqMin and FreqMax hold one range per channel, indexed 0 to 5 like the channel enable
        /// values. FileWrite saves each pair as FrequencyRangeN_Hz with N = index + 1, as text such
        /// as "100 10000".
        /// </summary>
        public int[] FreqMin;
        public int[] FreqMax;
        public int Symmetric;
        //user settings
        public double Speed;
        /// <summary>
        /// Speed and the four uncertainty values are stored with six decimals under element names
        /// equal to the field names.
        /// </summary>
        public double UncertainSpeed;
        public double UncertainDepth;
        public double UncertainWidth;
        public double UncertainResonance;
        /// <summary>
        /// Holds either free text or, when the file held a digit code from 0 to 6, the matching
        /// name that FileRead substitutes. FileWrite stores whatever string is here.
        /// </summary>
        public string ReceptanceArtifact;
        /// <summary>
        /// Index 0 is the holder and indexes 1 to 4 are adapters 1 to 4, matching the
        /// ReceptanceHolder and ReceptanceAdapterN element names. The KTF and CTF arrays use the
        /// same five indexes.
        /// </summary>
        public string[] ReceptanceHolder;
        public string ReceptanceTool;
        public int ReceptanceMethod = 0;//0=Receptance Coupling
        //1=Tap Testing

        //Tap Testing Parameters
        public double TapSeparation = 0.0254;

        //Weak Spring Parameters
        public double WeakSpring = 0.1;

        /// <summary>
        /// These fields are persisted by name. Their initializers match the constructor, which runs
        /// afterwards and so sets the actual starting values.
        /// </summary>
        public int UseModalFit = 0;
        public int ReceptanceFitArtifact = 1;

        public double RenteroDirResolution = 2.5;
        public int Harmonics = 4;
        public int SLE = 0;

        /// <summary>
        /// Allocated with five entries in the constructor. FileRead puts ReceptanceKTF into index 0
        /// and ReceptanceKTF1 to ReceptanceKTF4 into indexes 1 to 4, and the CTF array follows the
        /// same pattern.
        /// </summary>
        public double[] ReceptanceKTF;
        public double[] ReceptanceCTF;

        //debug settings
        public int DebugLength = 10000;
        /// <summary>
        /// The debug values, including every DebugEB entry, start at 10000, except DebugReadEB,
        /// which starts at 0. Copy copies them, but they are never read from or written to XML.
        /// </summary>
        public int DebugOD = 10000;
        public int DebugID = 10000;
        public int DebugMass = 10000;
        public int DebugStiffness = 10000;
        public int DebugRatio = 10000;
        public int DebugDamping = 10000;
        public int DebugReadEB = 0;
        public int[] DebugEB;
        //--------------------------------
        public StabilityParams()
        {
            // The three channel arrays get six slots each. RelFRF keeps its default zeros, while
            // every frequency range starts at 100 to 10000.
            RelFRF = new int[6];
            FreqMin = new int[6];
            FreqMax = new int[6];
            for (int i = 0; i < 6; i++)
            {
                FreqMin[i] = 100;
                FreqMax[i] = 10000;
            }

            Symmetric = 0;

            ReceptanceMethod = 0;
            Speed = 0;
            UncertainSpeed = 0;
            UncertainDepth = 0;
            UncertainWidth = 0;
            UncertainResonance = 0;
            ReceptanceArtifact = "";
            // Every holder and adapter string starts empty rather than null, so each
            // ReceptanceAdapterN element is written with empty content until a value is set.
            ReceptanceHolder = new string[5];
            ReceptanceKTF = new double[5];
            ReceptanceCTF = new double[5];
            for (int i = 0; i < 5; i++)
            {
                ReceptanceHolder[i] = "";
                ReceptanceKTF[i] = 0;
                ReceptanceCTF[i] = 0;
            }
            ReceptanceTool = "";

            UseModalFit = 0;
            ReceptanceFitArtifact = 1;
            RenteroDirResolution = 2.5;
            Harmonics = 4;
            SLE = 0;

            //Tap Testing Parameters
            TapSeparation = 0.0254;

            //Weak Spring Parameters
            WeakSpring = 0.1;

            DebugLength = 10000;
            DebugOD = 10000;
            DebugID = 10000;
            DebugMass = 10000;
            DebugStiffness = 10000;
            DebugRatio = 10000;
            DebugDamping = 10000;
            DebugReadEB = 0;
            DebugEB = new int[15];
            for (int i = 0; i < 15; i++)
            {
                DebugEB[i] = 10000;
            }
        }//StabilityParams
        //----------------------------
        public void Copy(StabilityParams c)
        {
            // Copies into this instance's existing arrays element by element rather than taking
            // c's arrays, so later changes to c's arrays do not show up here. Both instances need
            // arrays at least 6, 5 and 15 long, which the constructor provides.
            for (int i = 0; i < 6; i++)
            {
                RelFRF[i] = c.RelFRF[i];
            }
            for (int i = 0; i < 6; i++)
            {
                FreqMin[i] = c.FreqMin[i];
            }
            for (int i = 0; i < 6; i++)
            {
                FreqMax[i] = c.FreqMax[i];
            }

            Symmetric = c.Symmetric;

            Speed = c.Speed;
            UncertainSpeed = c.UncertainSpeed;
            UncertainDepth = c.UncertainDepth;
            UncertainWidth = c.UncertainWidth;
            UncertainResonance = c.UncertainResonance;
            ReceptanceMethod = c.ReceptanceMethod;
            ReceptanceArtifact = c.ReceptanceArtifact;
            for (int i = 0; i < 5; i++)
            {
                ReceptanceHolder[i] = c.ReceptanceHolder[i];
                ReceptanceKTF[i] = c.ReceptanceKTF[i];
                ReceptanceCTF[i] = c.ReceptanceCTF[i];
            }
            ReceptanceTool = c.ReceptanceTool;

            UseModalFit = c.UseModalFit;
            ReceptanceFitArtifact = c.ReceptanceFitArtifact;
            RenteroDirResolution = c.RenteroDirResolution;
            Harmonics = c.Harmonics;
            SLE = c.SLE;

            TapSeparation = c.TapSeparation;

            WeakSpring = c.WeakSpring;

            DebugLength = c.DebugLength;
            DebugOD = c.DebugOD;
            DebugID = c.DebugID;
            DebugMass = c.DebugMass;
            DebugStiffness = c.DebugStiffness;
            DebugRatio = c.DebugRatio;
            DebugDamping = c.DebugDamping;
            DebugReadEB = c.DebugReadEB;
            for (int i = 0; i < 15; i++)
            {
                DebugEB[i] = c.DebugEB[i];
            }
        }//Copy
        //---------------------------
        public int FileRead(XmlNode Node)
        {
            // Reads the children of a StabilityParameters element in document order, sets the
            // matching fields and ignores unknown names. Unlike CutParams.FileRead, the first
            // conversion error returns -1 at once. Fields from earlier children keep their new
            // values and later children are not read. A wrong element name also gives -1, and 0
            // means every child was handled.
            if (Node.Name != "StabilityParameters") return -1;

            XmlNode N = Node.FirstChild;
            for (; N != null; N = N.NextSibling)//N=next element
            {
                try
                {
                    switch (N.Name)
                    {

                        case "EnableChannel1RelFRF":
                            // Each enable value goes into the slot one below its channel number,
                            // so EnableChannel3RelFRF sets RelFRF[2].
                            RelFRF[0] = System.Convert.ToInt32(N.InnerXml);
                            break;
                        case "EnableChannel2RelFRF":
                            RelFRF[1] = System.Convert.ToInt32(N.InnerXml);
                            break;
                        case "EnableChannel3RelFRF":
                            RelFRF[2] = System.Convert.ToInt32(N.InnerXml);
                            break;
                        case "EnableChannel4RelFRF":
                            RelFRF[3] = System.Convert.ToInt32(N.InnerXml);
                            break;
                        case "EnableChannel5RelFRF":
                            RelFRF[4] = System.Convert.ToInt32(N.InnerXml);
                            break;
                        case "EnableChannel6RelFRF":
                            RelFRF[5] = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "Symmetric":
                            Symmetric = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "Speed":
                            Speed = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "UncertainSpeed":
                            UncertainSpeed = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "UncertainDepth":
                            UncertainDepth = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "UncertainWidth":
                            UncertainWidth = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "UncertainResonance":
                            UncertainResonance = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceArtifact":
                            // Only text of exactly "0" to "6" is replaced by a fixed name below,
                            // and any other text is kept as it is. FileWrite then writes that
                            // name, so after a save and reload the digit code is gone.
                            ReceptanceArtifact = N.InnerText;
                            if (ReceptanceArtifact == "0")
                                ReceptanceArtifact = "Mikron Artifact";
                            if (ReceptanceArtifact == "1")
                                ReceptanceArtifact = "HSK63 Artifact";
                            if (ReceptanceArtifact == "2")
                                ReceptanceArtifact = "HSK100 Artifact";
                            if (ReceptanceArtifact == "3")
                                ReceptanceArtifact = "CAT40 Artifact";
                            if (ReceptanceArtifact == "4")
                                ReceptanceArtifact = "CAT50 Artifact";
                            if (ReceptanceArtifact == "5")
                                ReceptanceArtifact = "HSK63A Short";
                            if (ReceptanceArtifact == "6")
                                ReceptanceArtifact = "HSK63A Long";
                            break;
                        case "ReceptanceHolder":
                            ReceptanceHolder[0] = N.InnerText;
                            break;
                        case "ReceptanceAdapter1":
                            ReceptanceHolder[1] = N.InnerText;
                            break;
                        case "ReceptanceAdapter2":
                            ReceptanceHolder[2] = N.InnerText;
                            break;
                        case "ReceptanceAdapter3":
                            ReceptanceHolder[3] = N.InnerText;
                            break;
                        case "ReceptanceAdapter4":
                            ReceptanceHolder[4] = N.InnerText;
                            break;

                        case "ReceptanceKTF":
                            ReceptanceKTF[0] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceKTF1":
                            ReceptanceKTF[1] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceKTF2":
                            ReceptanceKTF[2] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceKTF3":
                            ReceptanceKTF[3] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceKTF4":
                            ReceptanceKTF[4] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceCTF":
                            ReceptanceCTF[0] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceCTF1":
                            ReceptanceCTF[1] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceCTF2":
                            ReceptanceCTF[2] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceCTF3":
                            ReceptanceCTF[3] = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "ReceptanceCTF4":
                            ReceptanceCTF[4] = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "ReceptanceMethod":
                            // Parsed as a double and then cast, so a stored 1.0 and a stored 1.9
                            // both give 1, because the cast truncates toward zero.
                            ReceptanceMethod = (int)ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "ReceptanceTool":
                            ReceptanceTool = N.InnerText;
                            break;

                        case "ToolFrequencyRange_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                // The text is split on single spaces and the first two parts are
                                // used, so "100 10000" gives FreqMin[0] = 100 and FreqMax[0] =
                                // 10000. Two spaces produce an empty second part, and a lone
                                // number leaves no s[1]. Either way the read throws after
                                // FreqMin[0] is already set, so the method returns -1 with only
                                // the minimum changed.
                                FreqMin[0] = System.Convert.ToInt32(s[0]);
                                FreqMax[0] = System.Convert.ToInt32(s[1]);
                                // The tool range is applied to both channels 0 and 1. The work and
                                // cross elements below do the same for channels 2 and 3 and for
                                // channels 4 and 5.
                                FreqMin[1] = FreqMin[0];
                                FreqMax[1] = FreqMax[0];
                            }
                            break;
                        case "WorkFrequencyRange_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[2] = System.Convert.ToInt32(s[0]);
                                FreqMax[2] = System.Convert.ToInt32(s[1]);
                                FreqMin[3] = FreqMin[2];
                                FreqMax[3] = FreqMax[2];
                            }
                            break;
                        case "CrossFrequencyRange_Hz":
                            {
                                String[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[4] = System.Convert.ToInt32(s[0]);
                                FreqMax[4] = System.Convert.ToInt32(s[1]);
                                FreqMin[5] = FreqMin[4];
                                FreqMax[5] = FreqMax[4];
                            }
                            break;

                        case "FrequencyRange1_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                // This per-channel form sets only index N - 1. When both this form
                                // and a paired form appear, the later element in the document
                                // wins, because each simply overwrites its slots.
                                FreqMin[0] = System.Convert.ToInt32(s[0]);
                                FreqMax[0] = System.Convert.ToInt32(s[1]);
                            }
                            break;
                        case "FrequencyRange2_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[1] = System.Convert.ToInt32(s[0]);
                                FreqMax[1] = System.Convert.ToInt32(s[1]);
                            }
                            break;
                        case "FrequencyRange3_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[2] = System.Convert.ToInt32(s[0]);
                                FreqMax[2] = System.Convert.ToInt32(s[1]);
                            }
                            break;
                        case "FrequencyRange4_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[3] = System.Convert.ToInt32(s[0]);
                                FreqMax[3] = System.Convert.ToInt32(s[1]);
                            }
                            break;
                        case "FrequencyRange5_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[4] = System.Convert.ToInt32(s[0]);
                                FreqMax[4] = System.Convert.ToInt32(s[1]);
                            }
                            break;
                        case "FrequencyRange6_Hz":
                            {
                                string[] s;
                                s = N.InnerXml.Split(' ');
                                FreqMin[5] = System.Convert.ToInt32(s[0]);
                                FreqMax[5] = System.Convert.ToInt32(s[1]);
                            }
                            break;

                        case "UseModalFit":
                            // Integer fields go through Convert.ToInt32, so a decimal such as
                            // "1.5" throws and ends the whole read with -1.
                            UseModalFit = System.Convert.ToInt32(N.InnerXml);
                            break;

                        case "ReceptanceFitArtifact":
                            ReceptanceFitArtifact = Convert.ToInt32(N.InnerXml);
                            break;

                        case "RenteroDirResolution_deg":
                            // Read as a double. FileWrite stores it with three decimals, so any
                            // finer resolution is rounded on save.
                            RenteroDirResolution = ParseXML.GetDouble(N.InnerXml);
                            break;
                        case "Harmonics":
                            Harmonics = Convert.ToInt32(N.InnerXml);
                            break;
                        case "SLE":
                            SLE = Convert.ToInt32(N.InnerXml);
                            break;

                        case "TapSeparation":
                            TapSeparation = ParseXML.GetDouble(N.InnerXml);
                            break;

                        case "WeakSpring":
                            WeakSpring = ParseXML.GetDouble(N.InnerXml);
                            break;

                    }//switch
                }
                catch
                {
                    return -1;
                }
            }//for
            return 0;
        }//Read
        //---------------------------------
        public void FileWrite(XmlTextWriter w)
        {
            // <StabilityParameters>
            w.WriteStartElement("", "StabilityParameters", "");

            // FileRead matches elements by name, so the order here only matters between
            // overlapping frequency elements, and this method writes just the per-channel form.
            // The debug fields are left out.
            w.WriteElementString("EnableChannel1RelFRF", RelFRF[0].ToString());
            w.WriteElementString("EnableChannel2RelFRF", RelFRF[1].ToString());
            w.WriteElementString("EnableChannel3RelFRF", RelFRF[2].ToString());
            w.WriteElementString("EnableChannel4RelFRF", RelFRF[3].ToString());
            w.WriteElementString("EnableChannel5RelFRF", RelFRF[4].ToString());
            w.WriteElementString("EnableChannel6RelFRF", RelFRF[5].ToString());

            w.WriteElementString("Symmetric", Symmetric.ToString());

            // Six fixed decimals, so a Speed of 12000 is written as 12000.000000 and anything
            // finer than 0.000001 is rounded away.
            w.WriteElementString("Speed", Speed.ToString("F6"));
            w.WriteElementString("UncertainSpeed", UncertainSpeed.ToString("F6"));
            w.WriteElementString("UncertainDepth", UncertainDepth.ToString("F6"));
            w.WriteElementString("UncertainWidth", UncertainWidth.ToString("F6"));
            w.WriteElementString("UncertainResonance", UncertainResonance.ToString("F6"));
            w.WriteElementString("ReceptanceArtifact", ReceptanceArtifact);
            w.WriteElementString("ReceptanceHolder", ReceptanceHolder[0]);
            w.WriteElementString("ReceptanceAdapter1", ReceptanceHolder[1]);
            w.WriteElementString("ReceptanceAdapter2", ReceptanceHolder[2]);
            w.WriteElementString("ReceptanceAdapter3", ReceptanceHolder[3]);
            w.WriteElementString("ReceptanceAdapter4", ReceptanceHolder[4]);
            // KTF and CTF use the default ToString format rather than a fixed number of decimals,
            // so a very small value keeps its exponent form, such as 1E-07.
            w.WriteElementString("ReceptanceKTF", ReceptanceKTF[0].ToString());
            w.WriteElementString("ReceptanceKTF1", ReceptanceKTF[1].ToString());
            w.WriteElementString("ReceptanceKTF2", ReceptanceKTF[2].ToString());
            w.WriteElementString("ReceptanceKTF3", ReceptanceKTF[3].ToString());
            w.WriteElementString("ReceptanceKTF4", ReceptanceKTF[4].ToString());
            w.WriteElementString("ReceptanceCTF", ReceptanceCTF[0].ToString());
            w.WriteElementString("ReceptanceCTF1", ReceptanceCTF[1].ToString());
            w.WriteElementString("ReceptanceCTF2", ReceptanceCTF[2].ToString());
            w.WriteElementString("ReceptanceCTF3", ReceptanceCTF[3].ToString());
            w.WriteElementString("ReceptanceCTF4", ReceptanceCTF[4].ToString());

            w.WriteElementString("ReceptanceMethod", ReceptanceMethod.ToString());

            w.WriteElementString("ReceptanceTool", ReceptanceTool);
            for (int i = 0; i < 6; i++)
            {
                // Always writes six FrequencyRangeN_Hz elements, N from 1 to 6, each as min and
                // max joined by one space, so FileRead's Split(' ') finds exactly two parts. The
                // Tool, Work and Cross forms are never written.
                w.WriteElementString("FrequencyRange" + (i + 1).ToString() + "_Hz", (FreqMin[i]).ToString() + " " + FreqMax[i].ToString());
            }//for
            w.WriteElementString("UseModalFit", UseModalFit.ToString());
            w.WriteElementString("ReceptanceFitArtifact", ReceptanceFitArtifact.ToString());
            w.WriteElementString("Harmonics", Harmonics.ToString());
            w.WriteElementString("SLE", SLE.ToString());
            // Three decimals, so the default 2.5 is written as 2.500. Tap separation and weak
            // spring below use six decimals.
            w.WriteElementString("RenteroDirResolution_deg", RenteroDirResolution.ToString("F3"));
            w.WriteElementString("TapSeparation", TapSeparation.ToString("F6"));
            w.WriteElementString("WeakSpring", WeakSpring.ToString("F6"));
            // </StabilityParameters>
            w.WriteEndElement();
        }//Write
    }//StabilityParams

}//namespace
