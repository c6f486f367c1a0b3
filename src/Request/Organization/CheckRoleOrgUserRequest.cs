/*
 * Only ClientCode is non-nullable; UserSig and Role may be null when the input leaves them out.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Organization;

public class CheckRoleOrgUserRequest
{
    public string ClientCode { get; set; } = null!;
    public string? UserSig { get; set; }
    public OrgStaffRoleAttributes? Role { get; set; }
}
