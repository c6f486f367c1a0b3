// Stand-in of the RenriRia API server: what it keeps of an account beyond sign-in.
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRiaApi;

/// <summary>
/// The profile, functions and pending codes of an account.
/// </summary>
public partial class Account
{
    public string? Avatar { get; set; }
    public string? Title { get; set; }
    public string? DisplayName { get; set; }
    public MeasurementUnit? MeasurementUnit { get; set; }
    public RaceType? RaceType { get; set; }
    public Gender? Gender { get; set; }
    public long? Dob { get; set; }
    public string? Country { get; set; }
    public string? Region { get; set; }
    public string? City { get; set; }
    public string? EmergencyPhone { get; set; }
    public string? IdCard { get; set; }
    public string? ZipCode { get; set; }
    public string? Address { get; set; }
    public double? Longitude { get; set; }
    public double? Latitude { get; set; }
    public List<UserGroupFunctionView> Functions { get; set; } = new();
    /// <summary>
    /// The sign-up or recovery code last mailed, until it is used.
    /// </summary>
    public string? Code { get; set; }
    /// <summary>
    /// Given by a confirmed recovery; ResetPassword takes it once.
    /// </summary>
    public string? AccessKey { get; set; }
}
