// Stand-in for the maker's Java-compatibility framework: java.net (the game imports the namespace but calls nothing in it)
namespace java.net
{
    internal static class NamespaceMarker { }
}
