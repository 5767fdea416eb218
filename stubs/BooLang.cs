// Stand-in for Boo.Lang, which is not to be had here: Para.cs only names the namespace, which a
// referenced assembly holds only where it holds a type.
namespace Boo.Lang { class Namespace { } }
