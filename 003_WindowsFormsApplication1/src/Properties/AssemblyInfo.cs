using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Paie.Tests")]
