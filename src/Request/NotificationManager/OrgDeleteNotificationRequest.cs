/*
 * Carries a list of notification signatures and a required client code; Required rejects a null
 * list but lets an empty list through.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.NotificationManager
{   
    public class OrgDeleteNotificationRequest
    {
        [Required]
        public List<string> Signatures { get; set;}
        [Required] [MaxLength(Consts.UserSigLength)] public string ClientCode { get; set; }

    }
}
