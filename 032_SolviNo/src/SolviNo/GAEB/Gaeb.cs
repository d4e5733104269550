/*
 * Reads GAEB XML files into a Gaeb object graph and writes them back out for a chosen data phase.
 * Reading first loads the file once just to learn the root element's default namespace, then
 * builds a serializer whose root is bound to that namespace and parses the file a second time.
 * Writing clones the object, stamps version and phase on the clone, and serializes it with
 * per-phase overrides that set the root namespace and drop some members. Serializers are cached in
 * two static dictionaries, one per read namespace and one per write phase, shared by all
 * instances.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using System.Xml.Linq;
using System.Xml.Serialization;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions;
using fennoNor.garvotor_Extensions.XML;

namespace solvino.GAEB
{
    [Serializable]
    [XmlRoot("GAEB")]
    [XmlInclude(typeof(TgGaeb))]
    [Description("Aufgestellt vom Gemeinsamen Ausschuss Elektronik im Bauwesen (GAEB) © 2002 - 2021 by DIN Deutsches Institut fuer Normung e. V.")]
    //namespace with phase 
    //Daten-/Leistungsbeschreibungsphase 81 	D81 	http://www.gaeb.de/GAEB_DA_XML/DA81/3.3 
    //Angebotsphase 82 	D82 	http://www.gaeb.de/GAEB_DA_XML/DA82/3.3 
    //Vergabephase 83 	D83 	http://www.gaeb.de/GAEB_DA_XML/DA83/3.3 
    //Abrechnungsphase 84 	D84 	http://www.gaeb.de/GAEB_DA_XML/DA84/3.3 
    //Auftragsvorbereitungsphase 85 	D85 	http://www.gaeb.de/GAEB_DA_XML/DA85/3.3 
    //Erweiterung 8.6 	X86 	http://www.gaeb.de/GAEB_DA_XML/DA86/3.3 
    public class Gaeb : TgGaeb
    {
        public const string ID_PREFIX = "ID";
        /// <summary>
        /// Keyed by the root namespace of the file read; a serializer built with overrides is
        /// costly to create, so each namespace gets one that is reused.
        /// </summary>
        private static readonly ConcurrentDictionary<string, XmlSerializer> s_readSerializers = new ConcurrentDictionary<string, XmlSerializer>();
        /// <summary>
        /// Keyed by phase, because the overrides from GetOverrides depend only on the phase
        /// argument and on no instance state.
        /// </summary>
        private static readonly ConcurrentDictionary<TgDp, XmlSerializer> s_writeSerializers = new ConcurrentDictionary<TgDp, XmlSerializer>();
        public Gaeb()
        {
        }

        /// <summary>
        /// Set after Deserialize and copied by Clone; XmlIgnore keeps it out of the written XML.
        /// </summary>
        [XmlIgnore]
        public string OriginalNamespace { get; private set; }

        public static string GetRootNameSpace(string gaebFilePath)
        {
            return XDocument.Load(gaebFilePath).Root.GetDefaultNamespace().NamespaceName;
        }
        public static string GetRootNameSpace(Stream stream)
        {
            return XDocument.Load(stream).Root.GetDefaultNamespace().NamespaceName;
        }

        public static Gaeb Deserialize(string gaebFilePath)
        {
            var uri = GetRootNameSpace(gaebFilePath);

            // Binds the root element to whatever namespace the file declares, so a file from any
            // phase maps onto the same Gaeb type.
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(Gaeb), new XmlAttributes()
            {
                XmlRoot = new XmlRootAttribute("GAEB")
                {
                    Namespace = uri
                }
            });

            // The factory ignores its key and uses the captured overrides; the overrides are still
            // built on every call even when a cached serializer is returned.
            var ser = s_readSerializers.GetOrAdd(uri, _ => new XmlSerializer(typeof(Gaeb), overrides));

            using (var fs = File.OpenRead(gaebFilePath))
            {
                var result = (Gaeb)ser.Deserialize(fs);
                result.OriginalNamespace = uri;
                return result;
            }
        }
        /// <summary>
        /// Deep copy made by serializing to memory and reading back with a plain serializer;
        /// XmlIgnore members do not survive the round trip, which is why OriginalNamespace is
        /// copied by hand.
        /// </summary>
        public Gaeb Clone()
        {
            using (var stream = new MemoryStream())
            using (var reader = new StreamReader(stream))
            {
                var ser = new XmlSerializer(this.GetType());
                ser.Serialize(stream, this);
                // Rewinds to the start, since the stream sits at its end after writing.
                stream.Position = 0;

                var result = (Gaeb)ser.Deserialize(stream);
                result.OriginalNamespace = this.OriginalNamespace;
                return result;
            }
        }

        /// <summary>
        /// Award's BoQ is tried before Invoice's, so when both exist the Award one is returned.
        /// </summary>
        public TgBoQ GetAnyBoq()
        {
            return new[] { Award?.BoQ, Invoice?.BoQ }.NotNull().First();
        }

        /// <summary>
        /// Maps a phase to its root namespace and registers, through Ignore, the members left out
        /// for that phase; the root override is added after the switch so each valid phase gets it.
        /// </summary>
        public XmlAttributeOverrides GetOverrides(TgDp dataPhase)
        {
            string gaebNamespaceString;
            var overrides = new XmlAttributeOverrides();

            switch (dataPhase)
            {
                case TgDp.Item81:
                    gaebNamespaceString = "http://www.gaeb.de/GAEB_DA_XML/DA81/3.3";
                    break;
                case TgDp.Item82:
                    gaebNamespaceString = "http://www.gaeb.de/GAEB_DA_XML/DA82/3.3";
                    break;
                case TgDp.Item83:
                    gaebNamespaceString = "http://www.gaeb.de/GAEB_DA_XML/DA83/3.3";
                    overrides.Ignore<TgBoQCtgy>(nameof(TgGaeb.Award));
                    overrides.Ignore<TgAward>(nameof(TgGaeb.Award));
                    overrides.Ignore<TgItem>(nameof(TgItem.Qty));
                    overrides.Ignore<TgItem>(nameof(TgItem.Qu));
                    break;
                case TgDp.Item84:
                    gaebNamespaceString = "http://www.gaeb.de/GAEB_DA_XML/DA84/3.3";
                    // nameof(Invoice) yields the plain string "Invoice", here applied to TgAward.
                    overrides.Ignore<TgAward>(nameof(Invoice));
                    overrides.Ignore<TgPrjInfo>("CurTime");
                    overrides.Ignore<TgPrjInfo>("Currency");
                    overrides.Ignore<TgBoQInfo>("PriceGroup");
                    overrides.Ignore<TgBoQInfo>("TaxGroup");
                    overrides.Ignore<TgBoQInfo>("BreakInTax");
                    overrides.Ignore<TgBoQInfo>("LTGroup");
                    overrides.Ignore<TgBoQInfo>("FormatPrice");
                    overrides.Ignore<TgBoQCtgy>("Qty");
                    overrides.Ignore<TgItem>(nameof(TgItem.Qty));
                    overrides.Ignore<TgItem>(nameof(TgItem.Qu));
                    overrides.Ignore<TgItem>("StrInd");
                    overrides.Ignore<TgItem>("DiscPc");
                    overrides.Ignore<TgBoQText>("Discount");
                    overrides.Ignore<TgCompleteText>("Discount");
                    overrides.Ignore<TgFTextTc>("TextRef");
                    break;
                case TgDp.Item85:
                    gaebNamespaceString = "http://www.gaeb.de/GAEB_DA_XML/DA85/3.3";
                    overrides.Ignore<TgAward>(nameof(Invoice));
                    overrides.Ignore<TgItem>(nameof(TgItem.Qty));
                    break;
                case TgDp.Item86:
                    gaebNamespaceString = "http://www.gaeb.de/GAEB_DA_XML/DA86/3.3";
                    break;
                default:
                    // Any phase outside the six handled cases throws; called inside GetOrAdd,
                    // nothing is cached for it.
                    throw new ArgumentException("Invalid Phase");
            }

            //change the namespace of the existing root element class, to be namespace safe
            overrides.Add(typeof(Gaeb), new XmlAttributes()
            {
                XmlRoot = new XmlRootAttribute("GAEB")
                {
                    Namespace = gaebNamespaceString
                }
            });

            return overrides;
        }
        

        public void Serialize(string gaebFilePath, TgDp phase)
        {
            if (string.IsNullOrWhiteSpace(gaebFilePath)) throw new ArgumentException(nameof(gaebFilePath));


            using (var fs = File.OpenWrite(gaebFilePath))
            {
                // File.OpenWrite does not truncate an existing file, so without this a shorter
                // output would leave old bytes after the new XML.
                fs.SetLength(0);

                Serialize(fs, phase);
            }
        }

        public void Serialize(Stream stream, TgDp phase)
        {
            // Stamping happens on the clone so this instance keeps its own version, date and phase
            // values.
            var clone = Clone();

            // Version and date are fixed values, written the same for every phase.
            clone.GaebInfo.VersDate = TgGaebVersDate.Item202105;
            clone.GaebInfo.Version = TgVersion.Item33;
            if (clone.Award != null)
                clone.Award.Dp = phase;
            if (clone.Invoice != null)
                clone.Invoice.Dp = phase;


            // Serializer creation is costly, so each phase builds its one serializer once and
            // reuses it.
            var mySer = s_writeSerializers.GetOrAdd(phase, p => new XmlSerializer(typeof(Gaeb), GetOverrides(p)));

            // The stream is not closed here; the caller owns it.
            mySer.Serialize(stream, clone);
        }
    }
}
