using System.Runtime.CompilerServices;

// The tests drive the program's own (internal) start path and forms.
[assembly: InternalsVisibleTo("Tests")]
