#pragma warning disable 1591

namespace solvino.GAEB {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No member has an XmlEnumAttribute, so the XML text must be a member name exactly as written,
    /// e.g. PctAbs, and the match is case-sensitive. AnonymousType=true marks the enum as an inline
    /// schema type, so its XmlType name is not a global schema type name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgCtlgCtlgAssignType", AnonymousType=true)]
    public enum TgCtlgCtlgAssignType {
        
        Unique,
        
        Multi,
        
        Percentaged,
        
        Absolute,
        
        PctAbs,
    }
    
    /// <summary>
    /// The XML texts are the member names Absolut and Pct, and an unset field holds Absolut because
    /// it is first.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgCtlgAssignQuantityType", AnonymousType=true)]
    public enum TgCtlgAssignQuantityType {
        
        Absolut,
        
        Pct,
    }
    
    /// <summary>
    /// XmlTypeAttribute gives the schema name tgCtlgEnum, which may differ from the C# name. Each
    /// member name is its XML text with spaces and hyphens removed and words capitalised: "work
    /// category" reads as WorkCategory, and "BIM" as Bim.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgCtlgEnum")]
    public enum TgCtlgEnum {
        
        [System.Xml.Serialization.XmlEnumAttribute("cost group DIN 276-81")]
        CostGroupDin27681,
        
        [System.Xml.Serialization.XmlEnumAttribute("cost group DIN 276-93")]
        CostGroupDin27693,
        
        [System.Xml.Serialization.XmlEnumAttribute("cost group DIN 276-06")]
        CostGroupDin27606,
        
        [System.Xml.Serialization.XmlEnumAttribute("cost group DIN 276-1 2008-12")]
        CostGroupDin2761200812,
        
        [System.Xml.Serialization.XmlEnumAttribute("cost group DIN 276 2018-12")]
        CostGroupDin276201812,
        
        [System.Xml.Serialization.XmlEnumAttribute("locality")]
        Locality,
        
        [System.Xml.Serialization.XmlEnumAttribute("work category")]
        WorkCategory,
        
        [System.Xml.Serialization.XmlEnumAttribute("cost unit")]
        CostUnit,
        
        [System.Xml.Serialization.XmlEnumAttribute("BIM")]
        Bim,
        
        [System.Xml.Serialization.XmlEnumAttribute("miscellaneous")]
        Miscellaneous,
    }
    
    /// <summary>
    /// The XML texts are bare two-digit numbers, so the members need the Item prefix to be legal
    /// identifiers. XmlSerializer writes the text, not the integer: Item86 is written as 86,
    /// although its underlying value is 0. Positions run Item86 = 0 through Item81 = 5, then Item31
    /// = 6, Item51 = 7, Item52 = 8 and Item80 = 9.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgDP")]
    public enum TgDp {
        
        /// <summary>
        /// The descriptions name each phase in German beside its X number. Here that is the award
        /// of contract, followed by alternative offer, bid submission, invitation to tender, cost
        /// estimate and bill of quantities for 85 down to 81.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Auftragserteilung X86")]
        [System.Xml.Serialization.XmlEnumAttribute("86")]
        Item86,
        
        [System.ComponentModel.DescriptionAttribute("Nebenangebot X85")]
        [System.Xml.Serialization.XmlEnumAttribute("85")]
        Item85,
        
        [System.ComponentModel.DescriptionAttribute("Angebotsabgabe X84")]
        [System.Xml.Serialization.XmlEnumAttribute("84")]
        Item84,
        
        [System.ComponentModel.DescriptionAttribute("Angebotsaufforderung X83")]
        [System.Xml.Serialization.XmlEnumAttribute("83")]
        Item83,
        
        [System.ComponentModel.DescriptionAttribute("Kostenanschlag X82")]
        [System.Xml.Serialization.XmlEnumAttribute("82")]
        Item82,
        
        [System.ComponentModel.DescriptionAttribute("Leistungsverzeichnis X81")]
        [System.Xml.Serialization.XmlEnumAttribute("81")]
        Item81,

        // Quantity and invoice phases that 021's GAEB import reads (sytaTec.GAEBXML.GetGaebType).
        [System.ComponentModel.DescriptionAttribute("Mengenermittlung X31")]
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        Item31,

        /// <summary>
        /// Item51 and Item52 carry only the X number as their description, with no phase name.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("X51")]
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,

        [System.ComponentModel.DescriptionAttribute("X52")]
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,

        /// <summary>
        /// Item80 is the only member here without a DescriptionAttribute, so a reflection lookup
        /// finds none for it.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("80")]
        Item80,
    }
    
    /// <summary>
    /// Uses the same numeric-text pattern as TgDp, but as an anonymous type with no descriptions.
    /// There is no member for 95, so that text fails to deserialize, and an unset field holds
    /// Item93.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderDp", AnonymousType=true)]
    public enum TgOrderDp {
        
        [System.Xml.Serialization.XmlEnumAttribute("93")]
        Item93,
        
        [System.Xml.Serialization.XmlEnumAttribute("94")]
        Item94,
        
        [System.Xml.Serialization.XmlEnumAttribute("96")]
        Item96,
        
        [System.Xml.Serialization.XmlEnumAttribute("97")]
        Item97,
        
        [System.Xml.Serialization.XmlEnumAttribute("98")]
        Item98,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    /// <summary>
    /// The XML texts are the member names, and an unset field holds BaseUseItem.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgHoldOutType")]
    public enum TgHoldOutType {
        
        BaseUseItem,
        
        ExtUseItem,
        
        RentUseItem,
    }
    
    /// <summary>
    /// Yes and No are written as those exact words. Because Yes is first, an unset field of this
    /// type reads as Yes, not No.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgHourIt")]
    [System.ComponentModel.DescriptionAttribute("Kennzeichen Stundenlohnarbeiten")]
    public enum TgHourIt {
        
        Yes,
        
        No,
    }
    
    /// <summary>
    /// The XML texts are MIME type strings. Only JPEG, GIF and PNG have members, so any other image
    /// type in the XML fails to deserialize.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgImageType", AnonymousType=true)]
    public enum TgImageType {
        
        [System.Xml.Serialization.XmlEnumAttribute("image/jpeg")]
        ImageJpeg,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/gif")]
        ImageGif,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/png")]
        ImagePng,
    }
    
    /// <summary>
    /// With a single member, base64 is the only encoding text accepted and is also the default.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgImageEncoding", AnonymousType=true)]
    public enum TgImageEncoding {
        
        [System.Xml.Serialization.XmlEnumAttribute("base64")]
        Base64,
    }
    
    /// <summary>
    /// The description pairs each German share name with an English phrase. Each phrase is the
    /// XmlEnum text of one of the 20 members, in the same order, so Grundbetrag maps to "basic
    /// amount" and BasicAmount, and Umsatzsteuer maps to "VAT" and Vat.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgInvoiceShareType")]
    [System.ComponentModel.DescriptionAttribute("Art des Rechnungsanteil : , Grundbetrag --&gt; basic amount , Sicherheits" +
        "einbehaltVertragserfüllung --&gt; security deposit for fulfillment of a contract , S" +
        "icherheitseinbehaltMängelansprüche --&gt; security deposit for requirements off def" +
        "ects , Sicherheitsleistung --&gt; security deposit , Vertragsstrafe --&gt; contract p" +
        "enalty , Bautafel --&gt; construction sign building-blackboard , Baustrom --&gt; powe" +
        "r consumed on site , Wasser --&gt; water , Reinigung --&gt; preparation , Bauwesenvers" +
        "icherung --&gt; insurance against builder\'s risk , Bauabzugssteuer --&gt; constructio" +
        "n withholding tax , SonstigerAbzug --&gt; other type of discount , SummebishergeleisteteZ" +
        "ahlungen --&gt; amount payments received , SummebisherigeRechnungen --&gt; amount invo" +
        "ices , SummeoffeneBeträge --&gt; outstanding amount , Zwischensumme --&gt; subtotal , Kl" +
        "einstauftragszuschlagSTLBauZ --&gt; small contract extra amount , ProzentualeZuAbsch" +
        "lagSTLBauZ --&gt; percentage extra or deduction amount , Nachlass --&gt; discount , Um" +
        "satzsteuer --&gt; VAT")]
    public enum TgInvoiceShareType {
        
        [System.Xml.Serialization.XmlEnumAttribute("basic amount")]
        BasicAmount,
        
        [System.Xml.Serialization.XmlEnumAttribute("security deposit for fulfillment of a contract")]
        SecurityDepositForFulfillmentOfAContract,
        
        [System.Xml.Serialization.XmlEnumAttribute("security deposit for requirements off defects")]
        SecurityDepositForRequirementsOffDefects,
        
        [System.Xml.Serialization.XmlEnumAttribute("security deposit")]
        SecurityDeposit,
        
        [System.Xml.Serialization.XmlEnumAttribute("contract penalty")]
        ContractPenalty,
        
        [System.Xml.Serialization.XmlEnumAttribute("construction sign building-blackboard")]
        ConstructionSignBuildingBlackboard,
        
        [System.Xml.Serialization.XmlEnumAttribute("power consumed on site")]
        PowerConsumedOnSite,
        
        [System.Xml.Serialization.XmlEnumAttribute("water")]
        Water,
        
        [System.Xml.Serialization.XmlEnumAttribute("preparation")]
        Preparation,
        
        /// <summary>
        /// The escaped quote is an ordinary apostrophe, so the XML text contains a plain
        /// apostrophe. The member name turns the possessive 's into S.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("insurance against builder\'s risk")]
        InsuranceAgainstBuilderSRisk,
        
        [System.Xml.Serialization.XmlEnumAttribute("construction withholding tax")]
        ConstructionWithholdingTax,
        
        [System.Xml.Serialization.XmlEnumAttribute("other type of discount")]
        OtherTypeOfDiscount,
        
        [System.Xml.Serialization.XmlEnumAttribute("amount payments received")]
        AmountPaymentsReceived,
        
        [System.Xml.Serialization.XmlEnumAttribute("amount invoices")]
        AmountInvoices,
        
        [System.Xml.Serialization.XmlEnumAttribute("outstanding amount")]
        OutstandingAmount,
        
        [System.Xml.Serialization.XmlEnumAttribute("subtotal")]
        Subtotal,
        
        [System.Xml.Serialization.XmlEnumAttribute("small contract extra amount")]
        SmallContractExtraAmount,
        
        [System.Xml.Serialization.XmlEnumAttribute("percentage extra or deduction amount")]
        PercentageExtraOrDeductionAmount,
        
        [System.Xml.Serialization.XmlEnumAttribute("discount")]
        Discount,
        
        [System.Xml.Serialization.XmlEnumAttribute("VAT")]
        Vat,
    }
    
    /// <summary>
    /// The description lists the seven German invoice kinds in the same order as the members and
    /// their XML texts. For example, Schluss corresponds to "final account" and
    /// Entwurf_Prüfrechnung to "pro forma invoice".
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgInvoiceType")]
    [System.ComponentModel.DescriptionAttribute("Rechnungsart : Abschlag ---&gt; deduction, Schluss ---&gt; final account, Teilschluss --" +
        "-&gt; part final account, Vorauszahlung ---&gt; advance payment, Einzelrechnung ---" +
        "&gt; single invoice, Entwurf_Prüfrechnung ---&gt; pro forma invoice, GeprüfteRechnung" +
        "vonAGanAN ---&gt; reviewed invoice")]
    public enum TgInvoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("deduction")]
        Deduction,
        
        [System.Xml.Serialization.XmlEnumAttribute("final account")]
        FinalAccount,
        
        [System.Xml.Serialization.XmlEnumAttribute("part final account")]
        PartFinalAccount,
        
        [System.Xml.Serialization.XmlEnumAttribute("advance payment")]
        AdvancePayment,
        
        [System.Xml.Serialization.XmlEnumAttribute("single invoice")]
        SingleInvoice,
        
        [System.Xml.Serialization.XmlEnumAttribute("pro forma invoice")]
        ProFormaInvoice,
        
        [System.Xml.Serialization.XmlEnumAttribute("reviewed invoice")]
        ReviewedInvoice,
    }
    
    /// <summary>
    /// Has the same Yes/No shape as TgHourIt but is a separate schema type, tgKeyIt. Values of the
    /// two enums cannot be assigned to each other without a cast.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgKeyIt")]
    [System.ComponentModel.DescriptionAttribute("Kennzeichen Schwerpunktposition")]
    public enum TgKeyIt {
        
        Yes,
        
        No,
    }
    
    /// <summary>
    /// The XML texts are lowercase, so "Left" with a capital is not accepted on read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgLeftRight")]
    [System.ComponentModel.DescriptionAttribute("left/right")]
    public enum TgLeftRight {
        
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,
        
        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
    }
    
    /// <summary>
    /// The member names double as XML texts, so the abbreviated forms OwnForOwn, OwnForThi and
    /// ThiForThi are what the XML must contain.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgMaintInfoContrLaw", AnonymousType=true)]
    public enum TgMaintInfoContrLaw {
        
        OwnForOwn,
        
        OwnForThi,
        
        ThiForThi,
    }
    
    /// <summary>
    /// The XML texts are the abbreviated member names Imm, Rush and AsArr, and an unset field holds
    /// Imm.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgMaintInfoDeadline", AnonymousType=true)]
    public enum TgMaintInfoDeadline {
        
        Imm,
        
        Rush,
        
        AsArr,
    }
    
    /// <summary>
    /// The German descriptions give the full term behind each short name: maintenance, repair,
    /// modernisation, warranty and cancellation order. The XML text is still the member name, e.g.
    /// Warr.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgMaintInfoMaintType", AnonymousType=true)]
    public enum TgMaintInfoMaintType {
        
        [System.ComponentModel.DescriptionAttribute("Instandhaltung")]
        Maint,
        
        [System.ComponentModel.DescriptionAttribute("Instandsetzung")]
        Repair,
        
        [System.ComponentModel.DescriptionAttribute("Modernisierung")]
        Modern,
        
        [System.ComponentModel.DescriptionAttribute("Gewaehrleistung")]
        Warr,
        
        [System.ComponentModel.DescriptionAttribute("Stornoauftrag")]
        Cancelorder,
    }
    
    /// <summary>
    /// The German descriptions only document the member names. XmlSerializer reads and writes names
    /// such as InvoicToTen verbatim.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgMaintInfoProcessType", AnonymousType=true)]
    public enum TgMaintInfoProcessType {
        
        [System.ComponentModel.DescriptionAttribute("Normalauftrag")]
        StandCon,
        
        [System.ComponentModel.DescriptionAttribute("Versicherungsschaden")]
        InsurClaim,
        
        [System.ComponentModel.DescriptionAttribute("Abrechnung an Miete")]
        InvoicToTen,
        
        [System.ComponentModel.DescriptionAttribute("Wohnungsabnahme")]
        FinApartInsp,
        
        [System.ComponentModel.DescriptionAttribute("Fremdverrechnung")]
        ThirdPartyBill,
    }
    
    /// <summary>
    /// The member names are the XML texts, and an unset field holds IdentAsMark.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgMarkupType")]
    public enum TgMarkupType {
        
        IdentAsMark,
        
        AllInCat,
        
        ListInSubQty,
    }
    
    /// <summary>
    /// Every member except W has an uppercase XML text; for example, Al is written as AL. Matching
    /// is case-sensitive, so a lowercase "al" is rejected.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgMetalResourcesResource", AnonymousType=true)]
    public enum TgMetalResourcesResource {
        
        [System.Xml.Serialization.XmlEnumAttribute("AL")]
        Al,
        
        [System.Xml.Serialization.XmlEnumAttribute("PB")]
        Pb,
        
        [System.Xml.Serialization.XmlEnumAttribute("CR")]
        Cr,
        
        [System.Xml.Serialization.XmlEnumAttribute("AU")]
        Au,
        
        [System.Xml.Serialization.XmlEnumAttribute("CD")]
        Cd,
        
        [System.Xml.Serialization.XmlEnumAttribute("CU")]
        Cu,
        
        [System.Xml.Serialization.XmlEnumAttribute("MG")]
        Mg,
        
        [System.Xml.Serialization.XmlEnumAttribute("NI")]
        Ni,
        
        [System.Xml.Serialization.XmlEnumAttribute("PL")]
        Pl,
        
        [System.Xml.Serialization.XmlEnumAttribute("AG")]
        Ag,
        
        /// <summary>
        /// There is no XmlEnumAttribute here, so XmlSerializer falls back to the member name and
        /// the text is W.
        /// </summary>
        W,
        
        [System.Xml.Serialization.XmlEnumAttribute("ZN")]
        Zn,
        
        [System.Xml.Serialization.XmlEnumAttribute("SN")]
        Sn,
        
        [System.Xml.Serialization.XmlEnumAttribute("CUZN")]
        Cuzn,
    }
    
    /// <summary>
    /// The texts are 0 and 2 through 6. No member has the text 1, so that value fails to
    /// deserialize, and an unset field holds Item0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgNoUPComps")]
    public enum TgNoUpComps {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
    }
    
    /// <summary>
    /// The XML texts are lowercase words, and an unset field holds Fixed.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderInfoDeliveryType", AnonymousType=true)]
    public enum TgOrderInfoDeliveryType {
        
        [System.Xml.Serialization.XmlEnumAttribute("fixed")]
        Fixed,
        
        [System.Xml.Serialization.XmlEnumAttribute("delivery")]
        Delivery,
        
        [System.Xml.Serialization.XmlEnumAttribute("collection")]
        Collection,
        
        [System.Xml.Serialization.XmlEnumAttribute("way")]
        Way,
    }
    
    /// <summary>
    /// Only Co and COfromCo carry XmlEnum texts, CO and COfromCO. V, COfromOffer and
    /// CreateCOfromOffer are written under their own member names.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderInfoCallOrder", AnonymousType=true)]
    public enum TgOrderInfoCallOrder {
        
        V,
        
        [System.Xml.Serialization.XmlEnumAttribute("CO")]
        Co,
        
        [System.Xml.Serialization.XmlEnumAttribute("COfromCO")]
        COfromCo,
        
        COfromOffer,
        
        CreateCOfromOffer,
    }
    
    /// <summary>
    /// The XML texts contain a hyphen or a space, e.g. "immediate needs" maps to ImmediateNeeds.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderInfoInquiry", AnonymousType=true)]
    public enum TgOrderInfoInquiry {
        
        [System.Xml.Serialization.XmlEnumAttribute("project-inquires")]
        ProjectInquires,
        
        [System.Xml.Serialization.XmlEnumAttribute("immediate needs")]
        ImmediateNeeds,
        
        [System.Xml.Serialization.XmlEnumAttribute("exhibition")]
        Exhibition,
    }
    
    /// <summary>
    /// The hyphenated XML texts map to PascalCase names, e.g. "jumbo-sub" maps to JumboSub.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderItemItemType", AnonymousType=true)]
    public enum TgOrderItemItemType {
        
        [System.Xml.Serialization.XmlEnumAttribute("jumbo-main")]
        JumboMain,
        
        [System.Xml.Serialization.XmlEnumAttribute("jumbo-sub")]
        JumboSub,
        
        [System.Xml.Serialization.XmlEnumAttribute("articel-main")]
        ArticelMain,
        
        [System.Xml.Serialization.XmlEnumAttribute("lump")]
        Lump,
    }
    
    /// <summary>
    /// Its single member makes "fixed" the only accepted text. It is a different type from
    /// TgOrderInfoDeliveryType, even though Fixed has the same text there.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderItemKindOfDate", AnonymousType=true)]
    public enum TgOrderItemKindOfDate {
        
        [System.Xml.Serialization.XmlEnumAttribute("fixed")]
        Fixed,
    }
    
    /// <summary>
    /// The texts are normal, alternate and provis in lowercase, and an unset field holds Normal.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderItemItemChara", AnonymousType=true)]
    public enum TgOrderItemItemChara {
        
        [System.Xml.Serialization.XmlEnumAttribute("normal")]
        Normal,
        
        [System.Xml.Serialization.XmlEnumAttribute("alternate")]
        Alternate,
        
        [System.Xml.Serialization.XmlEnumAttribute("provis")]
        Provis,
    }
    
    /// <summary>
    /// The enum has no FlagsAttribute, so XmlSerializer matches the whole text to one member,
    /// spaces and comma included. For example, "delivered partly, more follows" maps to
    /// DeliveredPartlyMoreFollows.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgOrderItemDeliveryChara", AnonymousType=true)]
    public enum TgOrderItemDeliveryChara {
        
        [System.Xml.Serialization.XmlEnumAttribute("no supply")]
        NoSupply,
        
        [System.Xml.Serialization.XmlEnumAttribute("addition")]
        Addition,
        
        [System.Xml.Serialization.XmlEnumAttribute("change")]
        Change,
        
        [System.Xml.Serialization.XmlEnumAttribute("alternate")]
        Alternate,
        
        [System.Xml.Serialization.XmlEnumAttribute("delivered partly, more follows")]
        DeliveredPartlyMoreFollows,
        
        [System.Xml.Serialization.XmlEnumAttribute("delivered partly, more not applicable")]
        DeliveredPartlyMoreNotApplicable,
    }
    
    /// <summary>
    /// The member names are the XML texts, and an unset field holds AllTxt.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgOutlCompl")]
    public enum TgOutlCompl {
        
        AllTxt,
        
        OutTxt,
        
        DetailTxt,
    }
    
    /// <summary>
    /// The description means preferred bidder. The abbreviated member names, such as WrkShopForDis,
    /// are the XML texts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgPrefBidType")]
    [System.ComponentModel.DescriptionAttribute("Bevorzugter Bewerber")]
    public enum TgPrefBidType {
        
        DisplPers,
        
        Refugee,
        
        Persecutee,
        
        WrkShopForDis,
        
        WrkShopForBli,
        
        Other,
    }
    
    /// <summary>
    /// The texts are lowercase. "lump" is shared with TgOrderItemItemType.Lump, but the two are
    /// separate types.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgPriceInfo")]
    public enum TgPriceInfo {
        
        [System.Xml.Serialization.XmlEnumAttribute("scope")]
        Scope,
        
        [System.Xml.Serialization.XmlEnumAttribute("to")]
        To,
        
        [System.Xml.Serialization.XmlEnumAttribute("approx")]
        Approx,
        
        [System.Xml.Serialization.XmlEnumAttribute("lump")]
        Lump,
    }
    
    /// <summary>
    /// Its single member makes "info" the only accepted text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgPriceModificationType", AnonymousType=true)]
    public enum TgPriceModificationType {
        
        [System.Xml.Serialization.XmlEnumAttribute("info")]
        Info,
    }
    
    /// <summary>
    /// The description means provisional item. The XML texts are WithoutTotal and WithTotal, and an
    /// unset field holds WithoutTotal.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgProvis")]
    [System.ComponentModel.DescriptionAttribute("Bedarfsposition")]
    public enum TgProvis {
        
        WithoutTotal,
        
        WithTotal,
    }
    
    /// <summary>
    /// Its single member makes lowercase "h" the only accepted text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgQUHour")]
    public enum TgQuHour {
        
        [System.Xml.Serialization.XmlEnumAttribute("h")]
        H,
    }
    
    /// <summary>
    /// The XML texts are Ref and Rep, and an unset field holds Ref.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgRefDescr")]
    public enum TgRefDescr {
        
        Ref,
        
        Rep,
    }
    
    /// <summary>
    /// The description means kind of work. The member names are the XML texts, and an unset field
    /// holds InHouseWrk.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgSCType")]
    [System.ComponentModel.DescriptionAttribute("Art der Leistung")]
    public enum TgScType {
        
        InHouseWrk,
        
        DespInHouseCap,
        
        LackOfInHouseCap,
    }
    
    /// <summary>
    /// The description means sector. The member names are the XML texts, and an unset field holds
    /// Crafts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgSectorType")]
    [System.ComponentModel.DescriptionAttribute("Branche")]
    public enum TgSectorType {
        
        Crafts,
        
        Industry,
        
        Dealer,
        
        UtilityComp,
        
        Other,
    }
    
    /// <summary>
    /// The XML texts mix case differently from the member names: StLb is written as "StLB", StLk as
    /// "StLK", and StlbBauZ as "STLB-BauZ". Because matching is case-sensitive, "STLB" alone maps
    /// to nothing.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgStLNoType", AnonymousType=true)]
    public enum TgStLNoType {
        
        [System.Xml.Serialization.XmlEnumAttribute("STLB-BauZ")]
        StlbBauZ,
        
        [System.Xml.Serialization.XmlEnumAttribute("StLB")]
        StLb,
        
        [System.Xml.Serialization.XmlEnumAttribute("StLK")]
        StLk,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgStyleType", AnonymousType=true)]
    public enum TgStyleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("text/css")]
        TextCss,
    }
    
    /// <summary>
    /// The texts are lowercase unit words from minute to month, and an unset field holds Minute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgUseDurLblTime")]
    public enum TgUseDurLblTime {
        
        [System.Xml.Serialization.XmlEnumAttribute("minute")]
        Minute,
        
        [System.Xml.Serialization.XmlEnumAttribute("hour")]
        Hour,
        
        [System.Xml.Serialization.XmlEnumAttribute("day")]
        Day,
        
        [System.Xml.Serialization.XmlEnumAttribute("week")]
        Week,
        
        [System.Xml.Serialization.XmlEnumAttribute("month")]
        Month,
    }
    
    /// <summary>
    /// Each member name is its text with the dot removed, e.g. 3.3 maps to Item33. The members run
    /// from highest to lowest, so an unset field holds Item33. TgVersion.Item31 and TgDp.Item31
    /// share a name but are unrelated values.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgVersion")]
    public enum TgVersion {
        
        [System.Xml.Serialization.XmlEnumAttribute("3.3")]
        Item33,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.2")]
        Item32,
        
        [System.Xml.Serialization.XmlEnumAttribute("3.1")]
        Item31,
    }
    
    /// <summary>
    /// The description means warranty unit. The XML texts are Years and Months, and an unset field
    /// holds Years.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgWarrUnit")]
    [System.ComponentModel.DescriptionAttribute("Einheit der Gewaehrleistung")]
    public enum TgWarrUnit {
        
        Years,
        
        Months,
    }
    
    /// <summary>
    /// The XML texts are Yes and No, the same as in TgYesNo. The two are still distinct types and
    /// need a cast to convert between them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgYes")]
    [System.ComponentModel.DescriptionAttribute("Yes")]
    public enum TgYes {
        
        Yes,
        
        No,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgYesNo")]
    [System.ComponentModel.DescriptionAttribute("Yes / No")]
    public enum TgYesNo {
        
        Yes,
        
        No,
    }
    
    /// <summary>
    /// The XML texts are year-month strings. Each member name is Item followed by the digits
    /// without the hyphen, and an unset field holds the first member.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgGAEBVersDate")]
    [System.ComponentModel.DescriptionAttribute("GAEB Versionsdatum")]
    public enum TgGaebVersDate {
        
        [System.Xml.Serialization.XmlEnumAttribute("2021-05")]
        Item202105,
        
        [System.Xml.Serialization.XmlEnumAttribute("2013-10")]
        Item201310,
        
        [System.Xml.Serialization.XmlEnumAttribute("2009-12")]
        Item200912,
    }
    
    /// <summary>
    /// The description means item or section omitted. Because Yes is first, an unset field reads as
    /// Yes, marking the item as omitted.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgNotAppl")]
    [System.ComponentModel.DescriptionAttribute("Position oder Bereich entfaellt")]
    public enum TgNotAppl {
        
        Yes,
        
        No,
    }
    
    /// <summary>
    /// The descriptions mean maintenance, master agreement and master agreement for maintenance.
    /// Maint shares its name and description with TgMaintInfoMaintType.Maint, but the two enums are
    /// separate types.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgSpecialType")]
    [System.ComponentModel.DescriptionAttribute("Besondere Vergabeart")]
    public enum TgSpecialType {
        
        [System.ComponentModel.DescriptionAttribute("Instandhaltung")]
        Maint,
        
        [System.ComponentModel.DescriptionAttribute("Rahmenvertrag")]
        MastAgree,
        
        [System.ComponentModel.DescriptionAttribute("Rahmenvertrag fuer Instandhaltung")]
        MastMaintAgree,
    }
    
    /// <summary>
    /// The XML texts are compact REB23003 forms with a hyphenated suffix, while the descriptions
    /// give the spaced, dotted form. Each member name folds the text into letters and digits only.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("TgQtyDetermInfoMethodDescription", AnonymousType=true)]
    public enum TgQtyDetermInfoMethodDescription {
        
        [System.ComponentModel.DescriptionAttribute("REB 23.003 Ausgabe 1979")]
        [System.Xml.Serialization.XmlEnumAttribute("REB23003-1979")]
        Reb230031979,
        
        [System.ComponentModel.DescriptionAttribute("REB 23.003 Ausgabe 2009")]
        [System.Xml.Serialization.XmlEnumAttribute("REB23003-2009")]
        Reb230032009,
    }
    
    /// <summary>
    /// The texts are lowercase accumulated and periodic, and an unset field holds Accumulated.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgSettlementType")]
    public enum TgSettlementType {
        
        [System.Xml.Serialization.XmlEnumAttribute("accumulated")]
        Accumulated,
        
        [System.Xml.Serialization.XmlEnumAttribute("periodic")]
        Periodic,
    }
    
    /// <summary>
    /// The description maps German component kinds to the English member names, which are also the
    /// XML texts. Unknown is last, so an unset field reads as Wages, not Unknown.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgUpCompType")]
    [System.ComponentModel.DescriptionAttribute("Löhne=Wages, Stoffe=Materials, Geräte=Plant, Sonstiges=Miscellaneous, Unbekannt=Unknown")]
    public enum TgUpCompType {
        
        Wages,
        
        Materials,
        
        Plant,
        
        Miscellaneous,
        
        Unknown,
    }
}
