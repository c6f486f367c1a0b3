/*
 * Nests UserResultView, a flat record of one user. It holds an id and login, account and type
 * codes, name parts, demographic fields, location and address, contact details, connection data,
 * two long timestamps and a signature. Its members match User.UserResult.UserResultView one for
 * one, but the two are distinct types, so one cannot be assigned to the other.
 */
namespace RenriRia.DataModel.Result.Organization
{
    public class UserOrgResult
    {
        public class UserResultView
        {
            public int                      UserId { get; set; }
            public string                   UserLogin { get; set; }
            public string?                  Account { get; set; }
            /// <summary>
            /// UserType, SignupType, Status and Attribute are plain ints rather than enums, so any
            /// int value is accepted.
            /// </summary>
            public int                      UserType { get; set; }
            public int                      SignupType { get; set; }
            public bool                     Verified { get; set; }
            public int                      Status { get; set; }
            public int                      Attribute { get; set; }
            public string?                  Title { get; set; }
            public string?                  FirstName { get; set; }
            public string?                  LastName { get; set; }
            /// <summary>
            /// Name and Email are non-nullable strings, while the name parts and the other contact
            /// fields are nullable.
            /// </summary>
            public string                   Name { get; set; }
            public string?                  SearchName { get; set; }
            public int?                     RaceType { get; set; }
            public int                      MeasurementUnit { get; set; }
            public int                      Gender { get; set; }
            /// <summary>
            /// A nullable DateTime, whereas OnDate and CreatedDate below are long values.
            /// </summary>
            public DateTime?                Dob { get; set; }
            public string?                  Country { get; set; }
            public string?                  Region { get; set; }
            public string?                  City { get; set; }
            /// <summary>
            /// District and Ward are nullable ints, unlike Country, Region and City, which are
            /// strings.
            /// </summary>
            public int?                     District { get; set; }
            public int?                     Ward { get; set; }
            public string                   Email { get; set; }
            public string?                  Phone { get; set; }
            public string?                  EmergencyPhone { get; set; }
            public string?                  IdCard { get; set; }
            public string?                  ZipCode { get; set; }
            public string?                  Address { get; set; }   
            public string?                  SearchAddress { get; set; }
            /// <summary>
            /// Longitude and Latitude are separately nullable, so nothing here forces both to be
            /// set together.
            /// </summary>
            public double?                  Longitude { get; set; }
            public double?                  Latitude { get; set; }
            public int                      ConnectionCount { get; set; }
            public string?                  Ip { get; set; }
            /// <summary>
            /// Non-nullable longs, so an unset OnDate or CreatedDate reads as 0.
            /// </summary>
            public long                     OnDate { get; set; }
            public long                     CreatedDate { get; set; }
            public string                   UserSig { get; set; }
        }
    }
}
