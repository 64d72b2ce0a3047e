/*
 * Holds the descriptive strings and numeric limits of one machine spindle, plus a
 * torque-versus-speed curve kept as two parallel arrays, and moves them to and from a
 * MachineParameters XML element. Reading and writing both go through the Mapping table, which ties
 * each field name to an XML element name and to a format code handed to ParseData. FileRead also
 * accepts a second set of element names through its switch, then normalises the result with
 * FixInterface and ClearNegativeValues. Compare sorts two objects into a match on identifying
 * names, on data, on both or on neither, and Equals and GetHashCode build on it. For searching,
 * ClearForSearch turns an object into a template in which empty strings and -1 mean any value, and
 * CompareSearch checks candidates against it.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

namespace IxmeLia
{
    public class MachineParams
    {
        /// <summary>
        /// CustName, Model, Manufacturer, Vintage, SerialNumber and MachineOption form the names
        /// group in Compare and CompareSearch; Comments, UUID and MachType count with the data
        /// group instead.
        /// </summary>
        public string CustName;
        public string Comments;
        public string Manufacturer;
        public string Model;
        public string Vintage;
        public string SerialNumber;
        public string MachineOption;
        public string MachType;

        /// <summary>
        /// Tool interface as text; after a read, FixInterface replaces the digit codes 0 to 5 with
        /// names.
        /// </summary>
        public string Interface;
        /// <summary>
        /// ClearForSearch sets each numeric field to -1, which CompareSearch reads as no
        /// constraint, and ClearNegativeValues turns any negative value back to 0.
        /// </summary>
        public int SpindleNumber;
        public int MaxSpeed;
        public int MinSpeed;
        public double Bandwidth;
        public double Inertia;
        public double Power;
        public double TorqueMax;
        public double MaxMoment;
        public double MaxLinFeed;
        public double MaxLinAccel;
        public double MaxRotFeed;
        public double MaxRotAccel;
        public double FrontBearing;
        public double BearingSpan;
        public double Rate;
        public string RateUnits;
        public string UUID;

        /// <summary>
        /// Parallel arrays: TorqueSpeed[i] is a spindle speed and TorqueValue[i] the torque at that
        /// speed. Both are null when no curve is known; CalculateTorque, Compare and FileWrite
        /// index both with the same i, so they are expected to have the same length.
        /// </summary>
        public int[] TorqueSpeed;
        public double[] TorqueValue;

        /// <summary>
        /// Unlike Clear, this gives a usable default machine: Model "Default Machine", a speed
        /// range of 1000 to 30000, FrontBearing 0.5, BearingSpan 1.0 and MaxMoment 5.0, with the
        /// other numbers at 0 and no torque curve.
        /// </summary>
        public MachineParams()
        {
            CustName = "";
            Comments = "";
            Manufacturer = "";
            Model = "Default Machine";
            Vintage = "";
            UUID = "";

            MachineOption = "";
            MachType = "";

            SerialNumber = "";
            SpindleNumber = 0;
            MinSpeed = 1000;
            MaxSpeed = 30000;

            Bandwidth = 0.0;
            Inertia = 0.0;

            MaxLinFeed = 0.0;
            MaxLinAccel = 0.0;
            MaxRotFeed = 0.0;
            MaxRotAccel = 0.0;
            FrontBearing = 0.5;
            BearingSpan = 1.0;
            MaxMoment = 5.0;

            Interface = "";
            Rate = 0;
            RateUnits = "";

            Power = 0.0;
            TorqueMax = 0.0;

            TorqueSpeed = null;
            TorqueValue = null;
        }

        /// <summary>
        /// Builds a comma-separated label from Manufacturer, Model, Vintage, SerialNumber and
        /// MachineOption, writing every separator even for empty fields, and wraps the list in
        /// parentheses after CustName when that is set. Example: CustName "Shop", Manufacturer
        /// "Maker", Model "X5" and the rest empty give "Shop (Maker, X5, , , )"; without CustName
        /// the result is "Maker, X5, , , ".
        /// </summary>
        public string LongName()
        {
            string LN = "";
            if (CustName.Length > 0)
                LN = CustName + " (";
            if (Manufacturer.Length > 0)
                LN += Manufacturer;
            LN += ", ";
            if (Model.Length > 0)
                LN += Model;
            LN += ", ";
            if (Vintage.Length > 0)
                LN += Vintage;
            LN += ", ";
            if (SerialNumber.Length > 0)
                LN += SerialNumber;
            LN += ", ";
            if (MachineOption.Length > 0)
                LN += MachineOption;
            if (CustName.Length > 0)
                LN += ")";
            return LN;
        }

        /// <summary>
        /// Sets every field to an empty string, zero or null, except Model, which keeps its current
        /// value. The result therefore differs from a new object, whose constructor sets nonzero
        /// speeds and bearing values.
        /// </summary>
        public void Clear()
        {
            CustName = "";
            Comments = "";
            Manufacturer = "";
            UUID = "";
            Vintage = "";
            MachineOption = "";
            MachType = "";
            SerialNumber = "";
            SpindleNumber = 0;
            MinSpeed = 0;
            MaxSpeed = 0;
            MaxLinFeed = 0.0;
            MaxLinAccel = 0.0;
            MaxRotFeed = 0.0;
            MaxRotAccel = 0.0;
            FrontBearing = 0.0;
            BearingSpan = 0.0;
            MaxMoment = 0.0;
            Interface = "";
            Rate = 0;
            RateUnits = "";

            Bandwidth = 0.0;
            Inertia = 0.0;
            Power = 0.0;
            TorqueMax = 0.0;
            TorqueSpeed = null;
            TorqueValue = null;
        }

        /// <summary>
        /// Turns the object into an empty search template for CompareSearch. Strings become empty,
        /// which CompareSearchStrings treats as matching anything, and numbers become -1, which the
        /// Near overloads skip when called with IgnoreNegative true. Unlike Clear, Model is emptied
        /// too.
        /// </summary>
        public void ClearForSearch()
        {
            CustName = "";
            Comments = "";
            Manufacturer = "";
            Model = "";
            UUID = "";
            Vintage = "";
            MachineOption = "";
            MachType = "";
            SerialNumber = "";
            SpindleNumber = -1;
            MinSpeed = -1;
            MaxSpeed = -1;
            MaxLinFeed = -1.0;
            MaxLinAccel = -1.0;
            MaxRotFeed = -1.0;
            MaxRotAccel = -1.0;
            FrontBearing = -1.0;
            BearingSpan = -1.0;
            MaxMoment = -1.0;
            Interface = "";
            Rate = -1;
            RateUnits = "";

            Bandwidth = -1.0;
            Inertia = -1.0;
            Power = -1.0;
            TorqueMax = -1.0;
            TorqueSpeed = null;
            TorqueValue = null;
        }

        /// <summary>
        /// Clamps each numeric field below zero to zero, so leftover -1 search markers or negative
        /// file values do not survive; strings and the torque arrays are not touched. FileRead
        /// calls it after parsing and FileWrite before writing.
        /// </summary>
        public void ClearNegativeValues()
        {
            if (SpindleNumber < 0)
                SpindleNumber = 0;
            if (MinSpeed < 0)
                MinSpeed = 0;
            if (MaxSpeed < 0)
                MaxSpeed = 0;
            if (MaxLinFeed < 0.0)
                MaxLinFeed = 0.0;
            if (MaxLinAccel < 0.0)
                MaxLinAccel = 0.0;
            if (MaxRotFeed < 0.0)
                MaxRotFeed = 0.0;
            if (MaxRotAccel < 0.0)
                MaxRotAccel = 0.0;
            if (FrontBearing < 0.0)
                FrontBearing = 0.0;
            if (BearingSpan < 0.0)
                BearingSpan = 0.0;
            if (MaxMoment < 0.0)
                MaxMoment = 0.0;
            if (Rate < 0.0)
                Rate = 0.0;

            if (Bandwidth < 0.0)
                Bandwidth = 0.0;
            if (Inertia < 0.0)
                Inertia = 0.0;
            if (Power < 0.0)
                Power = 0.0;
            if (TorqueMax < 0.0)
                TorqueMax = 0.0;
        }

        /// <summary>
        /// One row per persisted field. In the code here, column 0 is the field name passed to
        /// ParseData, column 2 the XML element name and column 3 the format code for ParseData.
        /// FileRead matches incoming element names against column 2, and FileWrite emits rows in
        /// table order, skipping rows with an empty column 2 (the two torque arrays and the last
        /// row); the torque curve is written separately under TorqueLimits.
        /// </summary>
        public static string[,] Mapping =
        {
	        {"CustName","Customer Name","CustName","S","",""},			        
	        {"Comments","Comments","Comments","S","",""},
	        {"Manufacturer","Manufacturer","Manufacturer","S","Manufacturer","U"},
	        {"Model","Model","Model","S","Model","U"},
	        {"Vintage","Vintage","Vintage","S","Vintage","U"},
	        {"SerialNumber","Serial Number","SerialNumber","S","SerialNumber","U"},
	        {"MachineOption","Machine Option","MachineOption","S","MachineOption","U"},       
	        {"MachType","Machine Type","MachType","S","MachineType",""},	        
	        {"Interface","Spindle Interface","Interface","S","SpindleInterface",""},
	        {"SpindleNumber","Spindle Number","SpindleNumber","S","SpindleNumber",""},
	        {"MaxSpeed","Spindle Speed Max","SpeedMax_rpm","I","SpindleSpeedMax",""},
	        {"MinSpeed","Spindle Speed Min","SpeedMin_rpm","I","SpindleSpeedMin",""},

	        {"Bandwidth","Bandwidth","Bandwidth_hz","F8","",""},
	        {"Inertia","Inertia","Inertia_kgm2","F8","",""},	        
	        {"Power","Power Max","PowerMax_W","F8","PowerMax",""},	        
	        {"TorqueMax","Torque Max","TorqueMax_N-m","F6","TorqueMax",""},
	        {"TorqueSpeed","","","","",""},
	        {"TorqueValue","","","","",""},
	        {"MaxMoment","Bending Moment Max","MomentMax_N-m","F6","MomentMax",""},
	        
	        {"MaxLinFeed","Linear Feedrate Max","LinFeedMax_mpers","F6","LinearFeedrateMax",""},
	        {"MaxLinAccel","Linear Acceleration Max","LinAccelMax_mpers2","F6","LinearAccelerationMax",""},
	        {"MaxRotFeed","Rotary Feedrate Max","RotFeedMax_degpers","F6","RotaryFeedrateMax",""},
	        {"MaxRotAccel","Rotary Acceleration Max","RotAccelMax_degpers2","F6","RotaryAccelerationMax",""},
	        {"FrontBearing","Front Bearing Distance","FrontBearing_m","F6","FrontBearingDistance",""},
	        {"BearingSpan","Bearing Span","BearingSpan_m","F6","BearingSpan",""},
	        {"Rate","Machine Rate","Rate","F6","MachineRate",""},
	        {"RateUnits","Machine Rate Units","RateUnits","S","MachineRateUnits",""},

	        {"UUID","UUID","UUID","S","",""},
 	        {"","","","S","ArtifactMeasure",""}
        };

        /// <summary>
        /// Copies every field from M. The torque arrays are rebuilt element by element, so this
        /// object gets its own arrays and later changes to M's arrays do not reach it. Copying an
        /// object onto itself returns at once.
        /// </summary>
        public void Copy(MachineParams M)
        {
            if (M == this)
                return;

            CustName = M.CustName;
            Comments = M.Comments;
            Manufacturer = M.Manufacturer;
            Model = M.Model;
            UUID = M.UUID;
            Vintage = M.Vintage;
            MachineOption = M.MachineOption;
            MachType = M.MachType;
            SerialNumber = M.SerialNumber;
            SpindleNumber = M.SpindleNumber;
            MinSpeed = M.MinSpeed;
            MaxSpeed = M.MaxSpeed;
            MaxLinFeed = M.MaxLinFeed;
            MaxLinAccel = M.MaxLinAccel;
            MaxRotFeed = M.MaxRotFeed;
            MaxRotAccel = M.MaxRotAccel;
            FrontBearing = M.FrontBearing;
            BearingSpan = M.BearingSpan;
            MaxMoment = M.MaxMoment;
            Interface = M.Interface;

            Rate = M.Rate;
            RateUnits = M.RateUnits;

            Bandwidth = M.Bandwidth;
            Inertia = M.Inertia;
            Power = M.Power;
            TorqueMax = M.TorqueMax;

            if (M.TorqueSpeed == null)
                TorqueSpeed = null;
            else
            {
                TorqueSpeed = new int[M.TorqueSpeed.Length];
                for (int i = 0; i < M.TorqueSpeed.Length; ++i)
                    TorqueSpeed[i] = M.TorqueSpeed[i];
            }

            if (M.TorqueValue == null)
                TorqueValue = null;
            else
            {
                TorqueValue = new double[M.TorqueValue.Length];
                for (int i = 0; i < M.TorqueValue.Length; ++i)
                    TorqueValue[i] = M.TorqueValue[i];
            }
        }

        /// <summary>
        /// Interpolates linearly along the torque curve, treating speed 0 with torque 0 as the
        /// point before the first entry. It uses the first segment whose start is at or below Speed
        /// and whose end is at or above it, and returns 0.0 when there is no curve. Example with
        /// speeds {1000, 5000} and torques {10, 20}: Speed 500 gives 0 + 10 * 500/1000 = 5; Speed
        /// 3000 gives 10 + (20 - 10) * 2000/4000 = 15; Speed 6000 gives 0.0.
        /// </summary>
        public double CalculateTorque(double Speed)
        {
            if (TorqueSpeed == null || TorqueValue == null)
                return 0.0;
            if (TorqueSpeed.Length < 1 || TorqueValue.Length < 1)
                return 0.0;
            // Start point of the current segment; the first segment runs from the origin to the
            // first listed point.
            double Speed0 = 0.0;
            double Value0 = 0.0;
            for (int i = 0; i < TorqueSpeed.Length; ++i)
            {
                if (Speed0 <= Speed && TorqueSpeed[i] >= Speed)
                    return Value0 + (TorqueValue[i] - Value0) * ((Speed - Speed0) / (TorqueSpeed[i] - Speed0));
                Speed0 = TorqueSpeed[i];
                Value0 = TorqueValue[i];
            }
            // Reached when no segment brackets Speed, such as a speed above the last listed entry.
            return 0.0;
        }

        /// <summary>
        /// Equal only when Compare reports a full match (3), that is, when all names and data agree
        /// within Compare's tolerances. An argument that is not a MachineParams, including null,
        /// gives false.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if ((obj is MachineParams) && (Compare(obj) == 3))
                return true;
            return false;
        }

        /// <summary>
        /// Hashes only Model, ignoring case. Objects that are Equal have Models that match ignoring
        /// case, so they get the same hash, as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Model);
        }

        /// <summary>
        /// Case-insensitive ordinal equality, used by Compare for every string field.
        /// </summary>
        public bool CompareStrings(string S1, string S2)
        {
            if (S1.Equals(S2, StringComparison.OrdinalIgnoreCase))
                return true;
            return false;
        }

        /// <summary>
        /// S1 is the candidate's value and S2 the template's. An empty template string matches
        /// anything; otherwise S2 must occur inside S1 ignoring case, so a template "hsk" matches
        /// "HSK63".
        /// </summary>
        public bool CompareSearchStrings(string S1, string S2)
        {
            if (S2.CompareTo("") == 0 || S1.IndexOf(S2, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            return false;
        }

        /// <summary>
        /// Compares obj with this object field by field and returns 3 when both groups match, 2
        /// when only the data group matches, 1 when only the names group matches and 0 when neither
        /// does. The names group is CustName, Model, Manufacturer, Vintage, SerialNumber and
        /// MachineOption; everything else, including Comments, UUID and the torque curve, counts as
        /// data. obj is cast without a check, so it must be a MachineParams.
        /// </summary>
        public int Compare(System.Object obj)
        {
            int i;
            int matchNames = 1;
            int matchData = 1;
            MachineParams M = (MachineParams)obj;
            // Relative tolerance of 0.02% for doubles, measured against this object's value.
            // Example: with Power 1000 here, M.Power passes from 999.8 to 1000.2; a value of 0
            // here needs exactly 0 in M.
            double Tol = 0.0002;
            double TolDown = (1.0 - Tol);
            double TolUp = (1.0 + Tol);

            if (!CompareStrings(M.CustName, CustName))
                matchNames = 0;
            if (!CompareStrings(M.Model, Model))
                matchNames = 0;
            if (!CompareStrings(M.Manufacturer, Manufacturer))
                matchNames = 0;
            if (!CompareStrings(M.Vintage, Vintage))
                matchNames = 0;
            if (!CompareStrings(M.SerialNumber, SerialNumber))
                matchNames = 0;
            if (!CompareStrings(M.MachineOption, MachineOption))
                matchNames = 0;

            if (!CompareStrings(M.Comments, Comments))
                matchData = 0;
            if (!CompareStrings(M.UUID, UUID))
                matchData = 0;

            if (!CompareStrings(M.MachType, MachType))
                matchData = 0;
            // Integers are compared exactly; with IgnoreNegative false, a -1 here matches only -1.
            if (!Near(M.SpindleNumber, SpindleNumber, false))
                matchData = 0;
            if (!Near(M.MinSpeed, MinSpeed, false))
                matchData = 0;
            if (!Near(M.MaxSpeed, MaxSpeed, false))
                matchData = 0;
            if (!Near(M.MaxLinFeed, MaxLinFeed, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.MaxLinAccel, MaxLinAccel, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.MaxRotFeed, MaxRotFeed, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.MaxRotAccel, MaxRotAccel, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.FrontBearing, FrontBearing, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.BearingSpan, BearingSpan, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.MaxMoment, MaxMoment, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.Bandwidth, Bandwidth, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.Inertia, Inertia, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.Power, Power, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.TorqueMax, TorqueMax, TolDown, TolUp, false))
                matchData = 0;
            if (!Near(M.Rate, Rate, TolDown, TolUp, false))
                matchData = 0;

            if (!CompareStrings(M.Interface, Interface))
                matchData = 0;
            if (!CompareStrings(M.RateUnits, RateUnits))
                matchData = 0;

            // Torque curves match only when both are null, or both have the same length, identical
            // speeds at each index and torques within the same relative tolerance.
            if (M.TorqueSpeed == null)
            {
                if (TorqueSpeed != null)
                    matchData = 0;
            }
            else
            {
                if (TorqueSpeed == null)
                    matchData = 0;
                else
                {
                    if (M.TorqueSpeed.Length != TorqueSpeed.Length)
                        matchData = 0;
                    else
                    {
                        for (i = 0; i < M.TorqueSpeed.Length; ++i)
                        {
                            if (M.TorqueSpeed[i] != TorqueSpeed[i])
                                matchData = 0;
                            if (M.TorqueValue[i] < (TorqueValue[i] * TolDown) || M.TorqueValue[i] > (TorqueValue[i] * TolUp))
                                matchData = 0;
                        }
                    }
                }
            }
            if (matchNames == 1 && matchData == 1)
                return 3;
            if (matchNames == 0 && matchData == 1)
                return 2;
            if (matchNames == 1 && matchData == 0)
                return 1;
            return 0;
        }

        /// <summary>
        /// Checks candidate obj against this object used as a search template, usually one prepared
        /// by ClearForSearch, and returns 3, 2, 1 or 0 with the same meaning as Compare. Template
        /// strings match as case-insensitive substrings, and negative template numbers are ignored.
        /// So a cleared template with only Model set to "x5" returns 3 for any candidate whose
        /// Model contains "X5". The torque curve is not compared.
        /// </summary>
        public int CompareSearch(System.Object obj)
        {
            int matchNames = 1;
            int matchData = 1;
            MachineParams M = (MachineParams)obj;
            // One part in a million: a template double of 24000 accepts about 23999.976 to
            // 24000.024, while integer fields such as MaxSpeed must match exactly.
            double Tol = 0.000001;
            double TolDown = (1.0 - Tol);
            double TolUp = (1.0 + Tol);

            if (!CompareSearchStrings(M.CustName, CustName))
                matchNames = 0;
            if (!CompareSearchStrings(M.Model, Model))
                matchNames = 0;
            if (!CompareSearchStrings(M.Manufacturer, Manufacturer))
                matchNames = 0;
            if (!CompareSearchStrings(M.Vintage, Vintage))
                matchNames = 0;
            if (!CompareSearchStrings(M.SerialNumber, SerialNumber))
                matchNames = 0;
            if (!CompareSearchStrings(M.MachineOption, MachineOption))
                matchNames = 0;

            if (!CompareSearchStrings(M.Comments, Comments))
                matchData = 0;
            if (!CompareSearchStrings(M.UUID, UUID))
                matchData = 0;
            if (!CompareSearchStrings(M.MachType, MachType))
                matchData = 0;

            if (!Near(M.SpindleNumber, SpindleNumber, true))
                matchData = 0;
            if (!Near(M.MinSpeed, MinSpeed, true))
                matchData = 0;
            if (!Near(M.MaxSpeed, MaxSpeed, true))
                matchData = 0;
            if (!Near(M.MaxLinFeed, MaxLinFeed, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.MaxLinAccel, MaxLinAccel, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.MaxRotFeed, MaxRotFeed, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.MaxRotAccel, MaxRotAccel, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.FrontBearing, FrontBearing, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.BearingSpan, BearingSpan, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.MaxMoment, MaxMoment, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.Bandwidth, Bandwidth, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.Inertia, Inertia, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.Power, Power, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.TorqueMax, TorqueMax, TolDown, TolUp, true))
                matchData = 0;
            if (!Near(M.Rate, Rate, TolDown, TolUp, true))
                matchData = 0;

            if (!CompareSearchStrings(M.Interface, Interface))
                matchData = 0;
            if (!CompareSearchStrings(M.RateUnits, RateUnits))
                matchData = 0;

            if (matchNames == 1 && matchData == 1)
                return 3;
            if (matchNames == 0 && matchData == 1)
                return 2;
            if (matchNames == 1 && matchData == 0)
                return 1;
            return 0;
        }

        /// <summary>
        /// Val2 is the reference; Min and Max are factors just below and above 1. For Val2 at or
        /// above zero, Val1 must lie in [Val2*Min, Val2*Max]. For a negative Val2 the products swap
        /// order, so the test is mirrored: with Val2 -100, Min 0.9998 and Max 1.0002, Val1 must lie
        /// in [-100.02, -99.98]. With IgnoreNegative true, a negative Val2 accepts any Val1.
        /// </summary>
        private bool Near(double Val1, double Val2, double Min, double Max, bool IgnoreNegative)
        {
            if (Val2 >= 0.0)
            {
                if (Val1 < (Val2 * Min))
                    return false;
                if (Val1 > (Val2 * Max))
                    return false;
            }
            else
                if (!IgnoreNegative)
                {
                    if (Val1 > (Val2 * Min))
                        return false;
                    if (Val1 < (Val2 * Max))
                        return false;
                }
            return true;
        }

        /// <summary>
        /// Exact integer equality, except that a negative Val2 accepts any Val1 when IgnoreNegative
        /// is true.
        /// </summary>
        private bool Near(int Val1, int Val2, bool IgnoreNegative)
        {
            if (Val2 >= 0)
            {
                if (Val1 != Val2)
                    return false;
            }
            else
                if (!IgnoreNegative)
                {
                    if (Val1 != Val2)
                        return false;
                }
            return true;
        }

        /// <summary>
        /// Replaces a bare digit code 0 to 5 with the matching interface name; any other text,
        /// including names already stored, is left unchanged.
        /// </summary>
        public void FixInterface()
        {
            if (Interface == "0")
                Interface = "Undefined";
            if (Interface == "1")
                Interface = "HSK63";
            if (Interface == "2")
                Interface = "HSK100";
            if (Interface == "3")
                Interface = "CAT40";
            if (Interface == "4")
                Interface = "CAT50";
            if (Interface == "5")
                Interface = "KM";
        }

        /// <summary>
        /// Fills fields from the children of a MachineParameters element and returns 0. It returns
        /// -1 when the node has another name or when reading any child throws. Fields absent from
        /// the XML keep their current values, and on failure the fields set before the bad child
        /// stay changed. On success, the interface code is translated and negative numbers are
        /// clamped to zero.
        /// </summary>
        public int FileRead(XmlNode Node)
        {
            int i;
            if (Node.Name != "MachineParameters")
                return -1;
            XmlNode LocalNode = Node.FirstChild;
            XmlNode TempNode;
            // cultureNo is a copy of the caller's culture and is put back on both exits from the
            // try. cultureYes forces a dot decimal separator for the culture-dependent conversions
            // made during the read.
            CultureInfo cultureYes = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            CultureInfo cultureNo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            cultureYes.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = cultureYes;
            try
            {
                while (LocalNode != null)
                {
                    // These element names differ from those in Mapping column 2, so a file may use
                    // either spelling. Each child is tried against both this switch and the
                    // Mapping loop below.
                    switch (LocalNode.Name)
                    {
                        case "SpindleOption":
                            MachineOption = LocalNode.InnerText;
                            break;
                        case "Power":
                            Power = XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        case "MinSpeed_rpm":
                            MinSpeed = (int)XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        case "MaxSpeed_rpm":
                            MaxSpeed = (int)XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        case "MaxLinFeed_mpers":
                            MaxLinFeed = XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        case "MaxLinAccel_mpers2":
                            MaxLinAccel = XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        case "MaxRotFeed_degpers":
                            MaxRotFeed = XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        case "MaxRotAccel_degpers2":
                            MaxRotAccel = XmlConvert.ToDouble(LocalNode.InnerXml);
                            break;
                        // The arrays are sized to all child nodes, so a child with another name
                        // leaves zero at its index. Each Speed_and_Torque_N-m text is a speed and
                        // a torque separated by one space: "12000 8.5" gives speed 12000 and
                        // passes "8.5" to ParseXML.GetDouble. A missing part or a non-integer
                        // speed throws and makes the whole read return -1.
                        case "TorqueLimits":
                            if (LocalNode.ChildNodes == null)
                            {
                                TorqueSpeed = null;
                                TorqueValue = null;
                            }
                            else
                            {
                                TorqueSpeed = new int[LocalNode.ChildNodes.Count];
                                TorqueValue = new double[LocalNode.ChildNodes.Count];
                                TempNode = LocalNode.FirstChild;
                                for (i = 0; i < LocalNode.ChildNodes.Count; i++)
                                {
                                    if (TempNode.Name == "Speed_and_Torque_N-m")
                                    {
                                        String[] parts = TempNode.InnerXml.Split(' ');
                                        TorqueSpeed[i] = Convert.ToInt32(parts[0]);
                                        TorqueValue[i] = ParseXML.GetDouble(parts[1]);
                                    }
                                    TempNode = TempNode.NextSibling;
                                }
                            }
                            break;
                    }
                    // Runs for every child, including those the switch handled. A name matching
                    // column 2 is converted by ParseData using that row's field name and format
                    // code.
                    for (i = 0; i < Mapping.GetLength(0); ++i)
                        if (Mapping[i, 2] == LocalNode.Name)
                            ParseData.FromString(this, Mapping[i, 0], LocalNode.InnerText, Mapping[i, 3]);
                    LocalNode = LocalNode.NextSibling;
                }
            }
            catch
            {
                Thread.CurrentThread.CurrentCulture = cultureNo;
                return -1;
            }
            Thread.CurrentThread.CurrentCulture = cultureNo;
            // Reached only on success; a failed read returns before these normalising steps.
            FixInterface();
            ClearNegativeValues();
            return 0;
        }

        /// <summary>
        /// Writes a MachineParameters element with one child per Mapping row that has an element
        /// name, in table order, then a TorqueLimits block when a curve exists. Negative numbers on
        /// this object are clamped first, so writing a search template changes its -1 values to 0.
        /// Each torque entry is written as the integer speed, a space and the torque to six
        /// decimals, for example "12000 8.500000", which is the form FileRead splits apart.
        /// </summary>
        public void FileWrite(XmlTextWriter w)
        {
            int i;
            // Forces a dot decimal separator for the numbers written, so the output does not
            // depend on the user's culture; the caller's culture is restored after the closing
            // element.
            CultureInfo cultureYes = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            CultureInfo cultureNo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            cultureYes.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = cultureYes;
            ClearNegativeValues();
            w.WriteStartElement("", "MachineParameters", "");
            for (i = 0; i < Mapping.GetLength(0); ++i)
            {
                if (Mapping[i, 2].Length > 0)
                {
                    w.WriteElementString(Mapping[i, 2], ParseData.ToString(this, Mapping[i, 0], Mapping[i, 2], Mapping[i, 3]));
                }
            }
            if (TorqueSpeed != null)
            {
                w.WriteStartElement("", "TorqueLimits", "");
                for (i = 0; i < TorqueSpeed.Length; ++i)
                {
                    w.WriteElementString("Speed_and_Torque_N-m", TorqueSpeed[i].ToString() + " " + TorqueValue[i].ToString("F6"));
                }
                w.WriteEndElement();
            }

            w.WriteEndElement();
            Thread.CurrentThread.CurrentCulture = cultureNo;
        }

    }
}
