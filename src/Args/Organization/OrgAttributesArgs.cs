/*
 * Groups two nested request shapes, one setting and one reading an organization's attributes; the
 * outer class has no members of its own beyond an empty constructor.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.RequestReceiver;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class OrgAttributesArgs
    {
        public OrgAttributesArgs() { }

        public class SetOrgAttributesRequest
        {
            public string ClientCode { get; set; }
            public List<string> FileExtensionsUpload { get; set; }
            /// <summary>
            /// False when omitted; these nested types carry no Required, so ClientCode may be null.
            /// </summary>
            public bool? EnableCaptcha { get; set; } = false;
        }

        public class GetOrgAttributesRequest
        {
            public string ClientCode { get; set; }
        }
    }
}
