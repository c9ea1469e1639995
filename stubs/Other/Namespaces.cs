// Stand-ins for plug-ins whose namespaces the scripts import but whose members they never call:
// Vectrosity, Rayark.Mast, ITUnityToolkit, UnityEngine.AI, UnityEngine.EventSystems.
namespace Vectrosity { internal static class NamespaceMarker { } }
namespace Rayark.Mast { internal static class NamespaceMarker { } }
namespace ITUnityToolkit { internal static class NamespaceMarker { } }
namespace UnityEngine.AI { internal static class NamespaceMarker { } }
namespace UnityEngine.EventSystems { internal static class NamespaceMarker { } }
