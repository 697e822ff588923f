using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DorvoLor.Tests")]
