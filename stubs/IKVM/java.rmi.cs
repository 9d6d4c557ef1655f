// Replacement for the parts of IKVM's Java runtime that weka's RemoteEngine_Stub uses: java.rmi's interfaces and exceptions.
using System;
using System.Runtime.Serialization;

namespace java.rmi
{
	public interface Remote
	{
	}

	[Serializable] public class RemoteException : java.io.IOException { public RemoteException(string message, System.Exception cause) : base(message, cause) { } protected RemoteException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class MarshalException : RemoteException { public MarshalException(string message, System.Exception cause) : base(message, cause) { } protected MarshalException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class UnmarshalException : RemoteException { public UnmarshalException(string message, System.Exception cause) : base(message, cause) { } protected UnmarshalException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
	[Serializable] public class UnexpectedException : RemoteException { public UnexpectedException(string message, System.Exception cause) : base(message, cause) { } protected UnexpectedException(SerializationInfo info, StreamingContext context) : base(info, context) { } }

	// The host refused the connection for a call.
	[Serializable] public class ConnectException : RemoteException { public ConnectException(string message, System.Exception cause) : base(message, cause) { } protected ConnectException(SerializationInfo info, StreamingContext context) : base(info, context) { } }
}

namespace java.rmi.server
{
	public abstract class RemoteObject : Remote
	{
		protected RemoteRef @ref;

		protected RemoteObject()
		{
		}

		protected RemoteObject(RemoteRef newref)
		{
			@ref = newref;
		}
	}

	public abstract class RemoteStub : RemoteObject
	{
		protected RemoteStub()
		{
		}

		protected RemoteStub(RemoteRef @ref) : base(@ref)
		{
		}
	}

	public interface RemoteRef
	{
		object invoke(Remote obj, java.lang.reflect.Method method, object[] @params, long opnum);

		RemoteCall newCall(RemoteObject obj, Operation[] op, int opnum, long hash);

		void invoke(RemoteCall call);

		void done(RemoteCall call);
	}

	public interface RemoteCall
	{
		java.io.ObjectOutput getOutputStream();

		java.io.ObjectInput getInputStream();
	}

	// Names one method of the old call path; the stub only stores it, and the call goes by its number.
	public sealed class Operation
	{
		/// <summary>
		/// The name is dropped here, unlike java.rmi.server.Operation, whose getOperation and
		/// toString return it.
		/// </summary>
		public Operation(string op)
		{
		}
	}
}
