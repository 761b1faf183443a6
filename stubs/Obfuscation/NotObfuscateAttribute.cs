// Stand-in for the obfuscator's marker attribute, which tells it to leave a type's names as
// they are; it carries nothing.
using System;

[AttributeUsage(AttributeTargets.All, Inherited = false)]
public sealed class NotObfuscateAttribute : Attribute
{
}
