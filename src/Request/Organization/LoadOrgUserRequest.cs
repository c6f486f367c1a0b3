/*
 * Name, Email, both UserStatus fields and Role are all nullable filters; Page defaults to zero and
 * PageSize to Consts.PageSize when the input omits them.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class LoadOrgUserRequest
{
    public string ClientCode { get; set; } = null!;
    public string? Name { get; set; }
    public string? Email { get; set; }
    public UserStatus? Status { get; set; }
    public UserStatus? SystemStatus { get; set; }
    public OrgStaffRoleAttributes? Role { get; set; }
    public int Page { get; set; }
    public int? PageSize { get; set; } = Consts.PageSize;
}
