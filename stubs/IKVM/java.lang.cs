// Replacement for the parts of IKVM's Java runtime that weka's RemoteEngine_Stub uses: java.lang classes over .NET reflection, and its throwables.
using System;
using System.Runtime.Serialization;

namespace java.lang
{
	public sealed class Class
	{
		internal readonly Type type;

		internal Class(Type type)
		{
			this.type = type;
		}

		// Java names map to .NET types of the same full name in the loaded assemblies; "[L<name>;" is an array of <name>.
		public static Class forName(string name)
		{
			if (name == "java.lang.Object")
			{
				return new Class(typeof(object));
			}
			if (name.StartsWith("[L") && name.EndsWith(";"))
			{
				return new Class(forName(name.Substring(2, name.Length - 3)).type.MakeArrayType());
			}
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name);
				if (type != null)
				{
					return new Class(type);
				}
			}
			throw new ClassNotFoundException(name);
		}

		public reflect.Method getMethod(string name, Class[] parameterTypes)
		{
			if (type.GetMethod(name, Array.ConvertAll(parameterTypes, c => c.type)) == null)
			{
				throw new NoSuchMethodException(type.FullName + "." + name);
			}
			return new reflect.Method();
		}
	}

	public static class Long
	{
		public static readonly Class TYPE = new Class(typeof(long));
	}

	[Serializable]
	public class Throwable : System.Exception
	{
		public Throwable(string message, System.Exception cause = null) : base(message, cause) { }
		protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public string getMessage()
		{
			return Message;
		}
	}

	// Java's throwables, without the intermediate classes nothing here catches. Each is serializable so that it crosses the wire.
	[Serializable] public class Exception : Throwable { public Exception(string message, System.Exception cause = null) : base(message, cause) { } protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class RuntimeException : Exception { public RuntimeException(string message) : base(message) { } protected RuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class ClassNotFoundException : Exception { public ClassNotFoundException(string message) : base(message) { } protected ClassNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class NoSuchMethodException : Exception { public NoSuchMethodException(string message) : base(message) { } protected NoSuchMethodException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class NoClassDefFoundError : Throwable { public NoClassDefFoundError(string message) : base(message) { } protected NoClassDefFoundError(SerializationInfo info, StreamingContext context) : base(info, context) { } }
}

namespace java.lang.reflect
{
	// A method found by Class.getMethod; the stub only stores it, and the call goes by its hash.
	public sealed class Method
	{
		internal Method()
		{
		}
	}
}
