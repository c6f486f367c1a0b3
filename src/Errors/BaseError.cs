/*
 * Declares BaseError with no members, so its instances carry no data.
 */
using RenriRia.CommonTypes;
using Newtonsoft.Json;

namespace RenriRia.DataModel.Errors
{
    public class BaseError
    {
    }
}
