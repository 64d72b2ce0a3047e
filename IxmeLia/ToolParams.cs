/*
 * Holds one cutting tool's description: identification strings, lengths in metres (the XML names
 * end in _m and the display properties multiply by 1000), angles in degrees, integer flags,
 * per-flute angle and runout arrays, and balance values. Several property getters rewrite their
 * backing fields when read, so the ball nose, chamfer, indexable and integral shank flags are
 * normalised on each read. Compare matches two tools with a small relative tolerance.
 * CompareSearch treats this object as search criteria prepared by ClearForSearch, where empty
 * strings and negative numbers mean "any". FileRead and FileWrite move the data to and from a
 * ToolParameters XML element through the Mapping table and ParseData, with the thread culture's
 * decimal separator forced to '.'.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Globalization;
using System.Threading;

namespace IxmeLia
{
	/// <summary>
	/// Mutable holder with public fields. SetFlutes, Copy, FileRead and the clear methods keep
	/// FluteAngles and Runout sized to Flutes. Compare, ClearNegativeValues and FileWrite index
	/// those arrays up to Flutes without checking their length.
	/// </summary>
	public class ToolParams
	{
		/**********
		* VALUES USED FOR DISPLAY (do not change) :
		**********/
		public string	CustName;
		public string	Name;					// Manufacturer's Product Name
		public string	Manufacturer;			// Maker, ex.: Iscar
		public string	CutterNo;				// Unique Catalog Designation
		public string	InsertGrade;
		public string	Barcode;
		public string	ToolSeries;
		public string	ToolType;
		public string	BodyMaterialCode;
		public string	ManufacturerInserts;
		public string	ToolStyleCode;
		public string	CCMS;
		public string	CCMS_ISO;
		public string	FormTypeMS;
		/// <summary>
		/// Backing field of IntegralShank. Reading the property zeroes it when CCMS is exactly
		/// "Female", so a direct read of this field can differ from the property.
		/// </summary>
		public int		integralshank;
		public double	ConnectionDiameter;
		public double	Stickout;
		/// <summary>
		/// Backing field of BallNose. Its getter zeroes it when chamfer is 1, and the Chamfer
		/// getter zeroes chamfer when this is 1. When both fields are 1, the property read first
		/// decides: reading BallNose first returns 0 and leaves chamfer at 1.
		/// </summary>
		public int		ballnose;
		public int		chamfer;
		public int		VariablePitch;
		public int		VariableEdge;
		public int		VariableHelix;
		public int		Rougher;
		/// <summary>
		/// Backing field of Indexable. The getter sets it to 1 for five ToolType names and never
		/// sets it back to 0 by itself.
		/// </summary>
		public int		indexable;
		public int		Damping;				// Variations:0 - undefined, 1 - flute, 2 - body, 4 - non damp, 5 - hydrolic
		public int		Tapered;				// Variations:0 - undefined, 1 - tapered, 2 - straight
		/// <summary>
		/// Count of cutting edges, which FluteAngles and Runout are expected to match in length.
		/// Assigning this field directly does not resize them; SetFlutes does.
		/// </summary>
		public int		Flutes;
		public double	CutDiameter;
		public double	CutDiameterMin;
		public double	CutDiameterMax;
		public double	CutLength;				// Variations: Cutting Length, APMX
		public double	LengthOverall;			// Variations: Tool Assembly Length, LTA
		public double	ShankLength;
		public double	ShankDiameter;
		public double	LengthBelowShank;		// Variations: Tool Body Length, LB
		public double	HeadLength;
		public double	NeckDiameter;
		public double	ClampingLength;
		/// <summary>
		/// Angular position of each flute in degrees. The constructor and SetFlutes space them
		/// evenly as 360*n/Flutes.
		/// </summary>
		public double[]	FluteAngles;
		/// <summary>
		/// One runout value per flute, written to XML as Runout_m elements with six decimals.
		/// </summary>
		public double[]	Runout;
		public double	HelixAngle;
		public double	LeadAngle;
		public double	ReliefAngle;
		public double	RakeAngle;
		public double	SideAngle;
		public double	BackAngle;
		public double	noseradius;
		public double	RampAngleMax;
		public double	PlungeDepthMax;
		public double	Weight;
		public double	SpeedMax;
		/// <summary>
		/// The constructor creates each of the five Body* arrays with five slots. Clear,
		/// ClearForSearch, ClearNegativeValues, Compare and Copy index 0..4 without checking
		/// lengths.
		/// </summary>
		public double[]	BodyDiameter;
		public double[]	BodyLength;
		public double[]	BodyInnerDiameter;
		public double[]	BodyInnerLength;
		public double[]	BodyTaperAngle;
		public string	CadModel;
		public string	Photo1File;
		public string	Photo2File;
		/**********
		* End of the Data used for display purpose
		**********/

		/**********
		* VALUES USED FOR CUTTING PATHS CALCULATION (do not change) :
		**********/
		public double	Imbalance;
		public double	ImbAngle;
		public double	Eccentricity;
		public double	EccAngle;
		/**********
		* End of the Data used for cutting paths calculation
		**********/

		/**********
		* VALUES USED INTERNALLY (do not change) :
		**********/
		public int		Complete;
		public int		Quantity;				// Quantity of tools in the job
		/// <summary>
		/// Compared case-insensitively as a whole string by Compare, and as a substring by
		/// CompareSearch.
		/// </summary>
		public string	UUID;
		/**********
		* End of internal data
		**********/

		/////
		//Properties
		////
		[Category("Tool Properties"), DisplayName("LTA, tool assembly length"), Description("Tool Assembly Length")]
		public double LTA
		{
			// Exposes Stickout scaled by 1000, so the default 0.15 reads as 150 and setting 150
			// stores 0.15. The attributes label it as assembly length, but it reads and writes
			// Stickout, not LengthOverall.
			get
			{
				return Stickout * 1000.0;
			}
			set
			{
				Stickout = value * 0.001;
			}
		}

		/// <summary>
		/// Scaled view of CutDiameter for the property grid: the default 0.01 reads as 10, and
		/// setting 12 stores 0.012. The attributed properties below use the same ×1000 on read and
		/// ×0.001 on write over their own fields.
		/// </summary>
		[Category("Tool Properties"), DisplayName("DC, cutting diameter"), Description("Cutting diameter.")]
		public double DC
		{
			get
			{
				return CutDiameter * 1000.0;
			}
			set
			{
				CutDiameter = value * 0.001;
			}
		}

		/// <summary>
		/// Backed by CutLength, so the default 0.1 shows as 100.
		/// </summary>
		[Category("Tool Properties"), DisplayName("APMX, depth of cut max"), Description("Depth of cut max.")]
		public double APMX
		{
			get
			{
				return CutLength * 1000.0;
			}
			set
			{
				CutLength = value * 0.001;
			}
		}

		/// <summary>
		/// Backed by LengthOverall, whose constructor default of 0 shows as 0.
		/// </summary>
		[Category("Tool Properties"), DisplayName("OAL, overall length"), Description("Overall length.")]
		public double OAL
		{
			get
			{
				return LengthOverall * 1000.0;
			}
			set
			{
				LengthOverall = value * 0.001;
			}
		}

		[Category("Tool Properties"), DisplayName("LS, shank length"), Description("Shank length.")]
		public double LS
		{
			get
			{
				return ShankLength * 1000.0;
			}
			set
			{
				ShankLength = value * 0.001;
			}
		}

		/// <summary>
		/// The default ShankDiameter of 0.01 shows as 10, the same as DC.
		/// </summary>
		[Category("Tool Properties"), DisplayName("DMM, shank diameter"), Description("Shank diameter.")]
		public double DMM
		{
			get
			{
				return ShankDiameter * 1000.0;
			}
			set
			{
				ShankDiameter = value * 0.001;
			}
		}

		[Category("Tool Properties"), DisplayName("LH, head length"), Description("Head length.")]
		public double LH
		{
			get
			{
				return HeadLength * 1000.0;
			}
			set
			{
				HeadLength = value * 0.001;
			}
		}

		/// <summary>
		/// For ball-nose tools the getter derives the radius from the diameter and stores it back
		/// in noseradius. With BallNose 1 and CutDiameter 0.01 it returns 0.005 and overwrites any
		/// radius set earlier. It reads BallNose, not ballnose, so a chamfer flag of 1 clears the
		/// ball-nose flag first and the stored radius is returned unchanged.
		/// </summary>
		public double NoseRadius
		{
			get
			{
				if(BallNose == 1)
				{
					noseradius = CutDiameter * 0.5;
				}
				return noseradius;
			}
			set
			{
				noseradius = value;
			}
		}

		/// <summary>
		/// Reading forces integralshank to 0 when CCMS equals "Female" (case-sensitive). The zero
		/// stays in the field even if CCMS changes later.
		/// </summary>
		public int IntegralShank
		{
			get
			{
				if(CCMS == "Female")
				{
					integralshank = 0;
				}
				return integralshank;
			}
			set
			{
				integralshank = value;
			}
		}

		/// <summary>
		/// Chamfer wins here: a chamfer field of 1 clears ballnose on read, whatever value was set.
		/// </summary>
		public int BallNose
		{
			get
			{
				if(chamfer == 1)
				{
					ballnose = 0;
				}
				return ballnose;
			}
			set
			{
				ballnose = value;
			}
		}

		/// <summary>
		/// Mirror of BallNose: a ballnose field of 1 clears chamfer on read. Together the two
		/// getters keep at most one flag at 1 once both have been read.
		/// </summary>
		public int Chamfer
		{
			get
			{
				if(ballnose == 1)
				{
					chamfer = 0;
				}
				return chamfer;
			}
			set
			{
				chamfer = value;
			}
		}

		/// <summary>
		/// Reading sets indexable to 1 when ToolType is one of these exact, case-sensitive names.
		/// For those types, setting 0 through the property does not last, because the next read
		/// restores 1.
		/// </summary>
		public int Indexable
		{
			get
			{
				if
				(
					(ToolType == "Double Half Side Mill") ||
					(ToolType == "Face (Shell) Mill") ||
					(ToolType == "Half Side Mill") ||
					(ToolType == "Slotting Cutter") ||
					(ToolType == "Threading Grooving Mill")
				)
				{
					indexable = 1;
				}
				return indexable;
			}
			set
			{
				indexable = value;
			}
		}

		////
		//Methods.
		////
		public ToolParams()
		{
			// The defaults describe a usable tool: four flutes at 0, 90, 180 and 270 degrees, 10
			// mm cutting and shank diameters, 100 mm cutting length and 150 mm stickout, all held
			// in metres. FileWrite compares against these values and skips any field still at its
			// default.
			CustName = "";
			Name = "Default Tool";
			Manufacturer = "";
			CutterNo = "";
			InsertGrade = "";
			Barcode = "";
			ToolSeries = "";
			ToolType = "";
			BodyMaterialCode = "";
			ManufacturerInserts = "";
			ToolStyleCode = "";
			CCMS = "";
			CCMS_ISO = "";
			FormTypeMS = "";
			// Assignments through properties such as IntegralShank and BallNose only set the
			// backing fields. The normalising rules run later, when the getters are read.
			IntegralShank = 0;
			ConnectionDiameter = 0;
			Stickout = 0.15;
			BallNose = 0;
			Chamfer = 0;
			VariablePitch = 0;
			VariableEdge = 0;
			VariableHelix = 0;
			Rougher = 0;
			Indexable = 0;
			Damping = 0;
			Tapered = 0;
			Flutes = 4;
			CutDiameter = 10.0 / 1000.0;
			CutDiameterMin = 0;
			CutDiameterMax = 0;
			CutLength = 100.0 / 1000.0;
			LengthOverall = 0;
			ShankLength = 0;
			ShankDiameter = 10.0 / 1000.0;
			LengthBelowShank = 0;
			HeadLength = 0;
			NeckDiameter = 0;
			ClampingLength = 0;
			// The arrays are allocated after Flutes is set, so their length matches the flute
			// count.
			FluteAngles = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				FluteAngles[n] = 360.0 * n / Flutes;
			}
			Runout = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				Runout[n] = 0.0;
			}
			HelixAngle = 0;
			LeadAngle = 17.5;
			ReliefAngle = 3.0;
			RakeAngle = 0;
			SideAngle = 0;
			BackAngle = 0;
			NoseRadius = 0;
			RampAngleMax = 0;
			PlungeDepthMax = 0;
			Weight = 0;
			SpeedMax = 0;
			// The body arrays are created only here; Clear, ClearForSearch, ClearNegativeValues
			// and Copy overwrite their elements in place.
			BodyDiameter = new double[5];
			BodyLength = new double[5];
			BodyInnerDiameter = new double[5];
			BodyInnerLength = new double[5];
			BodyTaperAngle = new double[5];
			CadModel = "";
			Photo1File = "";
			Photo2File = "";
			Imbalance = 0;
			ImbAngle = 0;
			Eccentricity = 0;
			EccAngle = 0;
			Complete = 0;
			Quantity = 0;
			UUID = "";
		}

		/// <summary>
		/// Builds a display label such as "Shop (M, C1, , , End Mill)" from CustName "Shop",
		/// Manufacturer "M", CutterNo "C1", empty series and grade, and Name "End Mill". Any null
		/// string field makes the Length checks throw.
		/// </summary>
		public string LongName()
		{
			string s = "";
			// Parentheses are added only when there is a customer name. The comma separators are
			// always added, so empty parts leave gaps.
			if(CustName.Length > 0)
			{
				s = CustName + " (";
			}
			if(Manufacturer.Length > 0)
			{
				s += Manufacturer;
			}
			s += ", ";
			if(CutterNo.Length > 0)
			{
				s += CutterNo;
			}
			s += ", ";
			if(ToolSeries.Length > 0)
			{
				s += ToolSeries;
			}
			s += ", ";
			if(InsertGrade.Length > 0)
			{
				s += InsertGrade;
			}
			s += ", ";
			if(Name.Length > 0)
			{
				s += Name;
			}
			if(CustName.Length > 0)
			{
				s += ")";
			}
			return s;
		}

		/// <summary>
		/// Resets everything except CustName, Name and Manufacturer to zero or empty, including
		/// Flutes. FluteAngles and Runout therefore become empty arrays and the loops below do
		/// nothing. Call SetFlutes or ClearNegativeValues before code that expects at least one
		/// flute.
		/// </summary>
		public void Clear()
		{
			CutterNo = "";
			InsertGrade = "";
			Barcode = "";
			ToolSeries = "";
			ToolType = "";
			BodyMaterialCode = "";
			ManufacturerInserts = "";
			ToolStyleCode = "";
			CCMS = "";
			CCMS_ISO = "";
			FormTypeMS = "";
			IntegralShank = 0;
			ConnectionDiameter = 0;
			// Unlike the constructor, dimensions and angles go to 0 rather than to the default
			// tool's values.
			Stickout = 0.0;
			BallNose = 0;
			Chamfer = 0;
			VariablePitch = 0;
			VariableEdge = 0;
			VariableHelix = 0;
			Rougher = 0;
			Indexable = 0;
			Damping = 0;
			Tapered = 0;
			Flutes = 0;
			CutDiameter = 0.0;
			CutDiameterMin = 0;
			CutDiameterMax = 0;
			CutLength = 0.0;
			LengthOverall = 0;
			ShankLength = 0;
			ShankDiameter = 0.0;
			LengthBelowShank = 0;
			HeadLength = 0;
			NeckDiameter = 0;
			ClampingLength = 0;
			FluteAngles = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				FluteAngles[n] = 360.0 * n / Flutes;
			}
			Runout = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				Runout[n] = 0.0;
			}
			HelixAngle = 0;
			LeadAngle = 0;
			ReliefAngle = 0;
			RakeAngle = 0;
			SideAngle = 0;
			BackAngle = 0;
			NoseRadius = 0;
			RampAngleMax = 0;
			PlungeDepthMax = 0;
			Weight = 0;
			SpeedMax = 0;
			// Zeroes the existing five-slot body arrays in place instead of replacing them.
			for(int n = 0; n < 5; n++)
			{
				BodyLength[n] = 0;
				BodyDiameter[n] = 0;
				BodyInnerLength[n] = 0;
				BodyInnerDiameter[n] = 0;
				BodyTaperAngle[n] = 0;
			}
			CadModel = "";
			Photo1File = "";
			Photo2File = "";
			Imbalance = 0;
			ImbAngle = 0;
			Eccentricity = 0;
			EccAngle = 0;
			Complete = 0;
			Quantity = 0;
			UUID = "";
		}

		// Clear all variables to be used for search (to -1.0)
		public void ClearForSearch()
		{
			// Numeric criteria become -1, and CompareSearch passes them to Near with
			// IgnoreNegative set, so they are skipped. A criterion of 0 would instead require the
			// candidate to be exactly 0. Flags stay 0 because CompareSearch checks a flag only
			// when it is greater than 0, and Flutes 0 means any flute count.
			CustName = "";
			Name = "";
			Manufacturer = "";
			CutterNo = "";
			InsertGrade = "";
			Barcode = "";
			ToolSeries = "";
			ToolType = "";
			BodyMaterialCode = "";
			ManufacturerInserts = "";
			ToolStyleCode = "";
			CCMS = "";
			CCMS_ISO = "";
			FormTypeMS = "";
			// IntegralShank and the other flags use 0, not -1, as their "any" value.
			IntegralShank = 0;
			ConnectionDiameter = -1.0;
			Stickout = -1.0;
			BallNose = 0;
			Chamfer = 0;
			VariablePitch = 0;
			VariableEdge = 0;
			VariableHelix = 0;
			Rougher = 0;
			Indexable = 0;
			Damping = 0;
			Tapered = 0;
			Flutes = 0;
			CutDiameter = -1.0;
			CutDiameterMin = -1.0;
			CutDiameterMax = -1.0;
			CutLength = -1.0;
			LengthOverall = -1.0;
			ShankDiameter = -1.0;
			ShankLength = -1.0;
			LengthBelowShank = -1.0;
			HeadLength = -1.0;
			NeckDiameter = -1.0;
			ClampingLength = -1.0;
			// Flutes was just set to 0, so both arrays are empty and the fill loops do not run.
			FluteAngles = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				FluteAngles[n] = -1.0;
			}
			Runout = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				Runout[n] = -1.0;
			}
			HelixAngle = -1.0;
			LeadAngle = -1.0;
			ReliefAngle = -1.0;
			RakeAngle = -1.0;
			SideAngle = -1.0;
			BackAngle = -1.0;
			NoseRadius = -1.0;
			RampAngleMax = -1.0;
			PlungeDepthMax = -1.0;
			Weight = -1.0;
			SpeedMax = -1.0;
			for(int n = 0; n < 5; n++)
			{
				BodyLength[n] = -1.0;
				BodyDiameter[n] = -1.0;
				BodyInnerLength[n] = -1.0;
				BodyInnerDiameter[n] = -1.0;
				BodyTaperAngle[n] = -1.0;
			}
			CadModel = "";
			Photo1File = "";
			Photo2File = "";
			Imbalance = -1.0;
			ImbAngle = -1.0;
			Eccentricity = -1.0;
			EccAngle = -1.0;
			// Complete and Quantity get -1, but neither Compare nor CompareSearch looks at them.
			Complete = -1;
			Quantity = -1;
			UUID = "";
		}

		/// <summary>
		/// Clamps each listed negative number to 0, which turns ClearForSearch markers back into
		/// plain zeros, and ensures at least one flute. Damping, Tapered and the flag fields are
		/// not clamped. FileRead calls this after parsing and FileWrite before writing.
		/// </summary>
		public void ClearNegativeValues()
		{
			if(ConnectionDiameter < 0.0) ConnectionDiameter = 0.0;
			if(Stickout < 0.0) Stickout = 0.0;
			if(CutDiameter < 0.0) CutDiameter = 0.0;
			if(CutDiameterMin < 0.0) CutDiameterMin = 0.0;
			if(CutDiameterMax < 0.0) CutDiameterMax = 0.0;
			if(CutLength < 0.0) CutLength = 0.0;
			if(LengthOverall < 0.0) LengthOverall = 0.0;
			if(ShankDiameter < 0.0) ShankDiameter = 0.0;
			if(ShankLength < 0.0) ShankLength = 0.0;
			if(LengthBelowShank < 0.0) LengthBelowShank = 0.0;
			if(HeadLength < 0.0) HeadLength = 0.0;
			if(NeckDiameter < 0.0) NeckDiameter = 0.0;
			if(ClampingLength < 0.0) ClampingLength = 0.0;
			// With zero or negative Flutes, SetFlutes(1) rebuilds both arrays with one zero entry,
			// which keeps the loops below in range. With a positive count the arrays are assumed
			// to already have that length.
			if(Flutes <= 0) SetFlutes(1);
			for(int n = 0; n < Flutes; n++)
			{
				if(FluteAngles[n] < 0.0) FluteAngles[n] = 0.0;
			}
			for(int n = 0; n < Flutes; n++)
			{
				if(Runout[n] < 0.0) Runout[n] = 0.0;
			}
			if(HelixAngle < 0.0) HelixAngle = 0.0;
			if(LeadAngle < 0.0) LeadAngle = 0.0;
			if(ReliefAngle < 0.0) ReliefAngle = 0.0;
			if(RakeAngle < 0.0) RakeAngle = 0.0;
			if(SideAngle < 0.0) SideAngle = 0.0;
			if(BackAngle < 0.0) BackAngle = 0.0;
			// Reads through the NoseRadius getter, which may first replace the value with half the
			// cutting diameter.
			if(NoseRadius < 0.0) NoseRadius = 0.0;
			if(RampAngleMax < 0.0) RampAngleMax = 0.0;
			if(PlungeDepthMax < 0.0) PlungeDepthMax = 0.0;
			if(Weight < 0.0) Weight = 0.0;
			if(SpeedMax < 0.0) SpeedMax = 0.0;
			for(int n = 0; n < 5; n++)
			{
				if(BodyLength[n] < 0.0) BodyLength[n] = 0.0;
				if(BodyDiameter[n] < 0.0) BodyDiameter[n] = 0.0;
				if(BodyInnerLength[n] < 0.0) BodyInnerLength[n] = 0.0;
				if(BodyInnerDiameter[n] < 0.0) BodyInnerDiameter[n] = 0.0;
				if(BodyTaperAngle[n] < 0.0) BodyTaperAngle[n] = 0.0;
			}
			if(Imbalance < 0.0) Imbalance = 0.0;
			if(ImbAngle < 0.0) ImbAngle = 0.0;
			if(Eccentricity < 0.0) Eccentricity = 0.0;
			if(EccAngle < 0.0) EccAngle = 0.0;
			if(Complete < 0) Complete = 0;
			if(Quantity < 0) Quantity = 0;
		}
		
		/// <summary>
		/// Changes the flute count and rebuilds both arrays together: F = 3 gives angles 0, 120 and
		/// 240 with zero runouts. F = 0 gives empty arrays, and a negative F makes the allocation
		/// throw OverflowException.
		/// </summary>
		public void SetFlutes(int F)
		{
			Flutes = F;
			FluteAngles = new double[F];
			Runout = new double[F];
			for(int n = 0; n < Flutes; n++)
			{
				FluteAngles[n] = 360.0 * n / Flutes;
				Runout[n] = 0.0;
			}
		}

		/// <summary>
		/// The is check also rejects null, so Compare never receives null or a foreign type from
		/// here.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Only an exact match on both identity and all other parameters counts as equal.
			// GetHashCode uses the flute count, which Compare matches exactly.
			if((obj is ToolParams) && (Compare(obj) == 3))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// A consistent hash for Equals, because Compare returns 3 only when the flute counts are
		/// equal.
		/// </summary>
		public override int GetHashCode()
		{
			return(Flutes);
		}

		// StringComparison.OrdinalIgnoreCase may throw an exception, if one of the string in comparison is null
		public bool CompareStrings(string S1, string S2)
		{
			// Whole-string, ordinal, case-insensitive match: "ABC" equals "abc". The method is
			// called on S1, so S1 must not be null.
			if(S1.Equals(S2, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			return false;
		}

		public bool CompareSearchStrings(string S1, string S2)
		{
			// S2 is the search criterion and S1 the candidate. An empty criterion matches
			// anything; otherwise the criterion must appear anywhere in the candidate, ignoring
			// case, so "mill" matches "End Mill".
			if((S2.CompareTo("") == 0) || (S1.IndexOf(S2, StringComparison.OrdinalIgnoreCase) >= 0))
			{
				return true;
			}
			return false;
		}

		// Compare objects
		// Return 0 if neither the identification (manufacturer / name) nor the other parameters match
		// Return 1 if the identification matches but some of the other parameters do not
		// Return 2 if the other parameters match but the identification does not
		// Return 3 if exact match
		public int Compare(object obj)
		{
			// fname tracks the identity fields and fall tracks everything else. Each starts at 1,
			// and any single mismatch drops it to 0.
			int fname = 1;
			int fall = 1;
			// The cast throws for any object that is not a ToolParams; Equals checks the type
			// before calling.
			ToolParams T = (ToolParams)obj;
			// Relative tolerance of ±0.02% of this object's value. For CutDiameter 0.01 the other
			// tool's value must lie in 0.009998..0.010002, and a value of 0 matches only 0.
			double NearMin = 0.9998;
			double NearMax = 1.0002;
			
			if(!CompareStrings(T.CustName, CustName)) fname = 0;
			if(!CompareStrings(T.Manufacturer, Manufacturer)) fname = 0;
			if(!CompareStrings(T.CutterNo, CutterNo)) fname = 0;
			if(!CompareStrings(T.ToolSeries, ToolSeries)) fname = 0;
			if(!CompareStrings(T.InsertGrade, InsertGrade)) fname = 0;
			// Name counts toward the parameter group here, not the identity group.
			if(!CompareStrings(T.Name, Name)) fall = 0;
			if(T.Flutes != Flutes) fall = 0;
			if(!CompareStrings(T.ToolType, ToolType)) fall = 0;
			if(!CompareStrings(T.BodyMaterialCode, BodyMaterialCode)) fall = 0;
			if(!CompareStrings(T.Barcode, Barcode)) fall = 0;
			if(!CompareStrings(T.ToolStyleCode, ToolStyleCode)) fall = 0;
			if(!CompareStrings(T.ManufacturerInserts, ManufacturerInserts)) fall = 0;
			if(!CompareStrings(T.FormTypeMS, FormTypeMS)) fall = 0;
			if(!CompareStrings(T.CCMS, CCMS)) fall = 0;
			if(!CompareStrings(T.CCMS_ISO, CCMS_ISO)) fall = 0;
			if(!CompareStrings(T.Photo1File, Photo1File)) fall = 0;
			if(!CompareStrings(T.Photo2File, Photo2File)) fall = 0;
			if(!Near(T.CutLength, CutLength, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.LengthOverall, LengthOverall, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.CutDiameter, CutDiameter, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.CutDiameterMin, CutDiameterMin, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.CutDiameterMax, CutDiameterMax, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.ShankDiameter, ShankDiameter, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.ShankLength, ShankLength, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.LengthBelowShank, LengthBelowShank, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.NeckDiameter, NeckDiameter, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.HeadLength, HeadLength, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.SpeedMax, SpeedMax, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.Weight, Weight, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.ClampingLength, ClampingLength, NearMin, NearMax, false)) fall = 0;
			// Assumes both objects have at least five entries in each body array.
			for(int n = 0; n < 5; n++)
			{
				if(!Near(T.BodyLength[n], BodyLength[n], NearMin, NearMax, false)) fall = 0;
				if(!Near(T.BodyDiameter[n], BodyDiameter[n], NearMin, NearMax, false)) fall = 0;
				if(!Near(T.BodyInnerLength[n], BodyInnerLength[n], NearMin, NearMax, false)) fall = 0;
				if(!Near(T.BodyInnerDiameter[n], BodyInnerDiameter[n], NearMin, NearMax, false)) fall = 0;
				if(!Near(T.BodyTaperAngle[n], BodyTaperAngle[n], NearMin, NearMax, false)) fall = 0;
			}
			if(!Near(T.Imbalance, Imbalance, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.ImbAngle, ImbAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.Eccentricity, Eccentricity, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.EccAngle, EccAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.HelixAngle, HelixAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.ReliefAngle, ReliefAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.RakeAngle, RakeAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.LeadAngle, LeadAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.SideAngle, SideAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.BackAngle, BackAngle, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.NoseRadius, NoseRadius, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.ConnectionDiameter, ConnectionDiameter, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.Stickout, Stickout, NearMin, NearMax, false)) fall = 0;
			if(BallNose != T.BallNose) fall = 0;
			if(Chamfer != T.Chamfer) fall = 0;
			if(VariablePitch != T.VariablePitch) fall = 0;
			if(VariableEdge != T.VariableEdge) fall = 0;
			if(VariableHelix != T.VariableHelix) fall = 0;
			if(Rougher != T.Rougher) fall = 0;
			if(Damping != T.Damping) fall = 0;
			if(Tapered != T.Tapered) fall = 0;
			if(!CompareStrings(T.CadModel, CadModel)) fall = 0;
			if(!Near(T.RampAngleMax, RampAngleMax, NearMin, NearMax, false)) fall = 0;
			if(!Near(T.PlungeDepthMax, PlungeDepthMax, NearMin, NearMax, false)) fall = 0;
			if(!CompareStrings(T.UUID, UUID)) fall = 0;
			if(Indexable != T.Indexable) fall = 0;
			if(IntegralShank != T.IntegralShank) fall = 0;
			// The per-flute arrays are compared only when the counts agree, which keeps indexing
			// in range. A count mismatch has already cleared fall above.
			if(T.Flutes == Flutes)
			{
				for(int n = 0; n < Flutes; n++)
				{
					if(!Near(T.Runout[n], Runout[n], NearMin, NearMax, false)) fall = 0;
					if(!Near(T.FluteAngles[n], FluteAngles[n], NearMin, NearMax, false)) fall = 0;
				}
			}
			if((fname == 1) && (fall == 1))
			{
				return 3;
			}
			else if((fname == 0) && (fall == 1))
			{
				return 2;
			}
			else if((fname == 1) && (fall == 0))
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		// Compare objects against search criteria (empty strings and negative values are ignored)
		// Return 0 if neither the identification (manufacturer / name) nor the other parameters match
		// Return 1 if the identification matches but some of the other parameters do not
		// Return 2 if the other parameters match but the identification does not
		// Return 3 if exact match
		public int CompareSearch(object obj)
		{
			// This object holds the criteria and T is the candidate. The tolerance is tighter,
			// ±0.01%, so a 12 mm criterion (0.012) accepts 0.0119988..0.0120012. Negative numeric
			// criteria are skipped in Near, empty strings in CompareSearchStrings, and flags and
			// Flutes count only when greater than 0.
			int n;
			int fname = 1;
			int fall = 1;
			ToolParams T = (ToolParams)obj;
			double NearMin = 0.9999;
			double NearMax = 1.0001;
			
			if(!CompareSearchStrings(T.CustName, CustName)) fname = 0;
			if(!CompareSearchStrings(T.Manufacturer, Manufacturer)) fname = 0;
			if(!CompareSearchStrings(T.CutterNo, CutterNo)) fname = 0;
			if(!CompareSearchStrings(T.InsertGrade, InsertGrade)) fname = 0;
			if(!CompareSearchStrings(T.ToolSeries, ToolSeries)) fname = 0;
			if(!CompareSearchStrings(T.Name, Name)) fall = 0;
			// Flutes 0, as set by ClearForSearch, means any count. FluteAngles and Runout are
			// never compared in a search.
			if(Flutes > 0) { if(T.Flutes != Flutes) fall = 0; }
			if(!CompareSearchStrings(T.ToolType, ToolType)) fall = 0;
			if(!CompareSearchStrings(T.BodyMaterialCode, BodyMaterialCode)) fall = 0;
			if(!CompareSearchStrings(T.Barcode, Barcode)) fall = 0;
			if(!CompareSearchStrings(T.ToolStyleCode, ToolStyleCode)) fall = 0;
			if(!CompareSearchStrings(T.ManufacturerInserts, ManufacturerInserts)) fall = 0;
			if(!CompareSearchStrings(T.FormTypeMS, FormTypeMS)) fall = 0;
			if(!CompareSearchStrings(T.CCMS, CCMS)) fall = 0;
			if(!CompareSearchStrings(T.CCMS_ISO, CCMS_ISO)) fall = 0;
			if(!CompareSearchStrings(T.Photo1File, Photo1File)) fall = 0;
			if(!CompareSearchStrings(T.Photo2File, Photo2File)) fall = 0;
			if(!Near(T.CutLength, CutLength, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.LengthOverall, LengthOverall, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.CutDiameter, CutDiameter, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.CutDiameterMin, CutDiameterMin, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.CutDiameterMax, CutDiameterMax, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.ShankDiameter, ShankDiameter, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.ShankLength, ShankLength, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.LengthBelowShank, LengthBelowShank, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.NeckDiameter, NeckDiameter, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.HeadLength, HeadLength, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.SpeedMax, SpeedMax, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.Weight, Weight, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.ClampingLength, ClampingLength, NearMin, NearMax, true)) fall = 0;
			for(n = 0; n < 5; n++)
			{
				if(!Near(T.BodyLength[n], BodyLength[n], NearMin, NearMax, true)) fall = 0;
				if(!Near(T.BodyDiameter[n], BodyDiameter[n], NearMin, NearMax, true)) fall = 0;
				if(!Near(T.BodyInnerLength[n], BodyInnerLength[n], NearMin, NearMax, true)) fall = 0;
				if(!Near(T.BodyInnerDiameter[n], BodyInnerDiameter[n], NearMin, NearMax, true)) fall = 0;
				if(!Near(T.BodyTaperAngle[n], BodyTaperAngle[n], NearMin, NearMax, true)) fall = 0;
			}
			if(!Near(T.Imbalance, Imbalance, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.ImbAngle, ImbAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.Eccentricity, Eccentricity, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.EccAngle, EccAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.HelixAngle, HelixAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.ReliefAngle, ReliefAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.RakeAngle, RakeAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.LeadAngle, LeadAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.SideAngle, SideAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.BackAngle, BackAngle, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.NoseRadius, NoseRadius, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.ConnectionDiameter, ConnectionDiameter, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.Stickout, Stickout, NearMin, NearMax, true)) fall = 0;
			// Only a positive flag filters, so a search can require a ball nose but cannot require
			// its absence.
			if(BallNose > 0) { if(BallNose != T.BallNose) fall = 0; }
			if(Chamfer > 0) { if(Chamfer != T.Chamfer) fall = 0; }
			if(VariablePitch > 0) { if(VariablePitch != T.VariablePitch) fall = 0; }
			if(VariableEdge > 0) { if(VariableEdge != T.VariableEdge) fall = 0; }
			if(VariableHelix > 0) { if(VariableHelix != T.VariableHelix) fall = 0; }
			if(Rougher > 0) { if(Rougher != T.Rougher) fall = 0; }
			if(Damping > 0) { if(Damping != T.Damping) fall = 0; }
			if(Tapered > 0) { if(Tapered != T.Tapered) fall = 0; }
			if(!CompareSearchStrings(T.CadModel, CadModel)) fall = 0;
			if(!Near(T.RampAngleMax, RampAngleMax, NearMin, NearMax, true)) fall = 0;
			if(!Near(T.PlungeDepthMax, PlungeDepthMax, NearMin, NearMax, true)) fall = 0;
			if(!CompareSearchStrings(T.UUID, UUID)) fall = 0;
			// Indexable and IntegralShank are read through their getters on both sides, so the
			// candidate's ToolType or CCMS can decide the value compared.
			if(Indexable > 0) { if(Indexable != T.Indexable) fall = 0; }
			if(IntegralShank > 0) { if(IntegralShank != T.IntegralShank) fall = 0; }
			if((fname == 1) && (fall == 1))
			{
				return 3;
			}
			else if((fname == 0) && (fall == 1))
			{
				return 2;
			}
			else if((fname == 1) && (fall == 0))
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		// Compare two double values
		// Val1 - new value, Val2 - existing value, OK if value is in proportion - Min < Val1 < Max
		private bool Near(double Val1, double Val2, double Min, double Max, bool IgnoreNegative)
		{
			// The bounds are Val2*Min and Val2*Max, so the tolerance scales with the existing
			// value. With 0.9998 and 1.0002, Val2 = 2.0 accepts 1.9996..2.0004, and Val2 = 0
			// accepts only 0.
			if(Val2 >= 0.0)
			{
				if(Val1 < (Val2 * Min))
				{
					return false;
				}
				else if(Val1 > (Val2 * Max))
				{
					return false;
				}
			}
			else if(!IgnoreNegative)
			{
				// For a negative Val2 the products swap order: Val2 = -1 gives -0.9998 and
				// -1.0002, so the accepted range is -1.0002..-0.9998.
				if(Val1 > (Val2 * Min))
				{
					return false;
				}
				else if(Val1 < (Val2 * Max))
				{
					return false;
				}
			}
			// A negative Val2 with IgnoreNegative set comes straight here, which is how -1 search
			// markers act as wildcards.
			return true;
		}

		/// <summary>
		/// Integer counterpart: exact equality, except that a negative Val2 matches anything when
		/// IgnoreNegative is true.
		/// </summary>
		private bool Near(int Val1, int Val2, bool IgnoreNegative)
		{
			if(Val2 >= 0)
			{
				if(Val1 != Val2)
				{
					return false;
				}
			}
			else if(!IgnoreNegative)
			{
				if(Val1 != Val2)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Copies every field from T into this object. Strings and scalars are assigned, and the
		/// arrays are filled element by element.
		/// </summary>
		public void Copy(ToolParams T)
		{
			// Self-copy has to stop here. Otherwise the flute arrays would be reallocated below
			// and then refilled from themselves, leaving only zeros.
			if(T == this) return;
			CustName = T.CustName;
			Name = T.Name;
			Manufacturer = T.Manufacturer;
			Flutes = T.Flutes;
			ToolType = T.ToolType;
			ToolSeries = T.ToolSeries;
			BodyMaterialCode = T.BodyMaterialCode;
			Barcode = T.Barcode;
			ToolStyleCode = T.ToolStyleCode;
			ManufacturerInserts = T.ManufacturerInserts;
			FormTypeMS = T.FormTypeMS;
			CCMS = T.CCMS;
			CCMS_ISO = T.CCMS_ISO;
			InsertGrade = T.InsertGrade;
			CutterNo = T.CutterNo;
			Photo1File = T.Photo1File;
			Photo2File = T.Photo2File;
			CutLength = T.CutLength;
			LengthOverall = T.LengthOverall;
			Stickout = T.Stickout;
			CutDiameter = T.CutDiameter;
			CutDiameterMin = T.CutDiameterMin;
			CutDiameterMax = T.CutDiameterMax;
			ShankDiameter = T.ShankDiameter;
			ShankLength = T.ShankLength;
			LengthBelowShank = T.LengthBelowShank;
			NeckDiameter = T.NeckDiameter;
			HeadLength = T.HeadLength;
			SpeedMax = T.SpeedMax;
			ClampingLength = T.ClampingLength;
			// Body values go into this object's own five-slot arrays, so the two objects do not
			// share them.
			for(int n = 0; n < 5; n++)
			{
				BodyLength[n] = T.BodyLength[n];
				BodyDiameter[n] = T.BodyDiameter[n];
				BodyInnerLength[n] = T.BodyInnerLength[n];
				BodyInnerDiameter[n] = T.BodyInnerDiameter[n];
				BodyTaperAngle[n] = T.BodyTaperAngle[n];
			}
			Imbalance = T.Imbalance;
			ImbAngle = T.ImbAngle;
			Eccentricity = T.Eccentricity;
			EccAngle = T.EccAngle;
			HelixAngle = T.HelixAngle;
			ReliefAngle = T.ReliefAngle;
			LeadAngle = T.LeadAngle;
			SideAngle = T.SideAngle;
			BackAngle = T.BackAngle;
			// For a ball-nose T, T.NoseRadius returns half of T's cutting diameter, and that
			// derived value is what gets stored.
			NoseRadius = T.NoseRadius;
			ConnectionDiameter = T.ConnectionDiameter;
			// Flag values are read through T's getters, so T's normalising rules (chamfer over
			// ball nose, ToolType forcing indexable, "Female" CCMS clearing integral shank) shape
			// the copied values.
			BallNose = T.BallNose;
			Chamfer = T.Chamfer;
			VariablePitch = T.VariablePitch;
			VariableEdge = T.VariableEdge;
			VariableHelix = T.VariableHelix;
			Rougher = T.Rougher;
			Damping = T.Damping;
			Tapered = T.Tapered;
			CadModel = T.CadModel;
			RampAngleMax = T.RampAngleMax;
			PlungeDepthMax = T.PlungeDepthMax;
			UUID = T.UUID;
			Indexable = T.Indexable;
			IntegralShank = T.IntegralShank;
			// Flutes was copied earlier, so fresh arrays sized to T's count are filled from T's
			// arrays, which must hold at least that many entries.
			FluteAngles = new double[Flutes];
			Runout = new double[Flutes];
			for(int n = 0; n < Flutes; n++)
			{
				FluteAngles[n] = T.FluteAngles[n];
				Runout[n] = T.Runout[n];
			}
			Complete = T.Complete;
			Weight = T.Weight;
			Quantity = T.Quantity;
			RakeAngle = T.RakeAngle;
		}

		/// <summary>
		/// Replaces a ToolType that is a single digit from 0 to 7 with the matching name. Any other
		/// text, including an existing name, is left alone. FileRead calls it after a successful
		/// parse.
		/// </summary>
		public void FixCutterType()
		{
			if(ToolType == "0") { ToolType = "Finisher"; }
			if(ToolType == "1") { ToolType = "Rougher"; }
			if(ToolType == "2") { ToolType = "Variable Helix"; }
			if(ToolType == "3") { ToolType = "Variable Pitch"; }
			if(ToolType == "4") { ToolType = "Indexable"; }
			if(ToolType == "5") { ToolType = "Steep Helix"; }
			if(ToolType == "6") { ToolType = "Bull Nose"; }
			if(ToolType == "7") { ToolType = "Ball Nose"; }
		}

		// Data structures for reading / writing tool parameters in the XML file
		// -------------------
		public static string[,] Mapping = 
		{
			{"CustName",			"Customer Name",					"CustName",					"S" ,		""					, ""},
			{"Stickout"	,			"Functional/Protruding Length",		"Stickout_m",				"F6",		""					, ""},
			{"Name",				"Tool Name",						"Name",						"S",		"ToolName"			, ""},
			{"Manufacturer",		"Manufacturer",						"Manufacturer",				"S",		"Manufacturer"		, "U"},
			{"CutterNo",			"Cutter Number",					"CutterNo",					"S",		"CutterNumber"		, "U"},
			{"InsertGrade",			"Coating Property/Grade",			"InsertMillGrade",			"S",		"InsertMillGrade"	, "U"},
			{"Barcode",				"EDP/Barcode/Order Number",			"BarCode",					"S",		"Barcode"			, ""},
			{"ToolSeries",			"Insert/Tool Series",				"InsertToolSeries",			"S",		"InsertMillSeries"	, "U"},
			{"ToolType",			"Tool Type",						"ToolType",					"S",		"ToolType"			, ""},
			{"BodyMaterialCode",	"Body Material Code",				"BodyMaterialCode",			"S",		"BodyMaterialCode"	, ""},
			{"ManufacturerInserts",	"Manufacturer Inserts",				"ManufacturerInserts",		"S",		"ManufacturerInserts", ""},
			{"ToolStyleCode",		"Tool Style Code",					"ToolStyleCode",			"S",		"ToolStyleCode"		, ""},
			{"CCMS",				"Connection Code Machine Side",		"CCMS",						"S",		"CCMS"				, ""},
			{"CCMS_ISO",			"Connection Code Machine Side ISO",	"CCMS_ISO",					"S",		"CCMS_ISO"			, ""},
			{"FormTypeMS",			"Form Type Machine Side",			"FormTypeMS",				"S",		"FormTypeMachineSide", ""},
			{"integralshank",		"Integral Shank",					"IntegralShank",			"B",		"IntegralShank"		, ""},
			{"ConnectionDiameter",	"Connection Diameter",				"ConnectionDiameter_m",		"F6",		"ConnectionDiameter", ""},
			{"ballnose",			"Ball Nose",						"BallNose",					"B",		"BallNose"			, ""},
			{"chamfer",				"Chamfer",							"Chamfer",					"B",		"Chamfer"			, ""},
			{"VariablePitch",		"Variable Pitch",					"VariablePitch",			"B",		"VariablePitch"		, ""},
			{"VariableEdge",		"Variable Edge",					"VariableEdge",				"B",		""					, ""},
			{"VariableHelix",		"Variable Helix/Lead",				"VariableHelix",			"B",		"VariableHelix"		, ""},
			{"Rougher",				"Rougher",							"Rougher",					"B",		"Rougher"			, ""},
			{"indexable",			"Indexable",						"Indexable",				"B",		"Indexable"			, ""},
			{"Damping",				"Damping",							"Damping",					"I",		"Damping"			, ""},
			{"Tapered",				"Tapered",							"Tapered",					"I",		"Tapered"			, ""},
			{"Flutes",				"Effective Cutting Edges",			"Flutes",					"I",		"EffectiveCuttingEdges", ""},
			{"CutDiameter",			"Cutting Diameter",					"Diameter_m",				"F6",		"CuttingDiameter"	, ""},
			{"CutDiameterMin",		"Cutting Diameter Min",				"CutDiameterMin_m",			"F6",		"CuttingDiameterMin", ""},
			{"CutDiameterMax",		"Cutting Diameter Max",				"CutDiameterMax_m",			"F6",		"CuttingDiameterMax", ""},
			{"CutLength",			"Cutting Edge Length",				"Length_m",					"F6",		"CuttingLength"		, ""},
			{"LengthOverall",		"Overall Length",					"LengthOverall_m",			"F6",		"OverallLength"		, ""},
			{"ShankLength",			"Shank Length",						"ShankLength_m",			"F6",		"ShankLength"		, ""},
			{"ShankDiameter",		"Shank Diameter",					"ShankDiameter_m",			"F6",		"ShankDiameter"		, ""},
			{"LengthBelowShank",	"Length Below Shank",				"LengthBelowShank_m",		"F6",		"LengthBelowShank"	, ""},
			{"HeadLength",			"Head Length",						"HeadLength_m",				"F6",		"HeadLength"		, ""},
			{"NeckDiameter",		"Neck Diameter",					"NeckDiameter_m",			"F6",		"NeckDiameter"		, ""},
			{"ClampingLength",		"Clamping Length",					"ClampingLength_m",			"F6",		""					, ""},
			{"FluteAngles",			"",									"",							"",			""					, ""},
			{"Runout",				"",									"",							"",			""					, ""},
			{"HelixAngle",			"Helix Angle",						"HelixAngle_deg",			"F3",		"HelixAngle"		, ""},
			{"LeadAngle",			"Lead Angle",						"LeadAngle_deg",			"F3",		"LeadAngle"			, ""},
			{"ReliefAngle",			"Relief Angle",						"ReliefAngle_deg",			"F3",		"ReliefAngle"		, ""},
			{"RakeAngle",			"Rake Angle",						"RakeAngle_deg",			"F3",		"RakeAngle"			, ""},
			{"SideAngle",			"Side Angle",						"SideAngle_deg",			"F3",		"SideAngle"			, ""},
			{"BackAngle",			"Back Angle",						"BackAngle_deg",			"F3",		"BackAngle"			, ""},
			{"noseradius",			"Nose Radius",						"NoseRadius_m",				"F6",		"NoseRadius"		, ""},
			{"RampAngleMax",		"Ramping Angle Max",				"RampAngleMax_deg",			"F3",		"RampingAngleMax"	, ""},
			{"PlungeDepthMax",		"Plunge Depth Max",					"PlungeDepthMax_m",			"F6",		"PlungeDepthMax"	, ""},
			{"Weight",				"Weight",							"Weight_kg",				"F6",		"Weight"			, ""},
			{"SpeedMax",			"Spindle Speed Max",				"SpeedMax",					"F3",		"SpeedMax"			, ""},
			{"BodyDiameter0",		"Body Diameter",					"BodyDiameter_m",			"F6",		"BodyDiameter"		, ""},
			{"BodyDiameter1",		"Body Diameter 2",					"BodyDiameter2_m",			"F6",		"BodyDiameter2"		, ""},
			{"BodyDiameter2",		"Body Diameter 3",					"BodyDiameter3_m",			"F6",		"BodyDiameter3"		, ""},
			{"BodyDiameter3",		"Body Diameter 4",					"BodyDiameter4_m",			"F6",		"BodyDiameter4"		, ""},
			{"BodyDiameter4",		"Body Diameter 5",					"BodyDiameter5_m",			"F6",		"BodyDiameter5"		, ""},
			{"BodyLength0",			"Body Length",						"BodyLength_m",				"F6",		"BodyLength"		, ""},
			{"BodyLength1",			"Body Length 2",					"BodyLength2_m",			"F6",		"BodyLength2"		, ""},
			{"BodyLength2",			"Body Length 3",					"BodyLength3_m",			"F6",		"BodyLength3"		, ""},
			{"BodyLength3",			"Body Length 4",					"BodyLength4_m",			"F6",		"BodyLength4"		, ""},
			{"BodyLength4",			"Body Length 5",					"BodyLength5_m",			"F6",		"BodyLength5"		, ""},
			{"BodyInnerDiameter0",	"Body Inner Diameter",				"BodyInnerDiameter_m",		"F6",		"BodyInnerDiameter"	, ""},
			{"BodyInnerDiameter1",	"Body Inner Diameter 2",			"BodyInnerDiameter2_m",		"F6",		"BodyInnerDiameter2", ""},
			{"BodyInnerDiameter2",	"Body Inner Diameter 3",			"BodyInnerDiameter3_m",		"F6",		"BodyInnerDiameter3", ""},
			{"BodyInnerDiameter3",	"Body Inner Diameter 4",			"BodyInnerDiameter4_m",		"F6",		"BodyInnerDiameter4", ""},
			{"BodyInnerDiameter4",	"Body Inner Diameter 5",			"BodyInnerDiameter5_m",		"F6",		"BodyInnerDiameter5", ""},
			{"BodyInnerLength0",	"Body Inner Length",				"BodyInnerLength_m",		"F6",		"BodyInnerLength"	, ""},
			{"BodyInnerLength1",	"Body Inner Length 2",				"BodyInnerLength2_m",		"F6",		"BodyInnerLength2"	, ""},
			{"BodyInnerLength2",	"Body Inner Length 3",				"BodyInnerLength3_m",		"F6",		"BodyInnerLength3"	, ""},
			{"BodyInnerLength3",	"Body Inner Length 4",				"BodyInnerLength4_m",		"F6",		"BodyInnerLength4"	, ""},
			{"BodyInnerLength4",	"Body Inner Length 5",				"BodyInnerLength5_m",		"F6",		"BodyInnerLength5"	, ""},
			{"BodyTaperAngle0",		"Body Half Taper Angle",			"BodyTaperAngle_deg",		"F6",		"BodyTaperAngle"	, ""},
			{"BodyTaperAngle1",		"Body Half Taper Angle 2",			"BodyTaperAngle2_deg",		"F6",		"BodyTaperAngle2"	, ""},
			{"BodyTaperAngle2",		"Body Half Taper Angle 3",			"BodyTaperAngle3_deg",		"F6",		"BodyTaperAngle3"	, ""},
			{"BodyTaperAngle3",		"Body Half Taper Angle 4",			"BodyTaperAngle4_deg",		"F6",		"BodyTaperAngle4"	, ""},
			{"BodyTaperAngle4",		"Body Half Taper Angle 5",			"BodyTaperAngle5_deg",		"F6",		"BodyTaperAngle5"	, ""},
			{"CadModel",			"CAD Model",						"CadModel",					"S",		"CadModel"			, ""},
			{"Photo1File",			"Photo1",							"Photo1",					"S",		"Photo1Filename"	, ""},
			{"Photo2File",			"Photo2",							"Photo2",					"S",		"Photo2Filename"	, ""},
			{"Imbalance",			"",									"Imbalance_kg",				"F6",		"ImbalanceMass"		, ""},
			{"ImbAngle",			"",									"ImbalanceAngle_deg",		"F3",		"ImbalanceAngle"	, ""},
			{"Eccentricity",		"",									"Eccentricity_m",			"F6",		"EccentricityDistance", ""},
			{"EccAngle",			"",									"EccentricityAngle_deg",	"F3",		"EccentricityAngle"	, ""},
			{"Complete",			"Complete",							"Complete",					"B",		"Complete"			, ""},
			{"Quantity",			"Quantity",							"Quantity",					"I",		""					, ""},
			{"UUID",				"UUID",								"UUID",						"S",		""					, ""}
		};

		// Read the tool parameters node
		public int FileRead(XmlNode Node)
		{
			// Expects the ToolParameters element itself. Each child is first checked by the switch
			// for flute data and MaxRPM, then looked up by XML name in column 2 of Mapping. A
			// match goes to ParseData.FromString with the member name from column 0 and the format
			// code from column 3. Members with no element in the XML keep their current values.
			int n;
			XmlNode N;
			XmlNode NF;
			// Any other node is rejected before the culture is touched.
			if(Node.Name != "ToolParameters") return -1;
			// Two clones: one is edited to use '.' as the decimal separator, and the other is kept
			// to restore the thread's culture on both exit paths.
			CultureInfo TmpCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo CTOrig = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();

			TmpCulture.NumberFormat.NumberDecimalSeparator = ".";
			// Switching the thread culture makes Convert.ToInt32 and culture-dependent parsing in
			// the loop read '.' decimals whatever the user's locale.
			Thread.CurrentThread.CurrentCulture = TmpCulture;

			N = Node.FirstChild;
			try
			{
				while(N != null)
				{
					switch(N.Name)
					{
						// MaxRPM fills SpeedMax in addition to the mapped SpeedMax element;
						// whichever appears later wins.
						case "MaxRPM":
							SpeedMax = ParseXML.GetDouble(N.InnerXml);
							break;
						// Changing the flute count reallocates both arrays as zeros, so a
						// FluteAngles or RunoutDistances element that comes before Flutes in the
						// file loses its values. This element also matches the Flutes row in
						// Mapping and is parsed again by ParseData.
						case "Flutes":
							Flutes = Convert.ToInt32(N.InnerXml);
							FluteAngles = new double[Flutes];
							Runout = new double[Flutes];
							break;
						case "FluteAngles":
							n = 0;
							NF = N.FirstChild;
							while(NF != null)
							{
								if(NF.Name == "Angle_deg")
								{
									// Angle_deg entries beyond the flute count are ignored, and
									// missing ones keep their previous value (0 after a Flutes
									// element).
									if(n < Flutes)
									{
										FluteAngles[n] = ParseXML.GetDouble(NF.InnerXml);
										n++;
									}
								}
								NF = NF.NextSibling;
							}
							break;
						case "RunoutDistances":
							n = 0;
							NF = N.FirstChild;
							while(NF != null)
							{
								if(NF.Name == "Runout_m")
								{
									if(n < Flutes)
									{
										Runout[n] = ParseXML.GetDouble(NF.InnerXml);
										n++;
									}
								}
								NF = NF.NextSibling;
							}
							break;
						default:
							break;
					}
					// Runs for every child, including those the switch handled. The FluteAngles
					// and Runout rows have an empty XML name and never match an element here.
					for(n = 0; n < Mapping.GetLength(0); n++)
					{
						if(Mapping[n, 2] == N.Name)
						{
							ParseData.FromString(this, Mapping[n, 0], N.InnerText, Mapping[n, 3]);
						}
					}
					N = N.NextSibling;
				}
			}
			catch
			{
				// A parse failure, such as non-numeric Flutes text, restores the culture and
				// returns -1. Fields assigned before the failure keep their new values.
				Thread.CurrentThread.CurrentCulture = CTOrig;
				return -1;
			}
			Thread.CurrentThread.CurrentCulture = CTOrig;
			// Digit-coded tool types are renamed and negative values clamped only on success.
			FixCutterType();
			ClearNegativeValues();
			return 0;
		}

		// Write the tool parameters node
		public void FileWrite(System.Xml.XmlTextWriter w)
		{
			int n;
			// A default-constructed object serves as the reference. A mapped value is written only
			// when its formatted text differs from the default's, so a reader starting from
			// constructor defaults gets the omitted values back.
			ToolParams O = new ToolParams();
			CultureInfo TmpCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo CTOrig = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();

			TmpCulture.NumberFormat.NumberDecimalSeparator = ".";
			// Numbers formatted through ParseData and ToString("F3") or ToString("F6") below use
			// this culture, so files always carry '.' decimals.
			Thread.CurrentThread.CurrentCulture = TmpCulture;
			// Clamps this object's own fields before writing, so FileWrite changes the tool
			// itself: for example, Flutes 0 becomes one flute at 0 degrees.
			ClearNegativeValues();
			w.WriteStartElement("", "ToolParameters", "");
			for(n = 0; n < Mapping.GetLength(0); n++)
			{
				// Rows with no XML name (FluteAngles, Runout) are skipped here and written as
				// their own elements below.
				if(Mapping[n, 2].Length > 0)
				{
					string S = ParseData.ToString(this, Mapping[n, 0], Mapping[n, 2], Mapping[n, 3]);
					string O_S = ParseData.ToString(O, Mapping[n, 0], Mapping[n, 2], Mapping[n, 3]);
					if(S.CompareTo(O_S) != 0)
					{
						w.WriteElementString(Mapping[n, 2], S);
					}
				}
			}
			// Flute angles and runouts are always written, one child per flute, with three and six
			// decimals respectively.
			w.WriteStartElement("", "FluteAngles", "");
			for(n = 0; n < Flutes; n++)
			{
				w.WriteElementString("Angle_deg", FluteAngles[n].ToString("F3"));
			}
			w.WriteEndElement();
			w.WriteStartElement("", "RunoutDistances", "");
			for(n = 0; n < Flutes; n++)
			{
				w.WriteElementString("Runout_m", Runout[n].ToString("F6"));
			}
			w.WriteEndElement();
			// Closes ToolParameters; both inner elements were already closed.
			w.WriteEndElement();
			Thread.CurrentThread.CurrentCulture = CTOrig;
		}
	}
}
