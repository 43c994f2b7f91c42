using System.Runtime.CompilerServices;

// The tests reach the internal Save methods and PCanReaderInfo constructors.
[assembly: InternalsVisibleTo("Science.Tests")]
