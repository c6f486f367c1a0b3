/*
 * Inherits status and message from BaseResponse and adds MailOptionConfigResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class MailOptionConfigResponse : BaseResponse
{
    public MailOptionConfigResult Data { get; set; } = null!;
}
