/*
 * A ServiceRequest whose only field, UserSig, is read from JSON.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.User;

public class UserInfoRequest : ServiceRequest
{
    public string UserSig { get; set; } = null!;
}
