// Stand-in for the Android platform: Android.Runtime.GeneratedEnumAttribute, the mark that bindings put on
// enum parameters (no meaning here).
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
