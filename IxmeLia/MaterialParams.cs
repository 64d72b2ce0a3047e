/*
 * Holds one material's cutting parameters as public fields and moves them between memory,
 * comparisons and XML. The Mapping table ties each field name to a label, an XML element name and
 * a type code, and FileRead and FileWrite walk it row by row, handing each value's conversion to
 * ParseData. Compare and CompareSearch score another instance against this one in two groups, the
 * five naming strings and most remaining fields, and return 0 to 3; Equals needs both groups to
 * match. ClearForSearch turns an instance into a search template whose empty strings and negative
 * numbers act as wildcards, and ClearNegativeValues turns the numeric wildcards back into zeros.
 * CalcFPT looks up a feed per tooth from the space-separated diameter and feed lists.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace IxmeLia
{
    public class MaterialParams
    {
    public string CustName;
    public string Group;
    public string ToolMake; 
    public string ToolSeries; 
    public string ToolInsertGrade;
    public string Name;
    public double Ks;
    /// <summary>
    /// The constructor leaves this at the int default 0, and Clear, ClearForSearch, Copy, both
    /// comparisons and the XML read and write here do not touch it; its Mapping row has no element
    /// name.
    /// </summary>
    public int IncludePD;
    public double PDcoeff;
    /// <summary>
    /// Compare checks this with an absolute tolerance of 0.00001 instead of the relative tolerance
    /// used for the other doubles.
    /// </summary>
    public double PDlambda;
    public double ThermalConduct;
    public double SpecificHeat;
    public double SurfaceSpeed;
    public double SurfaceMin;
    public double HardnessMin;
    public double HardnessMax;
    /// <summary>
    /// Space-separated numbers with '.' as the decimal point, matched by position to the entries of
    /// SlotFPTs, ProfileFPTs and FinishFPTs; CalcFPT returns 0 when the counts differ.
    /// </summary>
    public string ToolDiameters;
    /// <summary>
    /// Compare checks this exactly; a search template checks it only when the template value is
    /// above zero.
    /// </summary>
    public int ChipThinning;
    public double SlotAp;
    public double SlotAe;
    public double SlotAB;
    public double SlotMaxVel;
    public string SlotFPTs;
    public double ProfileAp;
    public double ProfileAe;
    public double ProfileAB;
    public double ProfileMaxVel;
    public string ProfileFPTs;
    public double FinishAp;
    public double FinishAe;
    public double FinishAB;
    public double FinishMaxVel;
    public string FinishFPTs;
    /// <summary>
    /// Compare requires a case-insensitive match here too, so two otherwise identical materials
    /// with different UUIDs are not Equal.
    /// </summary>
    public string UUID;

    /// <summary>
    /// These are the defaults FileWrite compares against: every string empty except Name, Ks 7.0E+6
    /// and every other listed number 0.
    /// </summary>
    public MaterialParams()
    {
      CustName = "";
      Group = "";
      ToolMake = "";
      ToolSeries = "";
      ToolInsertGrade = "";
      Name = "Default Material";
      Ks = 7.0E+6;  // Newton/meter^2
      SurfaceSpeed = 0.0;
      SurfaceMin = 0.0;
      HardnessMax = 0.0;
      HardnessMin = 0.0;
      PDcoeff = 0.0; 
      PDlambda = 0.0;
      ThermalConduct = 0.0;
      SpecificHeat = 0.0;
      ChipThinning = 0; 
      ToolDiameters = "";
      SlotAp = 0.0;
      SlotAe = 0.0;
      SlotAB = 0.0;
      SlotMaxVel = 0.0;
      SlotFPTs = "";
      ProfileAp = 0.0;
      ProfileAe = 0.0;
      ProfileAB = 0.0;
      ProfileMaxVel = 0.0;
      ProfileFPTs = "";
      FinishAp = 0.0;
      FinishAe = 0.0;
      FinishAB = 0.0;
      FinishMaxVel = 0.0;
      FinishFPTs = "";
      UUID = "";
    }

    /// <summary>
    /// Every string field must be non-null, since each is read through Length. Example: CustName
    /// "X", Group "Steel", ToolMake "", ToolSeries "S1", ToolInsertGrade "", Name "4140" gives "X
    /// (Steel, , S1, , 4140)"; with CustName empty the parentheses and prefix are dropped, giving
    /// "Steel, , S1, , 4140".
    /// </summary>
    public string LongName()
    {
      string Long = "";

      if (CustName.Length > 0) Long = CustName + " (";
      if (Group.Length > 0) Long += Group;
      // The separator is appended even when a part is empty, so each part keeps its place in the
      // result.
      Long += ", ";

      if (ToolMake.Length > 0) Long += ToolMake;
      Long += ", ";

      if (ToolSeries.Length > 0) Long += ToolSeries;
      Long += ", ";

      if (ToolInsertGrade.Length > 0) Long += ToolInsertGrade;
      Long += ", ";

      if (Name.Length > 0) Long += Name;
      if (CustName.Length > 0) Long += ")";
      return Long;
    }

    /// <summary>
    /// Picks a feed per tooth for ToolDiameter from the list belonging to CutType; "rough" shares
    /// the slot list, and any other unknown cut type returns 0.
    /// </summary>
    public double CalcFPT(string CutType, double ToolDiameter)
    {
      int i;
      double ToolDiam;
      double ReturnFPT;
      // Split on a single space always yields an array; an empty list becomes one empty entry and
      // a double space adds an empty entry, and either fails to parse below.
      string[] DiamStrings = this.ToolDiameters.Split(' ');
      string[] FPTStrings;

      if ((CutType == "rough") || (CutType == "slot"))
        FPTStrings = this.SlotFPTs.Split(' ');
      else if (CutType == "profile")
        FPTStrings = this.ProfileFPTs.Split(' ');
      else if (CutType == "finish")
        FPTStrings = this.FinishFPTs.Split(' ');
      else
        return(0.0);
  
        // The two lists pair by position, so a count mismatch returns 0 rather than pairing wrong
        // entries.
        if (DiamStrings == null || FPTStrings == null || DiamStrings.Length <= 0 ||
          FPTStrings.Length <= 0 || DiamStrings.Length != FPTStrings.Length)
        return(0.0);
  
      // Use the FPT of the largest diameter not above the tool diameter.
      ReturnFPT = 0;
      // Each diameter not above the tool overwrites the result, so the last such entry wins, which
      // is the largest only when the list is ascending. Example: diameters "0.006 0.012 0.020",
      // feeds "0.00005 0.0001 0.00015", tool 0.015: i=0 gives 0.00005, i=1 gives 0.0001, i=2 fails
      // the test, so 0.0001 is returned.
      for(i = 0; i < DiamStrings.Length; i++)
        {
        try
          {
          ToolDiam = Convert.ToDouble(DiamStrings[i], System.Globalization.CultureInfo.InvariantCulture);
          // A tool smaller than the first listed diameter takes the first feed; with the example
          // lists, tool 0.004 returns 0.00005.
          if (i == 0 && ToolDiameter < ToolDiam)
            ReturnFPT = Convert.ToDouble(FPTStrings[0], System.Globalization.CultureInfo.InvariantCulture);
  
          if (ToolDiameter >= ToolDiam)
            {
            ReturnFPT = Convert.ToDouble(FPTStrings[i], System.Globalization.CultureInfo.InvariantCulture);
            }
          }
        catch
          {
          // A parse failure zeroes the result, but a later entry can still replace it; a failure
          // on the last entry returns 0.
          ReturnFPT = 0;
          }
        }
      return(ReturnFPT);
    }

    /// <summary>
    /// Unlike the constructor, this leaves Name empty and Ks 0, so FileWrite will write both
    /// elements for a cleared instance.
    /// </summary>
    public void Clear()
    {
      CustName = "";
      Group = "";
      ToolMake = "";
      ToolSeries = "";
      ToolInsertGrade = "";
      Name = "";
      Ks = 0;
      SurfaceSpeed = 0.0;
      SurfaceMin = 0.0;
      HardnessMax = 0.0;
      HardnessMin = 0.0;
      PDcoeff = 0.0;
      PDlambda = 0.0;
      ThermalConduct = 0.0;
      SpecificHeat = 0.0;
      ChipThinning = 0;
      ToolDiameters = "";
      SlotAp = 0.0;
      SlotAe = 0.0;
      SlotAB = 0.0;
      SlotMaxVel = 0.0;
      SlotFPTs = "";
      ProfileAp = 0.0;
      ProfileAe = 0.0;
      ProfileAB = 0.0;
      ProfileMaxVel = 0.0;
      ProfileFPTs = "";
      FinishAp = 0.0;
      FinishAe = 0.0;
      FinishAB = 0.0;
      FinishMaxVel = 0.0;
      FinishFPTs = "";
      UUID = "";
    }

    /// <summary>
    /// Prepares this instance as a CompareSearch template: empty strings match any text and -1
    /// makes every numeric check pass.
    /// </summary>
    public void ClearForSearch()
    {
      CustName = "";
      Group = "";
      ToolMake = "";
      ToolSeries = "";
      ToolInsertGrade = "";
      Name = "";
      Ks = -1;
      SurfaceSpeed = -1;
      SurfaceMin = -1;
      HardnessMax = -1;
      HardnessMin = -1;
      PDcoeff = -1;
      PDlambda = -1;
      ThermalConduct = -1;
      SpecificHeat = -1;
      ChipThinning = -1;
      ToolDiameters = "";
      SlotAp = -1;
      SlotAe = -1;
      SlotAB = -1;
      SlotMaxVel = -1;
      SlotFPTs = "";
      ProfileAp = -1;
      ProfileAe = -1;
      ProfileAB = -1;
      ProfileMaxVel = -1;
      ProfileFPTs = "";
      FinishAp = -1;
      FinishAe = -1;
      FinishAB = -1;
      FinishMaxVel = -1;
      FinishFPTs = "";
      UUID = "";
    }


    /// <summary>
    /// Undoes the -1 search wildcards on numeric fields only; strings are left as they are.
    /// </summary>
    public void ClearNegativeValues()
    {
      if (Ks < 0) Ks = 0;
      if (SurfaceSpeed < 0) SurfaceSpeed = 0;
      if (SurfaceMin < 0) SurfaceMin = 0;
      if (HardnessMax < 0) HardnessMax = 0;
      if (HardnessMin < 0) HardnessMin = 0;
      if (PDcoeff < 0) PDcoeff = 0;
      if (PDlambda < 0) PDlambda = 0;
      if (ThermalConduct < 0) ThermalConduct = 0;
      if (SpecificHeat < 0) SpecificHeat = 0;
      if (ChipThinning < 0) ChipThinning = 0;
      if (SlotAp < 0) SlotAp = 0;
      if (SlotAe < 0) SlotAe = 0;
      if (SlotAB < 0) SlotAB = 0;
      if (SlotMaxVel < 0) SlotMaxVel = 0;
      if (ProfileAp < 0) ProfileAp = 0;
      if (ProfileAe < 0) ProfileAe = 0;
      if (ProfileAB < 0) ProfileAB = 0;
      if (ProfileMaxVel < 0) ProfileMaxVel = 0;
      if (FinishAp < 0) FinishAp = 0;
      if (FinishAe < 0) FinishAe = 0;
      if (FinishAB < 0) FinishAB = 0;
      if (FinishMaxVel < 0) FinishMaxVel = 0;
    }

    /// <summary>
    /// Copying onto itself returns at once; the reference test uses the default operator, since
    /// only Equals is overridden. Strings are shared, which is harmless because they are immutable.
    /// </summary>
    public void Copy(MaterialParams Mat)
    {
      if (Mat == this) return;
      CustName = Mat.CustName;
      Group = Mat.Group;
      ToolMake = Mat.ToolMake;
      ToolSeries = Mat.ToolSeries;
      ToolInsertGrade = Mat.ToolInsertGrade;
      Name = Mat.Name;
      Ks = Mat.Ks;
      SurfaceSpeed = Mat.SurfaceSpeed;
      SurfaceMin = Mat.SurfaceMin;
      HardnessMax = Mat.HardnessMax;
      HardnessMin = Mat.HardnessMin;
      PDcoeff = Mat.PDcoeff;
      PDlambda = Mat.PDlambda;
      ThermalConduct = Mat.ThermalConduct;
      SpecificHeat = Mat.SpecificHeat;
      ChipThinning = Mat.ChipThinning;
      ToolDiameters = Mat.ToolDiameters;
      SlotAp = Mat.SlotAp;
      SlotAe = Mat.SlotAe;
      SlotAB = Mat.SlotAB;
      SlotMaxVel = Mat.SlotMaxVel;
      SlotFPTs = Mat.SlotFPTs;
      ProfileAp = Mat.ProfileAp;
      ProfileAe = Mat.ProfileAe;
      ProfileAB = Mat.ProfileAB;
      ProfileMaxVel = Mat.ProfileMaxVel;
      ProfileFPTs = Mat.ProfileFPTs;
      FinishAp = Mat.FinishAp;
      FinishAe = Mat.FinishAe;
      FinishAB = Mat.FinishAB;
      FinishMaxVel = Mat.FinishMaxVel;
      FinishFPTs = Mat.FinishFPTs;
      UUID = Mat.UUID;
    }

    /// <summary>
    /// Non-MaterialParams objects, including null, fail the type test before Compare casts, so
    /// Equals returns false for them instead of throwing.
    /// </summary>
    public override bool Equals(object obj)
    {
      if ((obj is MaterialParams) && (Compare(obj) == 3)) return(true);
      return(false);
    }

    /// <summary>
    /// Consistent with Equals, because Equals requires the Names to be equal under the same
    /// case-insensitive ordinal rule.
    /// </summary>
    public override int GetHashCode()
    {
      return(StringComparer.OrdinalIgnoreCase.GetHashCode(Name));
    }

    /// <summary>
    /// S1 must be non-null; the test ignores case and culture.
    /// </summary>
    public bool CompareStrings(string S1, string S2)
    {
      if (S1.Equals(S2, StringComparison.OrdinalIgnoreCase))
        {
        return(true);
        }
      return(false);
    }

    /// <summary>
    /// S2 is the template's value: an empty template matches anything, otherwise it must occur in
    /// S1 ignoring case, so "steel" matches "Stainless Steel".
    /// </summary>
    public bool CompareSearchStrings(string S1, string S2)
    {
      if (S2.CompareTo("") == 0 || S1.IndexOf(S2, StringComparison.OrdinalIgnoreCase) >= 0)
        {
        return(true);
        }
      return(false);
    }

    /// <summary>
    /// obj must be a non-null MaterialParams or the cast or field reads throw. Met1 covers the five
    /// naming strings and Mac1 covers the rest; one mismatch clears its group. IncludePD takes no
    /// part.
    /// </summary>
    public int Compare(object obj)
    {
      int Met1 = 1;   // metallurgical
      int Mac1 = 1;   // machining
      MaterialParams Mat = (MaterialParams)obj;
      // Doubles match within ±0.03% of this instance's value: for 1000 the other must lie in 999.7
      // to 1000.3, and for 0 it must be exactly 0.
      double LowMult = 0.9997;
      double HighMult = 1.0003;
  
      if (CompareStrings(Mat.CustName, this.CustName) == false) Met1 = 0;
      if (CompareStrings(Mat.Group, this.Group) == false) Met1 = 0;
      if (CompareStrings(Mat.ToolMake, this.ToolMake) == false) Met1 = 0;
      if (CompareStrings(Mat.ToolSeries, this.ToolSeries) == false) Met1 = 0;
      if (CompareStrings(Mat.ToolInsertGrade, this.ToolInsertGrade) == false) Met1 = 0;

      if (CompareStrings(Mat.Name, this.Name) == false) Mac1 = 0;
      if (!Near(Mat.Ks, this.Ks, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.SurfaceSpeed, this.SurfaceSpeed, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.SurfaceMin, this.SurfaceMin, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.HardnessMax, this.HardnessMax, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.HardnessMin, this.HardnessMin, LowMult, HighMult, false)) Mac1 = 0;
  
      if (!Near(Mat.SlotAp, this.SlotAp, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.SlotAe, this.SlotAe, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.SlotAB, this.SlotAB, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.SlotMaxVel, this.SlotMaxVel, LowMult, HighMult, false)) Mac1 = 0;
      if (CompareStrings(Mat.SlotFPTs, this.SlotFPTs) == false) Mac1 = 0;
  
      if (!Near(Mat.ProfileAp, this.ProfileAp, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.ProfileAe, this.ProfileAe, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.ProfileAB, this.ProfileAB, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.ProfileMaxVel, this.ProfileMaxVel, LowMult, HighMult, false)) Mac1 = 0;
      if (CompareStrings(Mat.ProfileFPTs, this.ProfileFPTs) == false) Mac1 = 0;
  
      if (!Near(Mat.FinishAp, this.FinishAp, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.FinishAe, this.FinishAe, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.FinishAB, this.FinishAB, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.FinishMaxVel, this.FinishMaxVel, LowMult, HighMult, false)) Mac1 = 0;
      if (CompareStrings(Mat.FinishFPTs, this.FinishFPTs) == false) Mac1 = 0;
      if (CompareStrings(Mat.ToolDiameters, this.ToolDiameters) == false) Mac1 = 0;

      if (!Near(Mat.PDcoeff, this.PDcoeff, LowMult, HighMult, false)) Mac1 = 0;
      // Within skips the check when this.PDlambda is negative.
      if (!Within(Mat.PDlambda, this.PDlambda, 0.00001)) Mac1 = 0;
      if (!Near(Mat.ThermalConduct, this.ThermalConduct, LowMult, HighMult, false)) Mac1 = 0;
      if (!Near(Mat.SpecificHeat,this.SpecificHeat, LowMult, HighMult, false)) Mac1 = 0;
      if (Mat.ChipThinning != this.ChipThinning) Mac1 = 0;
      if (CompareStrings(Mat.UUID, this.UUID) == false) Mac1 = 0;

      // The result equals Met1 + 2 × Mac1: 3 both groups, 2 only Mac1, 1 only Met1, 0 neither.
      if (Met1 == 1 && Mac1 == 1) return(3);
      if (Met1 == 0 && Mac1 == 1) return(2);
      if (Met1 == 1 && Mac1 == 0) return(1);
      return(0);
    }

    /// <summary>
    /// Here this instance is the search template and obj the candidate; strings use substring
    /// matching and negative numbers in the template pass every check.
    /// </summary>
    public int CompareSearch(object obj)
    {
      int Met1 = 1;   // metallurgical
      int Mac1 = 1;   // machining
      MaterialParams Mat = (MaterialParams)obj;
      double LowMult = 0.9997;
      double HighMult = 1.0003;
  
      if (CompareSearchStrings(Mat.CustName, this.CustName) == false) Met1 = 0;
      if (CompareSearchStrings(Mat.Group, this.Group) == false) Met1 = 0;
      if (CompareSearchStrings(Mat.ToolMake, this.ToolMake) == false) Met1 = 0;
      if (CompareSearchStrings(Mat.ToolSeries, this.ToolSeries) == false) Met1 = 0;
      if (CompareSearchStrings(Mat.ToolInsertGrade, this.ToolInsertGrade) == false) Met1 = 0;

      if (CompareSearchStrings(Mat.Name, this.Name) == false) Mac1 = 0;
      // Passing true makes a negative template value a wildcard instead of a signed range.
      if (!Near(Mat.Ks, this.Ks, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.SurfaceSpeed, this.SurfaceSpeed, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.SurfaceMin, this.SurfaceMin, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.HardnessMax, this.HardnessMax, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.HardnessMin, this.HardnessMin, LowMult, HighMult, true)) Mac1 = 0;
  
      if (!Near(Mat.SlotAp, this.SlotAp, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.SlotAe, this.SlotAe, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.SlotAB, this.SlotAB, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.SlotMaxVel, this.SlotMaxVel, LowMult, HighMult, true)) Mac1 = 0;
      if (CompareSearchStrings(Mat.SlotFPTs, this.SlotFPTs) == false) Mac1 = 0;
  
      if (!Near(Mat.ProfileAp, this.ProfileAp, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.ProfileAe, this.ProfileAe, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.ProfileAB, this.ProfileAB, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.ProfileMaxVel, this.ProfileMaxVel, LowMult, HighMult, true)) Mac1 = 0;
      if (CompareSearchStrings(Mat.ProfileFPTs, this.ProfileFPTs) == false) Mac1 = 0;
  
      if (!Near(Mat.FinishAp, this.FinishAp, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.FinishAe, this.FinishAe, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.FinishAB, this.FinishAB, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.FinishMaxVel, this.FinishMaxVel, LowMult, HighMult, true)) Mac1 = 0;
      if (CompareSearchStrings(Mat.FinishFPTs,this.FinishFPTs) == false) Mac1 = 0;
      if (CompareSearchStrings(Mat.ToolDiameters, this.ToolDiameters) == false) Mac1 = 0;

      if (!Near(Mat.PDcoeff, this.PDcoeff, LowMult, HighMult, true)) Mac1 = 0;
      // PDlambda must pass both the relative and the absolute test; a negative template value
      // skips both.
      if (!Near(Mat.PDlambda, this.PDlambda, LowMult, HighMult, true)) Mac1 = 0;
      if (!Within(Mat.PDlambda, this.PDlambda, 0.00001)) Mac1 = 0;
      if (!Near(Mat.ThermalConduct,ThermalConduct, LowMult, HighMult, true)) Mac1 = 0;
      if (!Near(Mat.SpecificHeat,this.SpecificHeat, LowMult, HighMult, true)) Mac1 = 0;
      // A template value of 0 is also treated as a wildcard, not only -1.
      if (this.ChipThinning > 0)
        if (Mat.ChipThinning != this.ChipThinning) Mac1 = 0;
      if (CompareSearchStrings(Mat.UUID, this.UUID) == false) Mac1 = 0;

      if (Met1 == 1 && Mac1 == 1) return(3);
      if (Met1 == 0 && Mac1 == 1) return(2);
      if (Met1 == 1 && Mac1 == 0) return(1);
      return(0);
    }

    /// <summary>
    /// Val2 is the reference value. For Val2 below zero with IgnoreNegative false the bounds swap
    /// because multiplying by a negative reverses order: for -1000 Val1 must lie in -1000.3 to
    /// -999.7. With IgnoreNegative true a negative Val2 always returns true.
    /// </summary>
    private bool Near(double Val1, double Val2, double Min, double Max, bool IgnoreNegative)
    {
      if (Val2 >= 0)
        {
        if (Val1 < Val2 * Min) return(false);
        if (Val1 > Val2 * Max) return(false);
        }
      else if (IgnoreNegative == false)
        {
        if (Val1 > Val2 * Min) return(false);
        if (Val1 < Val2 * Max) return(false);
        }
      return(true);
    }

    /// <summary>
    /// Absolute tolerance check; a negative Val2 always passes.
    /// </summary>
    private bool Within(double Val1, double Val2, double Range)
    {
      if (Val2 >= 0)
        {
        if (Math.Abs(Val1 - Val2) > Range) return(false);
        }
      return(true);
    }

    /// <summary>
    /// Each row holds the field name, display label, XML element name and ParseData type code ("S",
    /// "F6" or "B"), followed by two further columns not used in this file. Rows with an empty
    /// element name are skipped by FileRead and FileWrite.
    /// </summary>
    public static string[,] Mapping = 
      {
      {"CustName","Customer Name", "CustName","S", "",""},
      {"Group","Material Group","Group","S","MaterialGroup","U"},
      {"ToolMake","Tool Manufacturer","ToolManufacturer","S","ToolManufacturer","U"},
      {"ToolSeries","Insert/Tool Series","InsertToolSeries","S","ToolInsertSeries","U"},
      {"ToolInsertGrade","Coating Property/Grade","ToolInsertCoatingGrade","S","ToolInsertCoatingGrade","U"},
      {"Name","Material Name","Name","S","MaterialName",""},
      {"Ks","Cutting Stiffness","CuttingStiffness_Nperm2","F6","CuttingStiffness",""},
      {"IncludePD","", "", "B", "", ""},
      {"PDcoeff","PD Coefficient","ProcessDampingCoeff","F6","PDCoefficient",""},
      {"PDlambda","PD Wavelength","ProcessDampingWavelength_m","F6","PDWavelength",""},
      {"ThermalConduct","Thermal Conductivity","ThermalConductivity_WpermK","F6","ThermalConductivity",""},
      {"SpecificHeat","Volumetric Specific Heat","SpecificHeat_Jperm3K","F6","SpecificHeat",""},
      {"SurfaceSpeed","","MaxSurfaceSpeed_mpers","F6","SpeedMax",""},
      {"SurfaceMin", "", "MinSurfaceSpeed_mpers","F6", "",""},
      {"HardnessMin","Hardness Min","HardnessMin_Vickers","F6","HardnessMin",""},
      {"HardnessMax","Hardness Max","HardnessMax_Vickers","F6","HardnessMax",""},
      {"ChipThinning","Chip Thinning","ChipThinning","B","ChipThinning",""},
      {"ToolDiameters","Tool Diameters","ToolDiameters","S","ToolDiameters",""},
      {"SlotAp","SlotAp", "SlotAp_M","F6", "SlotAp",""},
      {"SlotAe","SlotAe", "SlotAe_m","F6", "SlotAe",""},
      {"SlotAB","SlotAB", "SlotAB_m","F6", "SlotAB",""},
      {"SlotMaxVel","SlotMaxVelocity","SlotMaxVel_mpers","F6","SlotMaxVelocity",""},
      {"SlotFPTs","SlotFPTs","SlotFPTs_m","S", "SlotFPTs",""},
      {"ProfileAp","ProfileAp", "ProfileAp_M","F6", "ProfileAp",""},
      {"ProfileAe","ProfileAe", "ProfileAe_m","F6", "ProfileAe",""},
      {"ProfileAB","ProfileAB", "ProfileAB_m","F6", "ProfileAB",""},
      {"ProfileMaxVel","ProfileMaxVelocity","ProfileMaxVel_mpers","F6","ProfileMaxVelocity",""},
      {"ProfileFPTs","ProfileFPTs","ProfileFPTs_m","S", "ProfileFPTs",""},
      {"FinishAp","FinishAp", "FinishAp_M","F6", "FinishAp",""},
      {"FinishAe","FinishAe", "FinishAe_m","F6", "FinishAe",""},
      {"FinishAB","FinishAB", "FinishAB_m","F6", "FinishAB",""},
      {"FinishMaxVel","FinishMaxVelocity","FinishMaxVel_mpers","F6","FinishMaxVelocity",""},
      {"FinishFPTs","FinishFPTs","FinishFPTs_m","S", "FinishFPTs",""},
      {"","SlotAB Scale","","", "", ""},
      {"","Slot Feed Per Tooth Scale","","", "", ""},
      {"","ProfileAB Scale","","", "", ""},
      {"","Profile Feed Per Tooth Scale","","", "", ""},
      {"","FinishAB Scale","","", "", ""},
      {"","Finish Feed Per Tooth Scale","","", "", ""},
      {"UUID","UUID","UUID","S","",""}      
      };

    /// <summary>
    /// Returns -1 if Node is not a MaterialParameters element or any value fails, else 0. Fields
    /// with no matching child element keep their current values, so read into a freshly constructed
    /// instance to get defaults for omitted elements.
    /// </summary>
    public int FileRead(XmlNode Node)
    {
      int i;
      XmlNode subnode;
      System.Globalization.CultureInfo TempCulture;
      System.Globalization.CultureInfo OldCulture;
      
      if (Node.Name != "MaterialParameters") return(-1);
      subnode = Node.FirstChild;
      // Cloning gives a writable culture whose decimal separator can be forced to '.' while values
      // are converted.
      TempCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
      OldCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
      TempCulture.NumberFormat.NumberDecimalSeparator = ".";
      System.Threading.Thread.CurrentThread.CurrentCulture = TempCulture;
      try
        {
        while (subnode != null)
          {
          // Element names are matched case-sensitively and are unique among the non-empty ones, so
          // each child sets at most one field; unknown children are ignored.
          for (i = 0; i < Mapping.GetLength(0); i++)
            {
            if (Mapping[i,2] == subnode.Name)
              ParseData.FromString(this, Mapping[i, 0], subnode.InnerText, Mapping[i,3]);
            }
          subnode = subnode.NextSibling;
          }

        }
      catch
        {
        // Fields set before the failure stay set; only the thread culture is restored.
        System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
        return(-1);
        }
      System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;  // restore original culture
      return(0);
    }

    /// <summary>
    /// Writes a MaterialParameters element with one child for each mapped field whose text differs
    /// from the constructor default, using '.' as the decimal separator.
    /// </summary>
    public void FileWrite(XmlTextWriter w)
    {
      int i;
      // A default instance whose text forms decide which fields are worth writing.
      MaterialParams Compare = new MaterialParams();
      System.Globalization.CultureInfo TempCulture;
      System.Globalization.CultureInfo OldCulture;
      string TempString;
      string CompareString;

      TempCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
      OldCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
      TempCulture.NumberFormat.NumberDecimalSeparator = ".";
      System.Threading.Thread.CurrentThread.CurrentCulture = TempCulture;
      w.WriteStartElement("", "MaterialParameters", "");
      for (i = 0; i < Mapping.GetLength(0); i++)
        {
        // Rows without an element name, such as IncludePD and the scale rows, are never written.
        if (Mapping[i,2].Length > 0)
          {
          TempString = ParseData.ToString(this, Mapping[i,0],Mapping[i,2],Mapping[i,3]);
          CompareString = ParseData.ToString(Compare, Mapping[i,0],Mapping[i,2],Mapping[i,3]);
          // Values equal to the default are omitted, so the file round-trips only when FileRead
          // loads it into a freshly constructed instance.
          if (TempString.CompareTo(CompareString) != 0)
            w.WriteElementString(Mapping[i,2], TempString);
          }
        }
      w.WriteEndElement();
      System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
    }
  }
}
