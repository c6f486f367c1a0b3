/*
 * GroupId is a plain int, so an omitted value reads as zero.
 */
namespace RenriRia.DataModel.Request.Organization;

public class DeleteOrgGroupRequest
{
    public string ClientCode { get; set; } = null!;
    public int GroupId { get; set; }
}
