using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace LandXML1_2
{
	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlRootAttribute("AdverseSE")]
	[XmlTypeAttribute("adverseSEType")]
	public enum AdverseSeType
	{
		[XmlEnumAttribute("non-adverse")]
		NonAdverse,

		[XmlEnumAttribute("adverse")]
		Adverse,
	}

	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlTypeAttribute("angularType")]
	[System.ComponentModel.DescriptionAttribute("angular values expressed in \"decimal dd.mm.ss\" units have the numeric format \"45.3025\" representing 45 degrees 30 minutes and 25 seconds. Both the minutes and seconds must be two characters with a numeric range between 00 to 60.")]
	public enum AngularType
	{
		[XmlEnumAttribute("radians")]
		Radians,

		[XmlEnumAttribute("grads")]
		Grads,

		[XmlEnumAttribute("decimal degrees")]
		DecimalDegrees,

		[XmlEnumAttribute("decimal dd.mm.ss")]
		DecimalDdMmSs,
	}

	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlTypeAttribute("beaconProtectionType")]
	[System.ComponentModel.DescriptionAttribute("Indicates any structure that protects the monument, these enumerations may need expanding")]
	public enum BeaconProtectionType
	{
		[XmlEnumAttribute("cover")]
		Cover,

		[XmlEnumAttribute("cover and box")]
		CoverAndBox,

		[XmlEnumAttribute("fence enclosure")]
		FenceEnclosure,

		[XmlEnumAttribute("marker post")]
		MarkerPost,

		[XmlEnumAttribute("no protection")]
		NoProtection,

		[XmlEnumAttribute("other")]
		Other,

		[XmlEnumAttribute("quadripod")]
		Quadripod,

		[XmlEnumAttribute("unknown")]
		Unknown,
	}

	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlTypeAttribute("beaconType")]
	[System.ComponentModel.DescriptionAttribute("Indicates whether there is any physical structure for the monument - helps location, these enumerations may need expanding")]
	public enum BeaconType
	{
		[XmlEnumAttribute("cairn")]
		Cairn,

		[XmlEnumAttribute("chimney")]
		Chimney,

		[XmlEnumAttribute("large quadripod")]
		LargeQuadripod,

		[XmlEnumAttribute("lighthouse")]
		Lighthouse,

		[XmlEnumAttribute("marine beacon")]
		MarineBeacon,

		[XmlEnumAttribute("mast")]
		Mast,

		[XmlEnumAttribute("mast with targets")]
		MastWithTargets,

		[XmlEnumAttribute("no beacon")]
		NoBeacon,

		[XmlEnumAttribute("other")]
		Other,

		[XmlEnumAttribute("pillar")]
		Pillar,

		[XmlEnumAttribute("post")]
		Post,

		[XmlEnumAttribute("small quadripod")]
		SmallQuadripod,

		[XmlEnumAttribute("tower")]
		Tower,

		[XmlEnumAttribute("tripod")]
		Tripod,

		[XmlEnumAttribute("unknown")]
		Unknown,
	}

	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlTypeAttribute("breakLineType")]
	public enum BreakLineType
	{
		[XmlEnumAttribute("standard")]
		Standard,

		[XmlEnumAttribute("wall")]
		Wall,

		[XmlEnumAttribute("proximity")]
		Proximity,

		[XmlEnumAttribute("nondestructive")]
		Nondestructive,
	}

	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlTypeAttribute("bridgeProjectType")]
	public enum BridgeProjectType
	{
		[XmlEnumAttribute("new")]
		New,

		[XmlEnumAttribute("existing")]
		Existing,
	}

	[Serializable()]
	[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
	[XmlTypeAttribute("clockwise")]
	public enum Clockwise
	{
		[XmlEnumAttribute("cw")]
		Cw,

		[XmlEnumAttribute("ccw")]
		Ccw,
	}
}
