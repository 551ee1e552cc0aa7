// The callers name these namespaces of the adaptors in using directives without taking a type
// from them; each holds one internal marker so that the directives resolve.
namespace Fenvevo.Core.Adaptors.Snmp.Pdu { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.Snmp.Elements { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.Snmp.Const { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.SNMP { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.HTTP { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.Exceptions { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.Printer { internal static class NamespaceMarker { } }
namespace Fenvevo.Core.Adaptors.Netviewer.Factories { internal static class NamespaceMarker { } }
