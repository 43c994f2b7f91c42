using System.Runtime.CompilerServices;

// The tests reach the internal Save methods and PCanReaderInfo constructors.
[assembly: InternalsVisibleTo("Science.Tests")]
// The assembly name of the private helper builds' test project.
[assembly: InternalsVisibleTo("Tests")]
