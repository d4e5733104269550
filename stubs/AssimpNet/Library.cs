// Stand-in for AssimpNet: library entry points (export format list, post-process flags, logging, errors).
using System;

namespace Assimp
{
    public class ExportFormatDescription
    {
        public ExportFormatDescription(string formatId, string description, string fileExtension)
        {
            FormatId = formatId;
            Description = description;
            FileExtension = fileExtension;
        }

        public string FormatId { get; }
        public string Description { get; }
        public string FileExtension { get; }
    }

    [Flags]
    public enum PostProcessSteps
    {
        None = 0,
        Triangulate = 0x8,
        GenerateNormals = 0x20
    }

    public static class PostProcessPreset
    {
        /// <summary>
        /// AssimpNet's preset combines many more steps and uses smooth rather than flat normals;
        /// here it is only these two flags.
        /// </summary>
        public static PostProcessSteps TargetRealTimeMaximumQuality => PostProcessSteps.Triangulate | PostProcessSteps.GenerateNormals;
    }

    public static class LogStream
    {
        public static bool IsVerboseLoggingEnabled { get; set; }
    }

    public class AssimpException : Exception
    {
        public AssimpException(string message) : base(message)
        {
        }
    }
}

namespace Assimp.Unmanaged
{
    public sealed class AssimpLibrary
    {
        public static AssimpLibrary Instance { get; } = new AssimpLibrary();

        private AssimpLibrary()
        {
        }

        /// <summary>
        /// The formats this stand-in writes.
        /// </summary>
        public ExportFormatDescription[] GetExportFormatDescriptions()
        {
            return new[]
            {
                new ExportFormatDescription("obj", "Wavefront OBJ format", "obj"),
                new ExportFormatDescription("objnomtl", "Wavefront OBJ format without material file", "obj"),
                new ExportFormatDescription("stl", "Stereolithography", "stl"),
                new ExportFormatDescription("stlb", "Stereolithography (binary)", "stl")
            };
        }
    }
}

namespace Assimp.Configs
{
    public abstract class PropertyConfig
    {
        protected PropertyConfig(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class IntegerPropertyConfig : PropertyConfig
    {
        public IntegerPropertyConfig(string name, int value) : base(name)
        {
            Value = value;
        }

        public int Value { get; }
    }
}
