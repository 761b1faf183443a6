/*
 * A module-level attribute holding one integer build version; AllowMultiple is false, so a module
 * carries at most one.
 */
using System;

[AttributeUsage(AttributeTargets.Module, AllowMultiple=false, Inherited = false)]
[NotObfuscate]
internal sealed class BuildVersionAttribute : Attribute
{
    #region Members

    /// <summary>
    /// Set only through the constructor.
    /// </summary>
    public readonly int Version;

    #endregion Members

    #region .Ctor

    public BuildVersionAttribute(int version)
    {
        Version = version;
    }

    #endregion .Ctor
}
