/*
 * EncryptionClient has no operations of its own; it only passes the parent client on to
 * BaseClient.
 */
namespace RenriRia.RenriRiaClient;

public class EncryptionClient : BaseClient
{
    internal EncryptionClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }
}
