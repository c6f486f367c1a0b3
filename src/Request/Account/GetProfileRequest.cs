/*
 * Adds no fields of its own and carries only what ServiceRequest holds.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.Account;

public class GetProfileRequest : ServiceRequest
{
}
