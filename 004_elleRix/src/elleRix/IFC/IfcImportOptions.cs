using System;
using System.IO;

namespace elleRix.IFC
{
    /// <summary>
    /// IfcImportOptions configuration class interface. Base for any and all import options.
    /// </summary>
    public class IfcImportOptions : IIfcImportOptions
    {
        /// <summary>
        /// Creation of the default configuration with default features.
        /// </summary>
        protected IfcImportOptions() 
        {
            // Both fetch flags default to true, so the default reads properties and attributes.
            _fetchProperties = true;
            _fetchAttributes = true;
            _maxdeviation = 0.8;
            // The method group itself is stored, so every call to the factory creates a new
            // temporary file.
            _bypassTempPathFactory = Path.GetTempFileName;
            _bypassEncoding = true;
        }

        /// <summary>
        /// The default configurated instance.
        /// </summary>
        public static IfcImportOptions Default => _instance;

        /// <summary>
        /// One shared default instance; its fields are protected but never reassigned here, so it
        /// keeps these values unless a derived class changes them.
        /// </summary>
        private static IfcImportOptions _instance = new IfcImportOptions();
        protected bool _fetchProperties;
        protected bool _fetchAttributes;
        protected double _maxdeviation;
        protected Func<String> _bypassTempPathFactory;
        protected bool _bypassEncoding;

        /// <inheritdoc/>
        public virtual bool FetchProperties => _fetchProperties;
        /// <inheritdoc/>
        public virtual double MaxDeviation => _maxdeviation;
        /// <inheritdoc/>
        public virtual Func<string> BypassTempPathFactory => _bypassTempPathFactory;
        /// <inheritdoc/>
        public virtual bool BypassIFCEncoding => _bypassEncoding;
    }
}
