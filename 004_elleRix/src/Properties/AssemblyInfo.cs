using System.Runtime.CompilerServices;

// The tests build result models through the internal constructors, as the import does.
[assembly: InternalsVisibleTo("Program.Tests")]
