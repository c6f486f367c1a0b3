/*
 * Flat profile record: UserSig, Email and Name are non-nullable strings, while every other field
 * is nullable and stays null when unset. The enum-typed fields take their types from CommonTypes.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The signed-in user's profile: the account and the fields UpdateProfile changes.
    /// </summary>
    public class GetProfileResult
    {
        /// <summary>
        /// UserSig, Email and Name start as null! only to satisfy the compiler, so they hold null
        /// until something assigns them.
        /// </summary>
        public string UserSig { get; set; } = null!;
        public string Email { get; set; } = null!;
        public string Name { get; set; } = null!;
        public string? Avatar { get; set; }
        public string? Title { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? DisplayName { get; set; }
        public MeasurementUnit? MeasurementUnit { get; set; }
        public RaceType? RaceType { get; set; }
        public Gender? Gender { get; set; }
        /// <summary>
        /// Dob is a nullable number rather than a date type; this class does not fix its unit.
        /// </summary>
        public long? Dob { get; set; }
        public string? Country { get; set; }
        public string? Region { get; set; }
        public string? City { get; set; }
        public string? Phone { get; set; }
        public string? EmergencyPhone { get; set; }
        public string? IdCard { get; set; }
        public string? ZipCode { get; set; }
        public string? Address { get; set; }
        /// <summary>
        /// Longitude and Latitude are separate nullables, so one can be set without the other.
        /// </summary>
        public double? Longitude { get; set; }
        public double? Latitude { get; set; }
    }
}
