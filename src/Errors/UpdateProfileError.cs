/*
 * Holds twenty nullable strings, one per profile field from Avatar to Latitude, each null until
 * assigned. Dob, Longitude and Latitude are strings too, so this type does no date or number
 * parsing.
 */
using RenriRia.CommonTypes;
using Newtonsoft.Json;

namespace RenriRia.DataModel.Errors
{
    public class UpdateProfileError
    {
        public string? Avatar { get; set; }
        public string? Title { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? DisplayName { get; set; }
        public string? MeasurementUnit { get; set; }
        public string? RaceType { get; set; }
        public string? Gender { get; set; }
        public string? Dob { get; set; }
        public string? Country { get; set; }
        public string? Region { get; set; }
        public string? City { get; set; }
        public string? Email { get; set; }
        public string? Phone { get; set; }
        public string? EmergencyPhone { get; set; }
        public string? IdCard { get; set; }
        public string? ZipCode { get; set; }
        public string? Address { get; set; }
        public string? Longitude { get; set; }
        public string? Latitude { get; set; }
    }
}
