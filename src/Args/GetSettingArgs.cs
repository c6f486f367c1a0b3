/*
 * Declares GetSettingArgs with no members, so its instances carry no data.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Args
{
    public class GetSettingArgs
    {

    }
}
