using System;

internal sealed class f : Attribute
{
}
