// Stand-in for the XFrame application framework (the maker's library): namespaces the code imports but takes nothing from.
// A using line needs its namespace to exist, and a namespace exists only through a type, so each gets one empty marker
// (XFrame and XFrame.Win exist through their child namespaces).
namespace XFrame.Win.Design.Utils { internal static class NamespaceMarker { } }
namespace XFrame.Net { internal static class NamespaceMarker { } }
namespace XFrame.Configure { internal static class NamespaceMarker { } }
namespace XFrame.Client { internal static class NamespaceMarker { } }
namespace XFrame.SQLBuilder { internal static class NamespaceMarker { } }
namespace XFrame.DataAccess { internal static class NamespaceMarker { } }
