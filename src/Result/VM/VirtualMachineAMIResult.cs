/*
 * Carries one image row with an id, name, search name, description, AMiidCode, JupyterVersion
 * string, timestamps, byte Status and Type codes, creator, VersionId and VersionIdLogs text. Every
 * member except Id is nullable.
 */
namespace RenriRia.DataModel.Result.VM
{
    public class VirtualMachineAMIResult
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public string? SearchName { get; set; }

        public string? Description { get; set; }

        public string? AMiidCode { get; set; }

        public string? JupyterVersion { get; set; }

        public long? CreatedDate { get; set; }

        public long? OnDate { get; set; }

        public byte? Status { get; set; }

        public byte? Type { get; set; }

        public int? CreatedById { get; set; }

        public int? VersionId { get; set; }

        public string? VersionIdLogs { get; set; }
    }
}
