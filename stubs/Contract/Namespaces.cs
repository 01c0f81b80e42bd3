// Stand-in markers for namespaces of the maker's libraries that the code imports but takes nothing from:
// a using line needs its namespace to exist.
namespace Xparts.QPYun.Contract { internal static class NamespaceMarker { } }
namespace Xparts.QPYun.Contract.Business { internal static class NamespaceMarker { } }
namespace Xparts.QPYun.Contract.Utils { internal static class NamespaceMarker { } }
namespace Xparts.VCS_SAAS.ClientUser.Local { internal static class NamespaceMarker { } }
namespace QPBack.Order.Util { internal static class NamespaceMarker { } }
namespace Zenberex.Common { internal static class NamespaceMarker { } }
namespace Zenberex.Contract { internal static class NamespaceMarker { } }
namespace Zenberex.Server.BELROBEX.BLL { internal static class NamespaceMarker { } }
namespace BelreMex.Client { internal static class NamespaceMarker { } }
