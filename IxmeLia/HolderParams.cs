/*
 * Holds one cutting tool holder record as public fields, with lengths in metres, and moves it
 * between memory, XML and comparisons. A holder starts from the constructor's defaults. Clear
 * resets it to zeros, ClearForSearch turns it into a search template where empty strings and -1
 * match anything, and ClearNegativeValues clamps such negatives back to zero around file reads and
 * writes. Compare and CompareSearch score another holder against this one field by field, and
 * Equals is built on Compare. FileRead and FileWrite walk the static Mapping table, whose first
 * column names a field, third the XML element and fourth the format code handed to ParseData,
 * while the Get...List methods derive pick-list choices from ToolStyle.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Threading;
using System.ComponentModel;


/*--------------------------------------------------------------------------------- 
 * NAME:        HolderParams.cs
 * DESCRIPTION:	Class to describe the the parameters of a cutting tool holder from
 *              a database.
 *--------------------------------------------------------------------------------*/

/* Definition of a cutting tool holder from the database.  This class contains information 
 * that would be found in a EED/EES configuration file, most of which is used for CAD modeling
 * of the cutting tool holder. */

namespace IxmeLia {
	/// <summary>
	/// Every body profile array is assumed to hold at least five entries. Clear, ClearForSearch,
	/// ClearNegativeValues, Compare, CompareSearch and Copy all index 0 through 4 directly, so
	/// replacing an array with a shorter one makes them throw.
	/// </summary>
	public class HolderParams {
		
		//
		// Tool Holder Variables
		//
		public string CustName;
		/// <summary>
		/// The constructor gives Name a non-empty default and Clear keeps it. GetHashCode is built
		/// from Name alone, so it must not be null while the holder sits in a hashed collection.
		/// </summary>
		public string Name;					//Full name of holder
		public string Manufacturer;
		public string ToolStyle;						//FROM PULLDOWN - REQUIRED
		public string HolderNumber;
		public string ColletType;						//FROM PULLDOWN
		public string ColletNumber;
		public string Barcode;
		public string CCMS;					//FROM PULLDOWN
		public string CCWS;					//FROM PULLDOWN
		public string CCMS_ISO;				//FROM PULLDOWN
		public string CCWS_ISO;				//FROM PULLDOWN
		public string AdapterType;			//FROM PULLDOWN
		public string FormTypeWS;
		public string BodyMaterialCode;
		public string CadModel;				//REQUIRED
		public double GageLength;			//LENGTH FROM MACHINE FLANGE TO FRONT OF HOLDER (m)
		public double[] BodyLength;			//LENGTH OF EACH SECTION OF THE BODY (m)
		public double[] BodyDiameter;		//DIAMTER OF THE BODY (m)
		public double[] BodyInnerLength;	//LENGTH OF INNER BODY (m)
		public double[] BodyInnerDiameter;	//DIAMETER OF INNER BODY (m)
		public double ClampingLength;		//LENGTH OF THE CLAMPING PORTION FOR COLLET CHUCKS (m)
		public double ShankLength;			//LENGTH OF THE ENTIRE HYDRAULIC CHUCK ASSEMBLY (m)
		public double ShrinkInterference;	//AMOUNT OF SHRINK (interference) TO INSTALL TOOL (m)
		public double ConnectionDiameter;	//Workpiece Side Diameter (m)
		public double ConnectionBoreMax;	//MAXIMUM TOOL CONNECTION BORE IN ADAPTER (m) (Yellow Tag)
		public double ConnectionBoreMin;	//MINIMUM TOOL CONNECTION BORE IN ADAPTER (m) (Green Tag)
		public double[] BodyTaperAngle;		//BODY HALF TAPER ANGLE (deg)
		public double BendingMomentLimit;	//HOLDER BENDING MOMENT LIMIT (N*m)
		public double MaxRPM;				//SPINDLE SPEED MAX(RPM)
		public double Weight;				//Weight in kg
		/// <summary>
		/// Stored as an int rather than a bool so that ClearForSearch can set -1, which
		/// CompareSearch treats as "any value"; ClearNegativeValues turns that -1 back into 0.
		/// </summary>
		public int Damping;					//Boolean - True=Damping
		/// <summary>
		/// Compare checks this flag, but CompareSearch does not look at it at all.
		/// </summary>
		public int Complete;				//Boolean - True=Has all of the required data
		/// <summary>
		/// Compared like any other text field, so two records that differ only in UUID are not
		/// Equal and Compare scores them 1 rather than 3.
		/// </summary>
		public string UUID;					//Universal unique identifier

		//Custom Parameters

		[Category("Holder Properties")]
		[DisplayName("LPR, protruding length")]
		[Description("Protruding Length")]
		public double LTA {
			// Exposes GageLength in millimetres for a property grid: a stored 0.125 m reads as
			// 125, and setting 80 stores 0.08 m.
			get { return (this.GageLength * 1000.0); }
			set { this.GageLength = value * 0.001; }
		}

		/// <summary>
		/// DCONWS, DCBX and DCBN follow the same millimetre pattern over ConnectionDiameter,
		/// ConnectionBoreMax and ConnectionBoreMin. They keep no state of their own, so writing one
		/// changes the metre field that Compare and FileWrite use.
		/// </summary>
		[Category("Holder Properties")]
		[DisplayName("DCONWS, connection diameter workpiece side")]
		[Description("Connection diameter workpiece side.")]
		public double DCONWS {
			get { return (this.ConnectionDiameter * 1000.0); }
			set { this.ConnectionDiameter = value * 0.001; }
		}

		[Category("Holder Properties")]
		[DisplayName("DCBX, connection bore diameter maximum")]
		[Description("Connection bore diameter maximum.")]
		public double DCBX {
			get { return (this.ConnectionBoreMax * 1000.0); }
			set { this.ConnectionBoreMax = value * 0.001; }
		}

		[Category("Holder Properties")]
		[DisplayName("DCBN, connection bore diameter minimum")]
		[Description("Connection bore diameter minimum.")]
		public double DCBN {
			get { return (this.ConnectionBoreMin * 1000.0); }
			set { this.ConnectionBoreMin = value * 0.001; }
		}

		//
		// Holder definition class constructor.
		//
		public HolderParams() {
			// A new holder is named "Default Holder" and everything else is empty or zero.
			// FileWrite compares against exactly this state to decide which elements to omit, so
			// changing a default here changes what files contain.
			this.Name = "Default Holder";
			this.CustName = "";
			this.Manufacturer = "";
			this.ToolStyle = "";
			this.FormTypeWS = "";
			this.HolderNumber = "";
			this.ColletType = "";
			this.ColletNumber = "";
			this.Barcode = "";
			this.CCMS = "";
			this.CCWS = "";
			this.CCMS_ISO = "";
			this.CCWS_ISO = "";
			this.AdapterType = "";
			this.BodyMaterialCode = "";
			this.CadModel = "";
			this.GageLength = 0.0;
			// Each body profile gets five slots, one per body section; the Mapping rows suffixed 0
			// to 4 address these same entries.
			this.BodyLength = new double[5];
			this.BodyDiameter = new double[5];
			this.BodyInnerLength = new double[5];
			this.BodyInnerDiameter = new double[5];
			this.BodyTaperAngle = new double[5];
			this.ClampingLength = 0.0;
			this.ShankLength = 0.0;
			this.ShrinkInterference = 0.0;
			this.ConnectionDiameter = 0.0;
			this.ConnectionBoreMax = 0.0;
			this.ConnectionBoreMin = 0.0;
			this.BendingMomentLimit = 0.0;
			this.MaxRPM = 0.0;
			this.Weight = 0.0;
			this.Damping = 0;
			this.Complete = 0;
			this.UUID = "";
		}

		//
		// Define a description of this item that is printable.
		//
		public string LongName() {
			// Builds "CustName (Manufacturer, HolderNumber, Name)" when a customer name is set and
			// "Manufacturer, HolderNumber, Name" otherwise. For example, CustName "C1",
			// Manufacturer "M", HolderNumber "7" and Name "H" give "C1 (M, 7, H)".
			string LongName = "";

			if (this.CustName.Length > 0) {
				LongName = this.CustName + " (";
			}

			if (this.Manufacturer.Length > 0) {
				LongName = LongName + this.Manufacturer;
			}

			// The separators are added unconditionally, so a holder with only a Name yields ", ,
			// Name". A null field throws on Length instead of being skipped.
			LongName = LongName + ", ";

			if (this.HolderNumber.Length > 0) {
				LongName = LongName + this.HolderNumber;
			}

			LongName = LongName + ", ";

			if (this.Name.Length > 0) {
				LongName = LongName + this.Name;
			}

			// The closing parenthesis is added under the same test as the opening one, so the
			// brackets always pair.
			if (this.CustName.Length > 0) {
				LongName = LongName + ")";
			}

			return (LongName);
		}

		//
		// Clear all the data.
		//
		public void Clear() {
			// Unlike the constructor, Clear leaves Name untouched. It also zeroes the existing
			// arrays in place rather than allocating new ones, so anything else holding these
			// array references sees the zeros too.
			this.CustName = "";
			this.Manufacturer = "";
			this.ToolStyle = "";
			this.FormTypeWS = "";
			this.HolderNumber = "";
			this.ColletType = "";
			this.ColletNumber = "";
			this.Barcode = "";
			this.CCMS = "";
			this.CCWS = "";
			this.CCMS_ISO = "";
			this.CCWS_ISO = "";
			this.AdapterType = "";
			this.BodyMaterialCode = "";
			this.CadModel = "";
			this.GageLength = 0.0;
			for (int i = 0; i < 5; i++) {
				this.BodyLength[i] = 0.0;
				this.BodyDiameter[i] = 0.0;
				this.BodyInnerLength[i] = 0.0;
				this.BodyInnerDiameter[i] = 0.0;
				this.BodyTaperAngle[i] = 0.0;
			}
			this.ClampingLength = 0.0;
			this.ShankLength = 0.0;
			this.ShrinkInterference = 0.0;
			this.ConnectionDiameter = 0.0;
			this.ConnectionBoreMax = 0.0;
			this.ConnectionBoreMin = 0.0;
			this.BendingMomentLimit = 0.0;
			this.MaxRPM = 0.0;
			this.Weight = 0.0;
			this.Damping = 0;
			this.Complete = 0;
			this.UUID = "";
		}

		//
		// CLEAR all of the data with invalid numbers (general search)
		//
		public void ClearForSearch() {
			// Empty strings and -1 are the wildcards CompareSearch recognises: an empty criterion
			// matches any text and a negative number skips that field. A template fresh from here
			// matches every holder until the caller fills in the fields to search by.
			this.Name = "";
			this.CustName = "";
			this.Manufacturer = "";
			this.ToolStyle = "";
			this.FormTypeWS = "";
			this.HolderNumber = "";
			this.ColletType = "";
			this.ColletNumber = "";
			this.Barcode = "";
			this.CCMS = "";
			this.CCWS = "";
			this.CCMS_ISO = "";
			this.CCWS_ISO = "";
			this.AdapterType = "";
			this.BodyMaterialCode = "";
			this.CadModel = "";
			this.GageLength = -1.0;
			for (int i = 0; i < 5; i++) {
				this.BodyLength[i] = -1.0;
				this.BodyDiameter[i] = -1.0;
				this.BodyInnerLength[i] = -1.0;
				this.BodyInnerDiameter[i] = -1.0;
				this.BodyTaperAngle[i] = -1.0;
			}
			this.ClampingLength = -1.0;
			this.ShankLength = -1.0;
			this.ShrinkInterference = -1.0;
			this.ConnectionDiameter = -1.0;
			this.ConnectionBoreMax = -1.0;
			this.ConnectionBoreMin = -1.0;
			this.BendingMomentLimit = -1.0;
			this.MaxRPM = -1.0;
			this.Weight = -1.0;
			// The integer flags also use -1 as "either", since 0 and 1 are both real answers.
			this.Damping = -1;
			this.Complete = -1;
			this.UUID = "";
		}

		//
		// CLEAR all of the data with a negative number
		//
		public void ClearNegativeValues() {
			// Turns the -1 wildcards, or any other negative number, into zero; strings are left
			// alone. FileRead calls this after a successful read and FileWrite calls it before
			// writing, so records stored through those paths carry no negative numbers.
			if (this.GageLength < 0.0) this.GageLength = 0.0;
			for (int i = 0; i < 5; i++) {
				if (this.BodyLength[i] < 0.0) this.BodyLength[i] = 0.0;
				if (this.BodyDiameter[i] < 0.0) this.BodyDiameter[i] = 0.0;
				if (this.BodyInnerLength[i] < 0.0) this.BodyInnerLength[i] = 0.0;
				if (this.BodyInnerDiameter[i] < 0.0) this.BodyInnerDiameter[i] = 0.0;
				if (this.BodyTaperAngle[i] < 0.0) this.BodyTaperAngle[i] = 0.0;
			}
			if (this.ClampingLength < 0.0) this.ClampingLength = 0.0;
			if (this.ShankLength < 0.0) this.ShankLength = 0.0;
			if (this.ShrinkInterference < 0.0) this.ShrinkInterference = 0.0;
			if (this.ConnectionDiameter < 0.0) this.ConnectionDiameter = 0.0;
			if (this.ConnectionBoreMax < 0.0) this.ConnectionBoreMax = 0.0;
			if (this.ConnectionBoreMin < 0.0) this.ConnectionBoreMin = 0.0;
			if (this.BendingMomentLimit < 0.0) this.BendingMomentLimit = 0.0;
			if (this.MaxRPM < 0.0) this.MaxRPM = 0.0;
			if (this.Weight < 0.0) this.Weight = 0.0;
			if (this.Damping < 0) this.Damping = 0;
			if (this.Complete < 0) this.Complete = 0;
		}

		//
		// Determine if two holders are equal
		//
		public override bool Equals(object obj) {
			// The type test comes first, so a null or foreign object returns false before Compare
			// casts it. True requires Compare's code 3, meaning every checked field matches within
			// tolerance.
			if ((obj is HolderParams) && (this.Compare(obj) == 3)) return true;
			return false;
		}

		//
		// Equal holders have equal names, ignoring case
		//
		public override int GetHashCode() {
			// Hashes Name case-insensitively with the same ordinal rule CompareStrings uses, so
			// any two holders Equals accepts share a hash. A null Name throws here.
			return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name);
		}

		//
		// Compare strings ignoring case
		//
		public bool CompareStrings(string S1, string S2) {
			// Ordinal, case-insensitive equality. S1 must not be null because the method is called
			// on it, while a null S2 simply yields false.
			if (S1.Equals(S2, StringComparison.OrdinalIgnoreCase)) return true;
			return false;
		}

		//
		// Compare empty strings to be identical for searching
		//
		public bool CompareSearchStrings(string S1, string S2) {
			// S2 is the searching holder's criterion and S1 the candidate's value; an empty
			// criterion matches anything.
			if (S2.CompareTo("") == 0) return true;
			// Otherwise this is a case-insensitive substring test, so a criterion "km" matches a
			// candidate "KM63UT".
			if (S1.IndexOf(S2, StringComparison.OrdinalIgnoreCase) >= 0) return true;
			return false;
		}

		//
		// Compare all of the parameters.  Used for "Modified".
		//
		public int Compare(object obj) {
			int i;
			// Same tracks the three identifying fields (customer name, manufacturer, holder
			// number), and comp tracks all the rest. Both start at 1 and can only drop to 0.
			int Same = 1;
			int comp = 1;
			// The cast throws for a non-holder and a null obj fails at the first field access.
			// Equals guards against both, but direct callers must pass a HolderParams.
			HolderParams H = (HolderParams)obj;
			// A number matches when the other value lies within ±0.02% of this one. For 0.1 m the
			// accepted window is 0.09998 to 0.10002, while a zero here only matches an exact zero.
			double Min = 0.9998;
			double Max = 1.0002;

			//
			// Verify the match is the same.
			//
			if (!this.CompareStrings(H.CustName, this.CustName)) Same = 0;
			if (!this.CompareStrings(H.Manufacturer, this.Manufacturer)) Same = 0;
			if (!this.CompareStrings(H.HolderNumber, this.HolderNumber)) Same = 0;

			//
			// Verify the comparison matches.
			//
			if (!this.CompareStrings(H.Name, this.Name)) comp = 0;
			if (!this.CompareStrings(H.ToolStyle, this.ToolStyle)) comp = 0;
			if (!this.CompareStrings(H.FormTypeWS, this.FormTypeWS)) comp = 0;
			if (!this.CompareStrings(H.ColletType, this.ColletType)) comp = 0;
			if (!this.CompareStrings(H.ColletNumber, this.ColletNumber)) comp = 0;
			if (!this.CompareStrings(H.Barcode, this.Barcode)) comp = 0;
			if (!this.CompareStrings(H.CCMS, this.CCMS)) comp = 0;
			if (!this.CompareStrings(H.CCWS, this.CCWS)) comp = 0;
			if (!this.CompareStrings(H.CCMS_ISO, this.CCMS_ISO)) comp = 0;
			if (!this.CompareStrings(H.CCWS_ISO, this.CCWS_ISO)) comp = 0;
			if (!this.CompareStrings(H.AdapterType, this.AdapterType)) comp = 0;
			if (!this.CompareStrings(H.BodyMaterialCode, this.BodyMaterialCode)) comp = 0;
			if (!this.CompareStrings(H.CadModel, this.CadModel)) comp = 0;
			if (!this.CompareStrings(H.UUID, this.UUID)) comp = 0;
			// Passing false makes negative values count, so two -1 values match but -1 against 0
			// does not.
			if (!this.Near(H.GageLength, this.GageLength, Min, Max, false)) comp = 0;
			for (i = 0; i < 5; i++) {
				if (!this.Near(H.BodyLength[i], this.BodyLength[i], Min, Max, false)) comp = 0;
				if (!this.Near(H.BodyDiameter[i], this.BodyDiameter[i], Min, Max, false)) comp = 0;
				if (!this.Near(H.BodyInnerLength[i], this.BodyInnerLength[i], Min, Max, false)) comp = 0;
				if (!this.Near(H.BodyInnerDiameter[i], this.BodyInnerDiameter[i], Min, Max, false)) comp = 0;
				if (!this.Near(H.BodyTaperAngle[i], this.BodyTaperAngle[i], Min, Max, false)) comp = 0;
			}
			if (!this.Near(H.ClampingLength, this.ClampingLength, Min, Max, false)) comp = 0;
			if (!this.Near(H.ShankLength, this.ShankLength, Min, Max, false)) comp = 0;
			if (!this.Near(H.ShrinkInterference, this.ShrinkInterference, Min, Max, false)) comp = 0;
			if (!this.Near(H.ConnectionDiameter, this.ConnectionDiameter, Min, Max, false)) comp = 0;
			if (!this.Near(H.ConnectionBoreMax, this.ConnectionBoreMax, Min, Max, false)) comp = 0;
			if (!this.Near(H.ConnectionBoreMin, this.ConnectionBoreMin, Min, Max, false)) comp = 0;
			if (!this.Near(H.BendingMomentLimit, this.BendingMomentLimit, Min, Max, false)) comp = 0;
			if (!this.Near(H.MaxRPM, this.MaxRPM, Min, Max, false)) comp = 0;
			if (!this.Near(H.Weight, this.Weight, Min, Max, false)) comp = 0;
			// The integer flags are compared exactly.
			if (!this.Near(H.Damping, this.Damping, false)) comp = 0;
			if (!this.Near(H.Complete, this.Complete, false)) comp = 0;

			// Result codes: 3 means identity and data both match, and 2 means the data matches but
			// the identifying fields differ. 1 means the same holder with changed data, and 0
			// means neither matches.
			if ((Same == 1) && (comp == 1)) {
				return 3;
			} else if ((Same == 0) && (comp == 1)) {
				return 2;
			} else if ((Same == 1) && (comp == 0)) {
				return 1;
			}
			// Reached only when both flags have dropped to 0.
			return 0;
		}

		//
		// Compare all of the parameters for a search.  Used only for find.
		//
		public int CompareSearch(object obj) {
			int i;
			int Same = 1;
			int comp = 1;
			// Here "this" is the search template and H the candidate. Any criterion left at its
			// ClearForSearch wildcard is skipped.
			HolderParams H = (HolderParams)obj;
			// The search window is tighter than Compare's, at ±0.01%: a criterion of 0.05 accepts
			// candidates from 0.049995 to 0.050005.
			double Min = 0.9999;
			double Max = 1.0001;

			//
			// Verify the match is the same.
			//
			if (!this.CompareSearchStrings(H.CustName, this.CustName)) Same = 0;
			if (!this.CompareSearchStrings(H.Manufacturer, this.Manufacturer)) Same = 0;
			if (!this.CompareSearchStrings(H.HolderNumber, this.HolderNumber)) Same = 0;

			//
			// Verify the comparison matches.
			//
			if (!this.CompareSearchStrings(H.Name, this.Name)) comp = 0;
			// Name, like every other text criterion, matches by substring, so "Shrink" finds any
			// holder whose Name contains it in any letter case.
			if (!this.CompareSearchStrings(H.ToolStyle, this.ToolStyle)) comp = 0;
			if (!this.CompareSearchStrings(H.FormTypeWS, this.FormTypeWS)) comp = 0;
			if (!this.CompareSearchStrings(H.ColletType, this.ColletType)) comp = 0;
			if (!this.CompareSearchStrings(H.ColletNumber, this.ColletNumber)) comp = 0;
			if (!this.CompareSearchStrings(H.Barcode, this.Barcode)) comp = 0;
			if (!this.CompareSearchStrings(H.CCMS, this.CCMS)) comp = 0;
			if (!this.CompareSearchStrings(H.CCWS, this.CCWS)) comp = 0;
			if (!this.CompareSearchStrings(H.CCMS_ISO, this.CCMS_ISO)) comp = 0;
			if (!this.CompareSearchStrings(H.CCWS_ISO, this.CCWS_ISO)) comp = 0;
			if (!this.CompareSearchStrings(H.AdapterType, this.AdapterType)) comp = 0;
			if (!this.CompareSearchStrings(H.BodyMaterialCode, this.BodyMaterialCode)) comp = 0;
			if (!this.CompareSearchStrings(H.CadModel, this.CadModel)) comp = 0;
			if (!this.CompareSearchStrings(H.UUID, this.UUID)) comp = 0;
			// Passing true makes a negative criterion, such as the -1 left by ClearForSearch,
			// accept any candidate value.
			if (!this.Near(H.GageLength, this.GageLength, Min, Max, true)) comp = 0;
			for (i = 0; i < 5; i++) {
				if (!this.Near(H.BodyLength[i], this.BodyLength[i], Min, Max, true)) comp = 0;
				if (!this.Near(H.BodyDiameter[i], this.BodyDiameter[i], Min, Max, true)) comp = 0;
				if (!this.Near(H.BodyInnerLength[i], this.BodyInnerLength[i], Min, Max, true)) comp = 0;
				if (!this.Near(H.BodyInnerDiameter[i], this.BodyInnerDiameter[i], Min, Max, true)) comp = 0;
				if (!this.Near(H.BodyTaperAngle[i], this.BodyTaperAngle[i], Min, Max, true)) comp = 0;
			}
			if (!this.Near(H.ClampingLength, this.ClampingLength, Min, Max, true)) comp = 0;
			if (!this.Near(H.ShankLength, this.ShankLength, Min, Max, true)) comp = 0;
			if (!this.Near(H.ShrinkInterference, this.ShrinkInterference, Min, Max, true)) comp = 0;
			if (!this.Near(H.ConnectionDiameter, this.ConnectionDiameter, Min, Max, true)) comp = 0;
			if (!this.Near(H.ConnectionBoreMax, this.ConnectionBoreMax, Min, Max, true)) comp = 0;
			if (!this.Near(H.ConnectionBoreMin, this.ConnectionBoreMin, Min, Max, true)) comp = 0;
			if (!this.Near(H.BendingMomentLimit, this.BendingMomentLimit, Min, Max, true)) comp = 0;
			if (!this.Near(H.MaxRPM, this.MaxRPM, Min, Max, true)) comp = 0;
			if (!this.Near(H.Weight, this.Weight, Min, Max, true)) comp = 0;
			// Damping is the only integer flag checked here; Complete plays no part in a search.
			if (!this.Near(H.Damping, this.Damping, true)) comp = 0;

			// The codes mean the same as in Compare: 3 is a full match, 2 means only the
			// identifying fields failed, 1 means only the other fields failed, and 0 means both
			// failed.
			if ((Same == 1) && (comp == 1)) {
				return 3;
			} else if ((Same == 0) && (comp == 1)) {
				return 2;
			} else if ((Same == 1) && (comp == 0)) {
				return 1;
			}
			return 0;
		}

		//
		// Near equal within a range (multiplicative)
		//
		private bool Near(double Val1, double Val2, double Min, double Max, bool IgnoreNegative) {
			//
			// Normalize against V2
			//
			if (Val2 >= 0.0) {
				//
				// If V1 is less than Min times V2, then return false.
				//
				if (Val1 < (Val2 * Min)) return false;

				//
				// If V1 is greater than Max times V2, then return false.
				//
				if (Val1 > (Val2 * Max)) return false;
			} else if (!IgnoreNegative) {
				//
				// If V1 is greater than Min times V2, then return false.
				//
				if (Val1 >(Val2 * Min)) return false;

				//
				// If V1 is less than Max times V2, then return false.
				//
				if (Val1 < (Val2 * Max)) return false;
			}
			// Reached when Val1 lies inside the window, or when Val2 is negative and
			// IgnoreNegative is set. For a negative Val2 the two factors swap roles, because
			// multiplying by a negative flips the order. Val2 -2 with 0.9998 and 1.0002 gives
			// -1.9996 and -2.0004, and Val1 must lie between them. The window scales with Val2, so
			// it shrinks to a single point at zero.
			return (true);
		}

		//
		// Exact equal, and return FALSE
		//
		private bool Near (int Val1, int Val2, bool IgnoreNegative) {
			// A non-negative Val2 must match exactly. A negative Val2 is also compared exactly,
			// unless IgnoreNegative marks it as a wildcard.
			if (Val2 >= 0) {
				// Handle negative numbers appropriately
				if (Val1 != Val2) return (false);
			} else if (!IgnoreNegative) {
				if (Val1 != Val2) return (false);
			}
			return (true);
		}

		//
		// Copy all of the data
		//
		public void Copy (HolderParams H) {
			// Copying onto itself does nothing, and a null H throws at the first field read.
			if (H == this) return;

			// The text fields share string references with H, which is harmless because strings
			// are immutable.
			this.Name = H.Name;
			this.CustName = H.CustName;
			this.Manufacturer = H.Manufacturer;
			this.ToolStyle = H.ToolStyle;
			this.FormTypeWS = H.FormTypeWS;
			this.HolderNumber = H.HolderNumber;
			this.ColletType = H.ColletType;
			this.ColletNumber = H.ColletNumber;
			this.Barcode = H.Barcode;
			this.CCMS = H.CCMS;
			this.CCWS = H.CCWS;
			this.CCMS_ISO = H.CCMS_ISO;
			this.CCWS_ISO = H.CCWS_ISO;
			this.AdapterType = H.AdapterType;
			this.BodyMaterialCode = H.BodyMaterialCode;
			this.CadModel = H.CadModel;
			this.GageLength = H.GageLength;
			// Array contents are copied element by element into this holder's own arrays, so the
			// two holders never share profile arrays afterwards. Both must hold at least five
			// entries.
			for (int i = 0; i < 5; i++) {
				this.BodyLength[i] = H.BodyLength[i];
				this.BodyDiameter[i] = H.BodyDiameter[i];
				this.BodyInnerLength[i] = H.BodyInnerLength[i];
				this.BodyInnerDiameter[i] = H.BodyInnerDiameter[i];
				this.BodyTaperAngle[i] = H.BodyTaperAngle[i];
			}
			this.ClampingLength = H.ClampingLength;
			this.ShankLength = H.ShankLength;
			this.ShrinkInterference = H.ShrinkInterference;
			this.ConnectionDiameter = H.ConnectionDiameter;
			this.ConnectionBoreMax = H.ConnectionBoreMax;
			this.ConnectionBoreMin = H.ConnectionBoreMin;
			this.BendingMomentLimit = H.BendingMomentLimit;
			this.MaxRPM = H.MaxRPM;
			this.Weight = H.Weight;
			this.Damping = H.Damping;
			this.Complete = H.Complete;
			this.UUID = H.UUID;
		}

		//**********************************************************
		// File read/write code.  In this case, reading and writing
		// and XML file.
		//**********************************************************

		//
		// Read the XML formatted file (ONLY).  Accepts either
		// an "AdapterParameters" or a "HolderParameters"(done here).
		//
		public int FileRead (XmlNode Node) {
			XmlNode curNode;
			int i;
			CultureInfo OriginalCulture;
			CultureInfo USculture;

			// Accepts an element named exactly HolderParameters, or any name beginning with
			// AdapterParameters. Anything else returns -1 and changes nothing.
			if ((Node.Name != "HolderParameters") && (!Node.Name.StartsWith("AdapterParameters"))) return (-1);

			// Only direct children are visited, one after another through NextSibling; nested
			// elements reach the code only as their parent's InnerText or InnerXml.
			curNode = Node.FirstChild;

			// Both cultures are clones, so the thread's own culture object is never mutated. The
			// working copy differs only in its decimal separator, so numbers parse with a point
			// even under a locale that uses a comma.
			OriginalCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			USculture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			USculture.NumberFormat.NumberDecimalSeparator = ".";
			// The switched culture lasts for the whole loop and has to be undone on every exit
			// path, which the catch block and the statement after the try both do.
			Thread.CurrentThread.CurrentCulture = USculture;

			try {
				//
				// For each item.
				//
				while (curNode != null) {

					//
					// For each item in the file to read.
					//
					switch (curNode.Name) {
					// Element names handled only in this switch are translated first; HolderType,
					// for example, fills ToolStyle.
					case "HolderType":
						this.ToolStyle = curNode.InnerText;
						break;
					case "HolderMaleFemale":
						this.FormTypeWS = curNode.InnerText;
						break;
					case "Interface":
						this.CCMS = curNode.InnerText;
						break;
					case "Length_m":						// Deprecated, but some files still use this.
						// These switch cases parse the raw InnerXml through ParseXML, whereas
						// Mapping rows pass InnerText to ParseData.
						this.GageLength = ParseXML.GetDouble(curNode.InnerXml);
						break;
					case "MaxRPM":
						this.MaxRPM = ParseXML.GetDouble(curNode.InnerXml);
						break;
					default:
						break;
					}

					//
					// Use the table above to add to the understood information - Note: Overwrites previous.
					//
					for (i = 0; i < Mapping.GetLength(0); i++) {
						if (Mapping[i, 2] == curNode.Name) {
							ParseData.FromString(this, Mapping[i, 0], curNode.InnerText, Mapping[i, 3]);
						}
					}

					//
					// Get the next node in the file
					//
					curNode = curNode.NextSibling;
				}
			} catch {
				// Any exception aborts the read: the culture is restored and -1 is returned.
				// Fields already assigned from earlier nodes keep their new values, and negatives
				// are not cleared on this path.
				Thread.CurrentThread.CurrentCulture = OriginalCulture;
				return (-1);
			}

			Thread.CurrentThread.CurrentCulture = OriginalCulture;

			// Clamping after the loop turns any negative number read from the file into zero.
			this.ClearNegativeValues();

			return (0);
		}

		//
		// Create an XML file.
		//
		public void FileWrite (XmlTextWriter w) {
			// Writes under the default HolderParameters element name.
			FileWrite(w, "HolderParameters");
		}

		//
		// Create an XML file with a specific tag.
		//
		public void FileWrite(XmlTextWriter w, string TagName) {
			int i;
			// A fresh default holder is the reference used to omit values that were never changed.
			HolderParams H = new HolderParams();
			CultureInfo OriginalCulture;
			CultureInfo USculture;

			OriginalCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			USculture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			USculture.NumberFormat.NumberDecimalSeparator = ".";
			// The ClearNegativeValues call that follows rewrites this holder's own negative fields
			// to zero, so writing a search template also alters it.
			Thread.CurrentThread.CurrentCulture = USculture;

			//
			// Verify there are no negative numbers because tag is blank in Excel spreadsheets.
			//
			this.ClearNegativeValues();

			//
			// Starting section "TAG_NAME"
			//
			w.WriteStartElement("", TagName, "");

			// Each row is formatted twice with the same field, element name and format code, once
			// for this holder and once for the default one. An element is written only when the
			// two strings differ, so a default holder produces an empty element, and a reader must
			// start from defaults to restore the omitted values.
			for (i = 0; i < Mapping.GetLength(0); i++) {
				// A row with an empty element name has no tag to write and is skipped.
				if (Mapping[i, 2].Length > 0) {
					string S1, S2;

					S1 = ParseData.ToString(this, Mapping[i, 0], Mapping[i, 2], Mapping[i, 3]);
					S2 = ParseData.ToString(H, Mapping[i, 0], Mapping[i, 2], Mapping[i, 3]);
					// Values are compared as formatted text, so two values that format the same
					// way count as equal.
					if (S1.CompareTo(S2) != 0) {
						w.WriteElementString(Mapping[i, 2], S1);
					}
				}
			}

			// Closes the element that was opened with TagName.
			w.WriteEndElement();

			// Gives the thread back the culture it had before the write.
			Thread.CurrentThread.CurrentCulture = OriginalCulture;
		}

		//
		// Return an optional list of workpiece side connections based on the tool style.
		//
		public string[] GetCCWSList() {
			// Maps ToolStyle to the workpiece-side connection choices. Matching is exact and
			// case-sensitive, and an unrecognised or empty style falls through to the full list.
			String[] S;
			switch (this.ToolStyle) {
				case "Cylindrical Shank (ZYL)":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Welden Flats (ZYL)":
					S = new String[1] { "Flats (ZYL)" };
					break;
				case "Unibody":
					S = new String[1] { "No Connection" };
					break;
				case "Artifact":
					S = new String[1] { "No Connection" };
					break;
				case "End Mill Holder":
					S = new String[1] { "Flats (ZYL)" };
					break;
				case "Face (Shell) Mill":
					S = new String[3] { "Cylindrical (ZYL)", "Flats (ZYL)", "Arbor (FDA)" };
					break;
				case "Collet Chuck":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Hydraulic":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Hydraulic Coromant CoroGrip":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Milling Chuck":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Shrink Fit":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Komet (ABS)":
					S = new String[4] { "ABS50", "ABS63", "ABS80", "ABS100" };
					break;
				case "Milling Chuck Rego-Fix PG":
					S = new String[1] { "Cylindrical" };
					break;
				case "Shrink Fit Schunk Celsio":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Milling Chuck Schunk Sino":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Milling Chuck Schunk Tribos":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Milling Chuck Schunk Tendo":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "KM-UTS System (KMT)":
					S = new String[9] { "KM32", "KM322A", "KM40", "KM50", "KM63", "KM63UT", "KM63XMZ", "KM80", "KM80ATC" };
					break;
				case "Screw Connection Kennametal (DLK)":
					S = new String[5] { "M06", "M08", "M10", "M12", "M16" };
					break;
				case "Screw Connection SECO Combimaster":
					S = new String[5] { "M06", "M08", "M10", "M12", "M16" };
					break;
				case "Screw Connection Iscar FlexFit (SAI)":
					S = new String[5] { "M06", "M08", "M10", "M12", "M16" };
					break;
				case "Screw Connection Iscar MultiMaster (SAI)":
					S = new String[5] { "T05", "T06", "T08", "T10", "T12" };
					break;
				case "Screw Connection SECO Minimaster (SMM)":
					S = new String[3] { "MM08", "MM10", "MM12" };
					break;
				case "ClickFit (ICF)":
					S = new String[1] { "CF4" };
					break;
				case "ClickIn":
					S = new String[1] { "ER32" };
					break;
				case "Capto/CamFix (CCS)":
					S = new String[7] { "C3", "C4", "C5", "C6", "C7", "C8", "C10" };
					break;
				case "Combimaster":
					S = new String[5] { "M06", "M08", "M10", "M12", "M16" };
					break;
				case "Graflex (GMS)":
					S = new String[8] { "GMS0", "GMS1", "GMS2", "GMS3", "GMS4", "GMS5", "GMS6", "GMS7" };
					break;
				case "Milling Chuck Uberchuck":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "Hydraulic Coromant CoroChuck":
					S = new String[2] { "Arbor (FDA)", "Cylindrical (ZYL)" };
					break;
				case "Hydraulic Coromant HydroGrip":
					S = new String[2] { "Arbor (FDA)", "Cylindrical (ZYL)" };
					break;

				case "Varilock System (VLS)":
					S = new String[3] { "VLS50", "VLS63", "VLS80" };
					break;
				case "Screw Connection Coromant (SAC)":
					S = new String[5] { "E10", "E12", "E16", "E20", "E25" };
					break;
				case "Threaded Coupling (MSSC)":
					S = new String[4] { "M08", "M10", "M12", "M16" };
					break;
				case "CoroGrip":
					S = new String[1] { "Cylindrical (ZYL)" };
					break;
				case "CamFix":
					S = new String[5] { "C3", "C4", "C5", "C6", "C7" };
					break;
	
				//
				// All
				//
				default:
					// The fallback offers all 57 entries in one array, grouped by connection
					// family.
					S = new String[57] { "Flats (ZYL)", "Arbor (FDA)", "Cylindrical (ZYL)", "No Connection",
							     "ABS50", "ABS63", "ABS80", "ABS100",
							     "CF4", "ClickFit (ICF)", "ClickIn",
							     "C3", "C4", "C5", "C6", "C7", "C8", "C10",
							     "ER32",
							     "E10", "E12", "E16", "E20", "E25",
							     "GMS0", "GMS1", "GMS2", "GMS3", "GMS4", "GMS5", "GMS6", "GMS7",
							     "KM32", "KM3225", "KM40", "KM50", "KM63", "KM63UT", "KM63XMZ", "KM80", "KM80ATC",
							     "M06", "M08", "M10", "M12", "M16",
							     "MM08", "MM10", "MM12",
							     "T05", "T06", "T08", "T10", "T12",
							     "VLS50", "VLS63", "VLS80" };
					break;
			}
			// A new array is built on every call, so callers may change the result freely.
			return (S);
		}

		//
		// Return an optional list of form types based on the tool style.
		//
		public string[] GetFormTypeList() {
			// Uses the same exact ToolStyle switch as GetCCWSList to return workpiece-side form
			// choices; most styles allow only Female.
			String[] S;
			switch (this.ToolStyle) {
				case "Unibody":
					S = new String[1] { "Unibody" };
					break;
				case "Artifact":
					S = new String[1] { "Unibody" };
					break;
				case "End Mill Holder":
					S = new String[1] { "Female" };
					break;
				case "Face (Shell) Mill":
					S = new String[2] { "Male", "Female" };
					break;
				case "Collet Chuck":
					S = new String[1] { "Female" };
					break;
				case "Hydraulic":
					S = new String[1] { "Female" };
					break;
				case "Hydraulic Coromant CoroGrip":
					S = new String[1] { "Female" };
					break;
				case "Milling Chuck":
					S = new String[1] { "Female" };
					break;
				case "Shrink Fit":
					S = new String[1] { "Female" };
					break;
				case "Komet (ABS)":
					S = new String[1] { "Male" };
					break;
				case "Milling Chuck Rego-Fix PG":
					S = new String[1] { "Female" };
					break;
				case "Shrink Fit Schunk Celsio":
					S = new String[1] { "Female" };
					break;
				case "Milling Chuck Schunk Sino":
					S = new String[1] { "Female" };
					break;
				case "Milling Chuck Schunk Tribos":
					S = new String[1] { "Female" };
					break;
				case "Milling Chuck Schunk Tendo":
					S = new String[1] { "Female" };
					break;
				case "KM-UTS System (KMT)":
					S = new String[1] { "Female" };
					break;
				case "Screw Connection Kennametal (DLK)":
					S = new String[1] { "Female" };
					break;
				case "Screw Connection SECO Combimaster":
					S = new String[1] { "Female" };
					break;
				case "Screw Connection Iscar FlexFit (SAI)":
					S = new String[1] { "Female" };
					break;
				case "Screw Connection Iscar MultiMaster (SAI)":
					S = new String[1] { "Female" };
					break;
				case "Screw Connection SECO Minimaster (SMM)":
					S = new String[1] { "Female" };
					break;
				case "ClickFit (ICF)":
					S = new String[1] { "Female" };
					break;
				case "ClickIn":
					S = new String[1] { "Female" };
					break;
				case "Capto/CamFix (CCS)":
					S = new String[1] { "Female" };
					break;
				case "Combimaster":
					S = new String[1] { "Female" };
					break;
				case "Graflex (GMS)":
					S = new String[1] { "Female" };
					break;
				case "Milling Chuck Uberchuck":
					S = new String[1] { "Female" };
					break;
				case "Hydraulic Coromant CoroChuck": 
					// For these two styles the answer depends on the current CCWS: an arbor
					// connection makes the form Male and anything else makes it Female. CCWS
					// should therefore be chosen before this list is requested.
					if (this.CCWS == "Arbor (FDA)") {
						S = new String[1] { "Male" };
					} else {
						S = new String[1] { "Female" };
					}
					break;
				case "Hydraulic Coromant HydroGrip": 
					if (this.CCWS == "Arbor (FDA)") {
						S = new String[1] { "Male" };
					} else {
						S = new String[1] { "Female" };
					}
					break;
				case "Varilock System (VLS)":
					S = new String[1] { "Female" };
					break;
				case "Screw Connection Coromant (SAC)":
					S = new String[1] { "Female" };
					break;
				case "Threaded Coupling (MSSC)":
					S = new String[1] { "Female" };
					break;
				case "CoroGrip":
					S = new String[1] { "Female" };
					break;
				case "CamFix":
					S = new String[1] { "Female" };
					break;
				default:
					// Unknown styles get all three forms, and that includes the two shank styles
					// that GetCCWSList handles first.
					S = new String[3] { "Male", "Female", "Unibody" };
					break;
			}
			return (S);
		}

		//
		// Return an optional list of collets based on the tool style.
		//
		public string[] GetColletList (string Manufacturer) {
			// S1 holds the manufacturer-specific collets and S2 the generic ones for the style;
			// either stays null when nothing applies.
			string[] S1 = null, S2 = null;

			// Unlike the other list methods, ToolStyle is matched here case-insensitively under
			// the current culture, while the manufacturer switch below remains exact and
			// case-sensitive.
			if (this.ToolStyle.Equals("Collet Chuck", StringComparison.CurrentCultureIgnoreCase)) {
				// Switches on the Manufacturer argument, which hides the field of the same name,
				// so this holder's own Manufacturer is never consulted.
				switch (Manufacturer) {
					case "Lyndex-Nikken":
						S1 = new String[] {"SK6", "SK10", "SK16", "SK25", "MC20", "MC32", "KM32", "KM750", "KM1000", "KM1250", "KM2000", "MPK4", "VMK8", "VMK12" };
						break;
					case "HPI Pioneer":
						S1 = new String[] {"SX6", "SX10", "SX16", "SX25", "MX06", "MX08", "MX12" };
						break;
					case "Command":
						S1 = new String[] {"XT11", "XT16", "XT20", "XT25", "XT32", "XT40" };
						break;
					case "Techniks":
						S1 = new String[] { "DNA11", "DN16", "DNA20", "DNA32" };
						break;
					case "Centaur":
						S1 = new String[] { "RDF038", "RDF050", "RDF075", "RDF100", "RDO25", "RDO35", "RDO44", "RD11", "RD16", "RD20", "RD25", "RD32", "RD40", "RD50", "RDG75", "RDG100", "RDG150", "RDA100", "RDA180", "RDA200", "RDA300", "RTX16", "RTX20", "RTX25", "RTX32", "RTX40"};
						break;
					case "Briney":
						S1 = new String[] { "BR11", "BR16", "BR20", "BR25", "BR32", "BR40", "BTG75", "BTG100", "BTG150", "BF75", "BF100" };
						break;
					case "Haimer":
						S1 = new String[] { "HG01", "HG02", "HG03" };
						break;
					case "Tecnara":
						S1 = new String[] { "A070", "B070", "A120", "B120" };
						break;
					case "Kaiser":
						S1 = new String[] { "NBC3S", "NBC4S", "NBC6S", "NBC8S", "NBC8", "NBC10", "NBC13", "NBC16", "NBC20", "MEGA6E", "MEGA8E", "MEGA10E", "MEAG13E", "MEGA6N", "MEGA8N", "MEGA10N", "MEGA13N", "MEGA16N", "MEGA20N", "MEGA3S", "MEGA4S", "MEGA6S" };
						break;
					case "Seco":
						S1 = new String[] { "D10", "D16", "D24", "D29", "OZ32" };
						break;
				}

				// The generic list is supplied for every collet chuck, so an unlisted manufacturer
				// still gets these 21 entries.
				S2 = new String[] {"ER8", "ER11", "ER16", "ER20", "ER25", "ER32", "ER40", "ER50", "ER11H", "ER16H", "ER20H", "TG25", "TG38", "TG50", "TG75", "TG100", "TG150", "DA100", "DA180", "DA200", "DA300" };
			} else if (this.ToolStyle.Equals("Hydraulic", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Hydraulic Coromant CoroGrip", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Milling Chuck Rego-Fix PG", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Milling Chuck Uberchuck", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Hydraulic Coromant CoroChuck", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Hydraulic Coromant HydroGrip", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("CoroGrip", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Shrink Fit Schunk Celsio", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Milling Chuck Schunk Sino", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Milling Chuck Schunk Tribos", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Milling Chuck", StringComparison.CurrentCultureIgnoreCase) ||
				this.ToolStyle.Equals("Milling Chuck Schunk Tendo", StringComparison.CurrentCultureIgnoreCase)) {
				// Does the same manufacturer lookup for the hydraulic, milling-chuck and branded
				// shrink-fit styles grouped in the condition above. The plain "Shrink Fit" style
				// is not among them and reaches the placeholder result.
				switch (Manufacturer) {
					case "Albrecht":
						S1 = new String[] { "Model 14", "Model 20", "Model 32" };
						break;
					case "HPI Pioneer":
						S1 = new String[] { "MC20", "MC32", "MC075", "MC100", "MC125" };
						break;
					case "Iscar":
						S1 = new String[] { "12mm SC-HYDRO", "20mm SC-HYDRO", "25mm SC-HYDRO", "32mm SC-HYDRO" };
						break;
					case "Kaiser":
						S1 = new String[] { "Mega.750DS", "Mega1.000DS", "Mega1.250DS" };
						break;
					case "Kelch":
						S1 = new String[] { "12mm", "20mm", "32mm" };
						break;
					case "Kennametal":
						S1 = new String[] { "HC12M", "HC20M", "HC32M", "HC500", "HC750", "HC1250", "SMC20", "SMC32", "SMC750", "SMC1000", "SMC1250" };
						break;
					case "Lyndex-Nikken":
						S1 = new String[] { "NK32", "NK750", "NK1000", "NK1250", "NK2000", "CCK32", "CCK750", "CCK1000", "CCK1250", "CCK2000" };
						break;
					case "Rego-Fix":
						S1 = new String[] { "PG10", "PG10-CF", "PG10-MB", "PG15", "PG15-CF", "PG25", "PG25-CF", "PG32", "PG32-CF", "PG75", "PG100", "PG150", "HS12", "HS20", "HS25", "HS32" };
						break;
					case "Sandvik":
						S1 = new String[] { "CGS-13", "CGS-15", "CGS-19", "CGS-26", "CGS-31", "CGS-12", "CGS-20", "CGS-25", "CGS-32", "CG-12", "CG-16", "CG-20", "CG-25", "CG-32" };
						break;
					case "Schunk":
						S1 = new String[] { "GSB-S 1/2", "GSB-S 3/4", "GSB-S 1 1/4", "GSB-S 8", "GSB-S 12", "GSB-S 20", "GSB-S 22", "GSB-S 25", "GSB-S 32" };
						break;
					case "Seco":
						S1 = new String[] { "UMC0750", "UMC1000", "UMC1250", "UMC2000", "HCC12", "HCC20", "HCC32", "HCC750", "HCC1250" };
						break;
				}

				// These four straight collets are offered for every style in the group.
				S2 = new String[] { "0.50in Straight Collet", "0.75in Straight Collet", "1.00in Straight Collet", "1.25in Straight Collet" };
			}

			// A style outside both groups yields a single placeholder entry rather than an empty
			// array.
			if ((S1== null) && (S2 == null)) return (new String[] { "(I don't know)" });
			if (S1 == null) return (S2);
			if (S2 == null) return (S1);

			// Manufacturer entries come first, then the generic ones. A collet chuck whose
			// manufacturer lists three collets yields 3 + 21 = 24 items.
			string[] S = new string[S1.Length + S2.Length];
			Array.Copy(S1, 0, S, 0, S1.Length);
			Array.Copy(S2, 0, S, S1.Length, S2.Length);

			return (S);
		}

		//
		// Mapping of data between the data structure and the file.
		// Goes to the proper section in the file (S=String, F=floating point with decimals, B=boolean) and special formatting
		// 
		//
		public static string[,] Mapping = new string[,] {
			{ "CustName", "Customer Name", "CustName","S", "", "" },
			{ "Name", "Holder Name", "Name", "S", "HolderName", "" },
			{ "Manufacturer", "Manufacturer", "Manufacturer", "S", "Manufacturer", "U"},
			{ "ToolStyle", "Tool Style Code", "ToolStyle", "S", "HolderType", "" },
			{ "HolderNumber", "Holder Number", "HolderNumber", "S", "Number", "U"},
			{ "ColletType", "Collet Type", "ColletType", "S", "ColletType", "" },
			{ "ColletNumber", "Collet Number", "ColletNumber", "S", "", "" },
			{ "Barcode", "EDP/Barcode/Order Number", "Barcode", "S", "Barcode", "" },
			{ "CCMS", "Connection Code Machine Side", "CCMS", "S", "CCMS", "" },
			{ "CCWS", "Connection Code Workpiece Side", "CCWS", "S", "CCWS", "" },
			{ "CCMS_ISO", "Connection Code Machine Side ISO", "CCMS_ISO","S", "CCMS_ISO", "" },
			{ "CCWS_ISO", "Connection Code Workpiece Side ISO", "CCWS_ISO", "S", "CCWS_ISO", "" },
			{ "AdapterType", "Adaptive Item Type", "AdapterType", "S", "AdaptiveItemType", "" },
			{ "FormTypeWS", "Form Type Workpiece Side", "FormTypeWS", "S", "FormTypeWorkpieceSide", "" },
			{ "BodyMaterialCode", "Body Material Code", "BodyMaterialCode",	"S", "BodyMaterialCode", "" },
			{ "CadModel", "CadModel", "CadModel", "S", "CadModel", "" },
			{ "GageLength", "Gage Length", "GageLength_m", "F6", "GageLength", "" },
			{ "BodyLength0", "Body Length", "BodyLength_m", "F6", "BodyLength", "" },
			{ "BodyLength1", "Body Length 2", "BodyLength2_m", "F6", "BodyLength2", "" },
			{ "BodyLength2", "Body Length 3", "BodyLength3_m", "F6", "BodyLength3", "" },
			{ "BodyLength3", "Body Length 4", "BodyLength4_m", "F6", "BodyLength4", "" },
			{ "BodyLength4", "Body Length 5", "BodyLength5_m", "F6", "BodyLength5", "" },
			{ "BodyDiameter0", "Body Diameter", "BodyDiameter_m", "F6", "BodyDiameter", "" },
			{ "BodyDiameter1", "Body Diameter 2", "BodyDiameter2_m","F6", "BodyDiameter2", "" },
			{ "BodyDiameter2", "Body Diameter 3", "BodyDiameter3_m", "F6", "BodyDiameter3", "" },
			{ "BodyDiameter3", "Body Diameter 4", "BodyDiameter4_m", "F6", "BodyDiameter4", "" },
			{ "BodyDiameter4", "Body Diameter 5", "BodyDiameter5_m", "F6", "BodyDiameter5", "" },
			{ "BodyInnerLength0", "Body Inner Length", "BodyInnerLength_m", "F6", "BodyInnerLength", "" },
			{ "BodyInnerLength1", "Body Inner Length 2", "BodyInnerLength2_m", "F6", "BodyInnerLength2", "" },
			{ "BodyInnerLength2", "Body Inner Length 3", "BodyInnerLength3_m", "F6", "BodyInnerLength3", "" },
			{ "BodyInnerLength3", "Body Inner Length 4", "BodyInnerLength4_m", "F6", "BodyInnerLength4", "" },
			{ "BodyInnerLength4", "Body Inner Length 5", "BodyInnerLength5_m", "F6", "BodyInnerLength5", "" },
			{ "BodyInnerDiameter0", "Body Inner Diameter", "BodyInnerDiameter_m", "F6", "BodyInnerDiameter", "" },
			{ "BodyInnerDiameter1", "Body Inner Diameter 2", "BodyInnerDiameter2_m", "F6", "BodyInnerDiameter2", "" },
			{ "BodyInnerDiameter2", "Body Inner Diameter 3", "BodyInnerDiameter3_m", "F6", "BodyInnerDiameter3", "" },
			{ "BodyInnerDiameter3", "Body Inner Diameter 4", "BodyInnerDiameter4_m", "F6", "BodyInnerDiameter4", "" },
			{ "BodyInnerDiameter4", "Body Inner Diameter 5", "BodyInnerDiameter5_m", "F6", "BodyInnerDiameter5", "" },
			{ "BodyTaperAngle0", "Body Half Taper Angle", "BodyTaperAngle_deg", "F6", "BodyTaperAngle", "" },
			{ "BodyTaperAngle1", "Body Half Taper Angle 2", "BodyTaperAngle2_deg", "F6", "BodyTaperAngle2", "" },
			{ "BodyTaperAngle2", "Body Half Taper Angle 3", "BodyTaperAngle3_deg", "F6", "BodyTaperAngle3", "" },
			{ "BodyTaperAngle3", "Body Half Taper Angle 4", "BodyTaperAngle4_deg", "F6", "BodyTaperAngle4", "" },
			{ "BodyTaperAngle4", "Body Half Taper Angle 5", "BodyTaperAngle5_deg", "F6", "BodyTaperAngle5", "" },
			{ "ClampingLength", "Clamping Length", "ClampingLength_m", "F6", "ClampingLength", "" },
			{ "ShankLength", "Shank Length", "ShankLength_m", "F6", "ShankLength", "" },
			{ "ShrinkInterference", "Interference", "ShrinkInterference_m", "F6", "Interference", "" },
			{ "ConnectionDiameter", "Connection Diameter", "ConnectionDiameter_m", "F6", "ConnectionDiameter", "" },
			{ "ConnectionBoreMax", "Connection Bore Diameter Max", "ConnectionBoreMax_m", "F6", "ConnectionBoreDiameterMax", "" },
			{ "ConnectionBoreMin", "Connection Bore Diameter Min", "ConnectionBoreMin_m", "F6", "ConnectionBoreDiameterMin", "" },
			{ "BendingMomentLimit", "Bending Moment Limit", "BendingMomentLimit_Nm", "F6", "BendingMomentLimit", "" },
			{ "MaxRPM", "Spindle Speed Max", "SpeedMax", "F3", "SpeedMax", "" },
			{ "Weight", "Weight", "Weight_kg", "F6", "Weight", "" },
			{ "Damping", "Damping", "Damping", "B", "Damping", "" },
			{ "Complete", "Complete", "Complete", "B", "Complete", "" },
			{ "UUID", "UUID", "UUID", "S", "", "" },
		};
	}
}
