// Replacement for the parts of IKVM's Java runtime that weka's RemoteEngine_Stub uses: the server side of the JDK's
// RemoteRef. It exports a Remote object on a loopback TCP port and dispatches each call (see UnicastRef) on the
// JDK's method hash (JDK 1.2 path) or on the interface hash and operation number (JDK 1.1 path).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;

namespace java.rmi.server
{
	public sealed class UnicastServerRef
	{
		private readonly Remote impl;

		private readonly TcpListener listener;

		// Keyed by operation number and hash, as a call names its method.
		private readonly Dictionary<KeyValuePair<int, long>, MethodInfo> methods = new Dictionary<KeyValuePair<int, long>, MethodInfo>();

		public UnicastServerRef(Remote impl, int port)
		{
			this.impl = impl;
			// rmic numbers the remote methods in the order of name and descriptor.
			MethodInfo[] remote = impl.GetType().GetInterfaces()
				.Where(i => i != typeof(Remote) && typeof(Remote).IsAssignableFrom(i))
				.SelectMany(i => i.GetMethods())
				.OrderBy(m => m.Name + descriptor(m), StringComparer.Ordinal).ToArray();
			// The interface hash covers DataOutput.writeInt(1), then each method's name, descriptor and declared exceptions.
			List<byte> interfaceData = new List<byte> { 0, 0, 0, 1 };
			foreach (MethodInfo m in remote)
			{
				methods[new KeyValuePair<int, long>(-1, hash(utf(m.Name + descriptor(m))))] = m;
				IKVM.Attributes.ThrowsAttribute throws = m.GetCustomAttribute<IKVM.Attributes.ThrowsAttribute>();
				IEnumerable<string> exceptions = throws == null ? new string[0] : throws.classes.OrderBy(c => c, StringComparer.Ordinal);
				foreach (string s in new[] { m.Name, descriptor(m) }.Concat(exceptions))
				{
					interfaceData.AddRange(utf(s));
				}
			}
			long interfaceHash = hash(interfaceData.ToArray());
			for (int op = 0; op < remote.Length; op++)
			{
				methods[new KeyValuePair<int, long>(op, interfaceHash)] = remote[op];
			}
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(accept) { IsBackground = true }.Start();
		}

		public int getPort()
		{
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		public void unexport()
		{
			listener.Stop();
		}

		private void accept()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				new Thread(() => dispatch(client)) { IsBackground = true }.Start();
			}
		}

		private void dispatch(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				BinaryFormatter formatter = new BinaryFormatter();
				bool normal = false;
				object result;
				try
				{
					int opnum = (int)formatter.Deserialize(stream);
					long opHash = (long)formatter.Deserialize(stream);
					MethodInfo method;
					if (!methods.TryGetValue(new KeyValuePair<int, long>(opnum, opHash), out method))
					{
						throw new UnmarshalException("unrecognized method hash", null);
					}
					object[] args = Array.ConvertAll(method.GetParameters(), p => formatter.Deserialize(stream));
					result = method.Invoke(impl, args);
					normal = true;
				}
				catch (TargetInvocationException e)
				{
					result = e.InnerException;
				}
				catch (System.Exception e)
				{
					result = e;
				}
				try
				{
					formatter.Serialize(stream, normal);
					formatter.Serialize(stream, result);
				}
				catch (System.IO.IOException)
				{
					// The caller has gone.
				}
			}
		}

		// The JVM descriptor of a method whose parameters and return are reference types.
		private static string descriptor(MethodInfo m)
		{
			Func<Type, string> name = t => "L" + (t == typeof(object) ? "java/lang/Object" : t.FullName.Replace('.', '/')) + ";";
			return "(" + string.Concat(m.GetParameters().Select(p => name(p.ParameterType))) + ")" + name(m.ReturnType);
		}

		// DataOutput.writeUTF of an ASCII string.
		private static byte[] utf(string s)
		{
			return new byte[] { (byte)(s.Length >> 8), (byte)s.Length }.Concat(Encoding.ASCII.GetBytes(s)).ToArray();
		}

		// The first 8 bytes of the SHA-1 digest, little-endian.
		private static long hash(byte[] data)
		{
			using (SHA1 sha = SHA1.Create())
			{
				return BitConverter.ToInt64(sha.ComputeHash(data), 0);
			}
		}
	}
}
