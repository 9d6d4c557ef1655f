// Replacement for the parts of IKVM's Java runtime that weka's RemoteEngine_Stub uses: the attributes IKVM puts on compiled Java code.
using System;

namespace IKVM.Attributes
{
	[Flags]
	public enum Modifiers
	{
		Private = 0x0002,
		Static = 0x0008,
		Final = 0x0010
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class ImplementsAttribute : Attribute
	{
		public ImplementsAttribute(string[] interfaces)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class SourceFileAttribute : Attribute
	{
		public SourceFileAttribute(string file)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ModifiersAttribute : Attribute
	{
		public ModifiersAttribute(Modifiers modifiers)
		{
		}
	}

	// The checked exceptions a Java method declares; they enter the interface hash of the old RMI call path.
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ThrowsAttribute : Attribute
	{
		public readonly string[] classes;

		public ThrowsAttribute(string[] classes)
		{
			this.classes = classes;
		}
	}
}
