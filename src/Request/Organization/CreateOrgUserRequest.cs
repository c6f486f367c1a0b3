/*
 * Email, Password and Phone are non-nullable strings left null until set; Name, FirstName and
 * LastName are optional and may stay null.
 */
namespace RenriRia.DataModel.Request.Organization;

public class CreateOrgUserRequest
{
    public string ClientCode { get; set; } = null!;
    public string Email { get; set; } = null!;
    public string Password { get; set; } = null!;
    public string? Name { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string Phone { get; set; } = null!;
}
