/*
 * Declares InstanceTypesArgs with no members, so its instances carry no data.
 */
namespace RenriRia.DataModel.Args.VM
{
    public class InstanceTypesArgs
    {
    }
}
