/*
 * An area client with no calls; it holds only the root client reference.
 */
namespace RenriRia.RenriRiaClient;

public class SettingClient : BaseClient
{
    internal SettingClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
