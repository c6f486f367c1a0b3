// Namespaces that files import and that hold no types yet.
namespace RenriRia.CommonTypes.Attributes { }
namespace RenriRia.CommonTypes.RequestReceiver { }
namespace RenriRia.DataModel.Exceptions { }
namespace RenriRia.Entity { }
