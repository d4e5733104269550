/*
 * Serializes an object to XML on demand as a SharpZipLib data source, while the FromObject helpers
 * infer T from their argument.
 */
using System.IO;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace solvino.MultimodelContainer.Archives
{
    public static class XmlDataSource
    {
        public static XmlDataSource<T> FromObject<T>(T o)
        {
            return new XmlDataSource<T>(o, null);
        }

        public static XmlDataSource<T> FromObject<T>(T o, XmlAttributeOverrides overrides)
        {
            return new XmlDataSource<T>(o, overrides);
        }
    }

    public sealed class XmlDataSource<T> : IStaticDataSource
    {
        private readonly T _source;
        private readonly XmlAttributeOverrides _overrides;

        public XmlDataSource(T source, XmlAttributeOverrides overrides)
        {
            _source = source;
            // A null argument becomes an empty overrides set, so the serializer uses the type's
            // own attributes.
            _overrides = overrides ?? new XmlAttributeOverrides();
        }

        public Stream GetSource()
        {
            var serializer = new XmlSerializer(typeof(T), _overrides);
            var m = new MemoryStream();
            serializer.Serialize(m, _source);
            // Rewound so the reader starts at the first byte of the XML rather than at its end.
            m.Position = 0;
            return m;
        }
    }
}
