// Stand-in for a marker attribute of the script compiler that this library was written for; no
// registry serves that compiler, so this plain attribute only lets the code compile.
namespace System.Runtime.CompilerServices
{
    public sealed class ScriptIgnoreAttribute : Attribute
    {
    }
}
