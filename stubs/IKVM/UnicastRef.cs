// Replacement for the parts of IKVM's Java runtime that weka's RemoteEngine_Stub uses: the client side of the JDK's
// RemoteRef, over TCP. One connection carries one call: the operation number (-1 on the JDK 1.2 path) and the hash,
// the arguments, then back a flag for a normal return and the result or the thrown exception, all by BinaryFormatter.
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;

namespace java.rmi.server
{
	public sealed class UnicastRef : RemoteRef
	{
		private readonly string host;

		private readonly int port;

		public UnicastRef(string host, int port)
		{
			this.host = host;
			this.port = port;
		}

		// The JDK 1.2 path: the method hash alone names the method.
		public object invoke(Remote obj, java.lang.reflect.Method method, object[] @params, long opnum)
		{
			RemoteCall call = newCall(null, null, -1, opnum);
			try
			{
				foreach (object param in @params)
				{
					call.getOutputStream().writeObject(param);
				}
			}
			catch (java.io.IOException e)
			{
				throw new MarshalException("error marshalling arguments", e);
			}
			invoke(call);
			try
			{
				return call.getInputStream().readObject();
			}
			catch (java.io.IOException e)
			{
				throw new UnmarshalException("error unmarshalling return", e);
			}
			finally
			{
				done(call);
			}
		}

		public RemoteCall newCall(RemoteObject obj, Operation[] op, int opnum, long hash)
		{
			return new StreamCall(host, port, opnum, hash);
		}

		public void invoke(RemoteCall call)
		{
			((StreamCall)call).executeCall();
		}

		public void done(RemoteCall call)
		{
			((StreamCall)call).client.Close();
		}
	}

	// A call in progress. It closes its own connection where it fails, because the stub then skips done.
	internal sealed class StreamCall : RemoteCall, java.io.ObjectOutput, java.io.ObjectInput
	{
		internal readonly TcpClient client;

		private readonly BinaryFormatter formatter = new BinaryFormatter();

		internal StreamCall(string host, int port, int opnum, long hash)
		{
			try
			{
				client = new TcpClient(host, port);
			}
			catch (SocketException e)
			{
				throw new ConnectException("Connection refused to host: " + host + ":" + port, e);
			}
			writeObject(opnum);
			writeObject(hash);
		}

		public java.io.ObjectOutput getOutputStream()
		{
			return this;
		}

		public java.io.ObjectInput getInputStream()
		{
			return this;
		}

		public void writeObject(object obj)
		{
			try
			{
				formatter.Serialize(client.GetStream(), obj);
			}
			catch (System.Exception e)
			{
				client.Close();
				throw new java.io.IOException(e.Message, e);
			}
		}

		public object readObject()
		{
			try
			{
				return formatter.Deserialize(client.GetStream());
			}
			catch (System.Exception e)
			{
				client.Close();
				throw new java.io.IOException(e.Message, e);
			}
		}

		// Reads the return header; an exception thrown by the remote method is thrown here.
		internal void executeCall()
		{
			object thrown;
			try
			{
				if ((bool)readObject())
				{
					return;
				}
				thrown = readObject();
			}
			catch (java.io.IOException e)
			{
				throw new UnmarshalException("error unmarshalling return header", e);
			}
			client.Close();
			throw (System.Exception)thrown;
		}
	}
}
