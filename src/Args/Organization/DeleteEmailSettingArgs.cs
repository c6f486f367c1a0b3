/*
 * Holds Signature and ClientCode strings, matching ActiveEmailSettingArgs in shape.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.Organization
{
    public class DeleteEmailSettingArgs
    {
        public string Signature { get; set; }
        public string ClientCode { get; set; }
    }
}
