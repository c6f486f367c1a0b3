namespace RenriRia.Services
{
    /// <summary>
    /// Marker interfaces of the services: their methods are partly internal, so the interfaces
    /// list none.
    /// </summary>
    internal interface IAccountService { }
    internal interface ICommonService { }
    internal interface INotificationService { }
    internal interface IOrganizationService { }
}

namespace RenriRia.Interfaces
{
    internal interface INotificationManagerService { }
}
