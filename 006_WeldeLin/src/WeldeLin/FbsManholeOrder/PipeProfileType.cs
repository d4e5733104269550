/*
 * Wraps a ProfilePipeTypes value for JSON. The constructor maps an exported integer id to the enum
 * through ExportValueConverter, and Int maps it back, so the id is read and written in export
 * form.
 */
using WeldeLin.EnunAttributes;
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Profile type of a pipe.
    /// </summary>
    public sealed class PipeProfileType : EnumInfo<ProfilePipeTypes>
    {
        private const string JSON_PIPEPROFILETYPEID = "PipeProfileTypeId";
        private const string JSON_PIPEPROFILETYPENAME = "PipeProfileTypeName";
        private const string JSON_PIPEPROFILETYPEDESCRIPTION = "PipeProfileTypeDescription";

        [JsonConstructor]
        public PipeProfileType(
            [JsonProperty(JSON_PIPEPROFILETYPEID)] int PipeProfileTypeId) : base(ExportValueConverter.ToEnum<ProfilePipeTypes>(PipeProfileTypeId))
        {
        }

        [JsonProperty(JSON_PIPEPROFILETYPEID)]
        public override int Int => ExportValueConverter.GetExportValue((ProfilePipeTypes)base.Int);

        [JsonProperty(JSON_PIPEPROFILETYPENAME)]
        public override string String => base.String;

        [JsonProperty(JSON_PIPEPROFILETYPEDESCRIPTION)]
        public override string Description => base.Description;
    }
}
