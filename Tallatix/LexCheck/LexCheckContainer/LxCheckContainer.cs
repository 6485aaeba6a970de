/*
 * Defines four COM-visible enums that give names to the integer codes for check item object types,
 * owners, warning levels and XML result layouts. Each enum has a fixed GUID so that COM clients
 * can find the type.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Tallatix.LexCheck.LexCheckContainer
{
	/// <summary>
	/// COM clients see only the integer values and the GUID, so renumbering a member or changing
	/// the GUID changes what existing callers receive.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("E63DDE9E-1588-42C5-A926-A25D67E5DED3")]
	[Description("Object types for ILexCheckItem40 property lObjectType")]
	public enum eLexCheckItemObjectType
	{
		eLoGeUndef_ObjectType = -1           ,
		eLoGeMITARBEITER = 1                 ,
		eLoGeFIRMA = 2                       ,
		eLoGeKRANKENKASSE = 3                ,
		/// <summary>
		/// This shares the value 3 with eLoGeKRANKENKASSE, so the two names are interchangeable at
		/// runtime.
		/// </summary>
		eLoGeKASSE = 3                       ,
		eLoGeSVDTA = 4                       ,
		eLoGeABRECHDAT = 5                   ,
		eLoGeSVMELD = 6                      ,
		eLoGeFEHLZEITEN = 7                  ,
		eLoGeKK_KORREKTUR = 8                ,
		eLoGeFLEXI = 9                       ,
		eLoGeGUV = 10                        ,
		eLoGeVORTRAEGE_EIGFIRMA = 11         ,
		eLogeKK_GESCH_STELLEN = 12           ,
		eLogeFIRMA_GLOBAL = 13               ,
		eLoGeALLMA = 100                     ,
		/// <summary>
		/// Each prefix group restarts its numbering, so one value such as 1 matches
		/// eLoGeMITARBEITER, eFkFirma and eBhUStVaPos. For such values, Enum.ToString may return
		/// any of the matching names.
		/// </summary>
		eFkUndef_ObjectType  = -1            ,
		eFkFirma = 1                         ,
		eFkKunde = 2                         ,
		eFkLief = 3                          ,
		eFkArtikel = 4                       ,
		eFkMaterial = 5                      ,
		eFkMandanten = 6                     ,
		eBhUndef_ObjectType = -1             ,
		eBhUStVaPos = 1                      ,
		eBhKtoZuordBilanz = 2                ,
		eBhKtoZuordEUR = 3                   ,
		eBhBilanzDiff = 4                    ,
		eBhBilanzDiffSald = 5                ,
		eBheHug = 6                          ,
		eBhUReform = 7                       ,
		eBhUStPosPaarig = 8                  ,
		eBhElsterPlausiChecks = 9            
	}

	[ComVisible(true)]
	[GuidAttribute("C9C611C0-51B6-4AA1-9179-764EBE43A58F")]
	[Description("Owner types for ILexCheckItem40 property lOwner")]
	public enum eLexCheckItemOwner
	{
			/// <summary>
			/// Each of these values is distinct, unlike the object type codes.
			/// </summary>
			eUndef_Owner = -1   ,
			eAll = 0            ,
			eLoge = 1           ,
			ePcFk = 2           ,
			eBh = 3             
	}

	[ComVisible(true)]
	[GuidAttribute("B9EC7650-1C7C-483B-9743-A7A21744248B")] 
	[Description("Warning level types for ILexCheckItem40 property lWarningLevel")]
	public enum eLexCheckItemWarningLevel
	{
	ePlausi_Undef                   = -1	,
	ePlausi_Info                    = 0		,
	ePlausi_Warning                 = 1		,
	ePlausi_Error                   = 2		,
	ePlausi_Error_Dont_Save         = 3		,
	/// <summary>
	/// At 4, this combined level is numerically above every error level, so a test such as level
	/// &gt;= ePlausi_Error also matches it.
	/// </summary>
	ePlausi_WarningAndInfo          = 4	
	}

	[ComVisible(true)]
	[GuidAttribute("242D2190-02C6-4B3C-AE80-8398DCE4293B")]
	[Description("Types of returned xml structure for ILexCheckItemSet40")]
	public enum eLexCheckItemXMLStructure {
		/// <summary>
		/// As in the other enums, -1 marks an unset value and the usable layouts run from 0 to 2.
		/// </summary>
		e_XmlS_Undef = -1,
		e_XmlS_EditList = 0,
		e_XmlS_Overwiev = 1, 
		e_XmlS_Overwiev_ScoutWidget = 2 
	}
}
