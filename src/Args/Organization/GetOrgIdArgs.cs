/*
 * Declares GetOrgIdArgs with no members, so its instances carry no data.
 */
namespace RenriRia.DataModel.Args.Organization
{
    public class GetOrgIdArgs
    {
        
    }
}
