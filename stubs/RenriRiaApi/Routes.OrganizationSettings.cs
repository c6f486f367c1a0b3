// Stand-in of the RenriRia API server: an organization's attributes, language and mail settings.
using RenriRia.DataModel.Models.OrgModels;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Result.Organization;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesOrganizationSettings()
    {
        Map<SetOrgAttributesRequest>("PUT", "OrgManager/SetOrgAttributes", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            (org.FileExtensionsUpload, org.EnableCaptcha) = (request.FileExtensionsUpload, request.EnableCaptcha);
            return Ok(new SetOrgAttributesResult());
        });

        Map<GetOrgAttributesRequest>("POST", "OrgManager/GetOrgAttributes", (request, caller) =>
            Ok(Attributes(State.ManagedOrg(caller.Account, request.ClientCode))));

        // The Org/ routes are open: an app reads them before sign-in.
        Map<GetOrgAttributesRequest>("POST", "Org/GetOrgAttributes", (request, caller) => Ok(Attributes(State.Org(request.ClientCode))), open: true);

        Map<GetOrgLanguageRequest>("POST", "Org/OrgLanguage", (request, caller) =>
        {
            var org = State.Org(request.ClientCode);
            return Ok(new GetOrgLanguageResult { Language = org.Language, Text = org.Language.ToString() });
        }, open: true);

        Map<OrgMailSettingRequest>("POST", "OrgManager/LoadEmailSettings", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var settings = org.MailSettings.Where(m => request.EmailSettingType == null || m.View.ProviderType == request.EmailSettingType).ToList();
            return Ok(new OrgMailSettingResult
            {
                List = State.Page(settings, request.Page, request.PageSize).Select(m => m.View).ToList(),
                TotalCount = settings.Count, Page = request.Page, PageSize = request.PageSize,
            });
        });

        Map<MailOptionConfigRequest>("POST", "OrgManager/CreateEmailSetting", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var setting = new MailSetting { Id = State.NextId(), View = MailView(org, request, State.NewSig(), State.Now()) };
            org.MailSettings.Add(setting);
            var result = State.Copy<MailOptionConfigResult>(setting.View);
            (result.Id, result.OrgId) = (setting.Id, org.OrgId);
            return Ok(result);
        });

        Map<UpdateOrgMailSettingRequest>("PUT", "OrgManager/UpdateEmailSetting", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var setting = MailSetting(org, request.Signature);
            setting.View = MailView(org, request, setting.View.Signature!, setting.View.CreatedDate);
            return Ok(new UpdateOrgMailSettingResult());
        });

        Map<DeleteEmailSettingRequest>("DELETE", "OrgManager/DeleteEmailSetting", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            org.MailSettings.Remove(MailSetting(org, request.Signature));
            return Ok(new DeleteEmailSettingResult());
        });

        Map<ActiveEmailSettingRequest>("PUT", "OrgManager/ActiveEmailSetting", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            Activate(org, MailSetting(org, request.Signature).View);
            return Ok(new ActiveEmailSettingResult());
        });
    }

    private static GetOrgAttributesResult Attributes(Organization org) =>
        new GetOrgAttributesResult { FileExtensionsUpload = org.FileExtensionsUpload, EnableCaptcha = org.EnableCaptcha };

    private static MailSetting MailSetting(Organization org, string? signature) =>
        org.MailSettings.FirstOrDefault(m => m.View.Signature == signature) ?? throw new Refused("Unknown mail setting");

    /// <summary>
    /// The sent mail setting's fields as the setting's view; an active one makes the others
    /// inactive.
    /// </summary>
    private static EmailSettingView MailView(Organization org, object request, string signature, long? createdDate)
    {
        var view = State.Copy<EmailSettingView>(request);
        (view.Signature, view.CreatedDate, view.OnDate) = (signature, createdDate, State.Now());
        if (view.IsActive)
        {
            Activate(org, view);
        }
        return view;
    }

    /// <summary>
    /// Only one mail setting of an organization is active.
    /// </summary>
    private static void Activate(Organization org, EmailSettingView active)
    {
        org.MailSettings.ForEach(m => m.View.IsActive = false);
        active.IsActive = true;
    }
}
