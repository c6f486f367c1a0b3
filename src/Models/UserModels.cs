/*
 * Describes a group member by UserSig, login, name, phone and email, and keeps SearchName, OnDate
 * and CreatedDate internal, so only code in the same assembly can reach them.
 */
using RenriRia.DataModel.Models;

namespace RenriRia.DataModel.Models
{
    namespace UserModels
    {
        public class UserGroupMemberInfo
        {
            public string UserSig { get; set; }
            public string UserLogin { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            internal string SearchName { get; set; }
            internal long? OnDate { get; set; }
            internal long? CreatedDate { get; set; }
        }

    }
}
