/*
 * Nests UserCreatedView with UserId, CreateById, a nullable OnDate and a nullable int
 * ManagerStatus. Both ids are non-nullable and read as 0 when unset.
 */
using System.Diagnostics.CodeAnalysis;

namespace RenriRia.DataModel.Result.User
{
    public class UserCreatedResult
    {
        public class UserCreatedView
        {
            public int                              UserId { get;  set; }
            public int                              CreateById { get;  set; }
            public long?                            OnDate { get;  set; }
            public int?                             ManagerStatus { get;  set; }
        }
    }
}
