/*
 * Provides an internal SupportedOSPlatformAttribute for assemblies, types and members.
 * Conditional("NEVER") drops each use of it from compiled metadata unless a NEVER symbol is
 * defined.
 */
namespace System.Runtime.Versioning
{
    [AttributeUsage(AttributeTargets.Assembly |
                    AttributeTargets.Module |
                    AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Constructor |
                    AttributeTargets.Method |
                    AttributeTargets.Property |
                    AttributeTargets.Event,
                                    AllowMultiple = true, Inherited = false),
    System.Diagnostics.Conditional("NEVER")]
    sealed internal class SupportedOSPlatformAttribute : Attribute
    {
        /// <summary>
        /// The platform name is accepted and discarded; nothing stores or checks it.
        /// </summary>
        public SupportedOSPlatformAttribute(string platformName) { }
    }
}
