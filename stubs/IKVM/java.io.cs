// Replacement for the parts of IKVM's Java runtime that weka's RemoteEngine_Stub uses: java.io's object streams and IOException.
using System;
using System.Runtime.Serialization;

namespace java.io
{
	public interface ObjectOutput
	{
		void writeObject(object obj);
	}

	public interface ObjectInput
	{
		object readObject();
	}

	[Serializable] public class IOException : java.lang.Exception { public IOException(string message, System.Exception cause = null) : base(message, cause) { } protected IOException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
}
