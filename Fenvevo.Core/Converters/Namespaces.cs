// Namespace that 016's operators and convertors import and take nothing from.
namespace Fenvevo.Core.Converters { internal static class NamespaceMarker { } }
