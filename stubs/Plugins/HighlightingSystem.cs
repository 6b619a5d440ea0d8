// Stand-in for the HighlightingSystem package (Asset Store): src only imports the namespace (PlayerCtrl.Start.cs) and
// uses none of its types. A namespace exists for another assembly only through a type in it, hence one internal class.
namespace HighlightingSystem {
	class Marker {}
}
