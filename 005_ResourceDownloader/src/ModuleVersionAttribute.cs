using System;

[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[f]
internal sealed class ModuleVersionAttribute : Attribute
{
	public readonly int Version;

	public ModuleVersionAttribute(int version)
	{
		Version = version;
	}
}
