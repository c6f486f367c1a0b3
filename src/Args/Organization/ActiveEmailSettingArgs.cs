/*
 * Holds two plain strings, Signature and ClientCode, with the same shape as
 * DeleteEmailSettingArgs.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.Organization
{
    public class ActiveEmailSettingArgs
    {
        public string Signature { get; set; }
        public string ClientCode { get; set; }
    }
}
