// Stand-in for the Unity engine (UnityEngine): the namespaces the scripts import but take no type from. A namespace
// of a referenced assembly exists only through a type, so each holds one internal marker.
namespace UnityEngine.UI {
	internal static class NamespaceMarker {
	}
}

namespace UnityEngine.EventSystems {
	internal static class NamespaceMarker {
	}
}

namespace UnityEngine.SocialPlatforms {
	internal static class NamespaceMarker {
	}
}
