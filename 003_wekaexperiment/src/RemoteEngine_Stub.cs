/*
 * Forwards calls to the Compute methods checkStatus and executeTask to a remote object through the
 * RemoteRef held by the RemoteStub base. The static constructor checks once whether RemoteRef
 * offers the four-argument invoke that takes a Method and a long hash. If it does, the constructor
 * caches both Method objects and sets useNewInvoke. Otherwise each call opens a RemoteCall indexed
 * into operations, writes its single argument, invokes, reads one result object and then calls
 * done.
 */
using System.Runtime.CompilerServices;

namespace weka.experiment
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "weka.experiment.Compute", "java.rmi.Remote" })]
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public sealed class RemoteEngine_Stub : global::java.rmi.server.RemoteStub, global::weka.experiment.Compute, global::java.rmi.Remote
	{
		private static global::java.lang.reflect.Method checkStatusMethod;
		
		private static global::java.lang.reflect.Method executeTaskMethod;
		
		// These Class objects are filled lazily by name, each only while it is still null.
		internal static global::java.lang.Class objectArrayClass;
		
		internal static global::java.lang.Class objectClass;
		
		internal static global::java.lang.Class methodClass;
		
		internal static global::java.lang.Class remoteClass;
		
		internal static global::java.lang.Class remoteRefClass;
		
		internal static global::java.lang.Class computeClass;
		
		internal static global::java.lang.Class taskClass;
		
		// Order matters: index 0 is checkStatus and index 1 is executeTask, matching the opnum
		// each method passes to newCall.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.rmi.server.Operation[] operations;
		
		// Set by the static constructor and read by both methods to choose the call path.
		private static bool useNewInvoke;
		
		// Sent only on the older newCall path; the newer path passes a per-method hash instead.
		private const long interfaceHash = -8065814382466137525L;
		
		private const long serialVersionUID = 2L;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void initialize()
		{
		}
		
		// Rethrows ClassNotFoundException as a NoClassDefFoundError carrying the same message. The
		// static constructor's NoSuchMethodException catch does not take that error, so it escapes
		// the type initializer.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::java.lang.Class classForName(string name)
		{
			try
			{
				return global::java.lang.Class.forName(name);
			}
			catch (global::java.lang.ClassNotFoundException e)
			{
				throw new global::java.lang.NoClassDefFoundError(e.getMessage());
			}
		}
		
		static RemoteEngine_Stub()
		{
			operations = new global::java.rmi.server.Operation[] { new global::java.rmi.server.Operation("java.lang.Object checkStatus(java.lang.Object)"), new global::java.rmi.server.Operation("java.lang.Object executeTask(weka.experiment.Task)") };
			try
			{
				if (remoteRefClass == null)
				{
					remoteRefClass = classForName("java.rmi.server.RemoteRef");
				}
				if (remoteClass == null)
				{
					remoteClass = classForName("java.rmi.Remote");
				}
				if (methodClass == null)
				{
					methodClass = classForName("java.lang.reflect.Method");
				}
				if (objectArrayClass == null)
				{
					objectArrayClass = classForName("[Ljava.lang.Object;");
				}
				// The returned Method is discarded because the lookup only tests whether it
				// exists. If it is missing, control jumps to the catch before useNewInvoke is set.
				remoteRefClass.getMethod("invoke", new global::java.lang.Class[] { remoteClass, methodClass, objectArrayClass, global::java.lang.Long.TYPE });
				useNewInvoke = true;
				if (computeClass == null)
				{
					computeClass = classForName("weka.experiment.Compute");
				}
				if (objectClass == null)
				{
					objectClass = classForName("java.lang.Object");
				}
				// A missing Compute signature here also throws NoSuchMethodException, which resets
				// useNewInvoke to false even though it was just set to true.
				checkStatusMethod = computeClass.getMethod("checkStatus", new global::java.lang.Class[] { objectClass });
				if (taskClass == null)
				{
					taskClass = classForName("weka.experiment.Task");
				}
				executeTaskMethod = computeClass.getMethod("executeTask", new global::java.lang.Class[] { taskClass });
			}
			catch (global::java.lang.NoSuchMethodException)
			{
				// The four-argument RemoteRef.invoke lookup failed, so every call takes the older
				// newCall/invoke/done path instead. checkStatusMethod and executeTaskMethod stay
				// unset, which is safe only because they are read only when useNewInvoke is true.
				useNewInvoke = false;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteEngine_Stub()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteEngine_Stub(global::java.rmi.server.RemoteRef remoteRef)
			: base(remoteRef)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.Exception" })]
		public object checkStatus(object taskId)
		{
			if (useNewInvoke)
			{
				// On this path the RemoteRef marshals the argument array itself, using the cached
				// Method.
				return this.@ref.invoke(this, checkStatusMethod, new object[] { taskId }, 8527603492100504454L);
			}
			// Opnum 0 selects the checkStatus entry in operations.
			global::java.rmi.server.RemoteCall call = this.@ref.newCall(this, operations, 0, interfaceHash);
			try
			{
				global::java.io.ObjectOutput output = call.getOutputStream();
				output.writeObject(taskId);
			}
			catch (global::java.io.IOException e)
			{
				// An IOException while writing is reported as MarshalException before any remote
				// invocation happens.
				throw new global::java.rmi.MarshalException("error marshalling arguments", e);
			}
			this.@ref.invoke(call);
			object result;
			try
			{
				global::java.io.ObjectInput input = call.getInputStream();
				result = input.readObject();
			}
			catch (global::java.io.IOException e)
			{
				throw new global::java.rmi.UnmarshalException("error unmarshalling return", e);
			}
			catch (global::java.lang.ClassNotFoundException e)
			{
				throw new global::java.rmi.UnmarshalException("error unmarshalling return", e);
			}
			finally
			{
				// Runs after every read attempt, whether it succeeds or throws, so the call is
				// released in both cases.
				this.@ref.done(call);
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.rmi.RemoteException" })]
		public object executeTask(global::weka.experiment.Task task)
		{
			// Only RemoteException is declared here, so the catches below pass runtime and remote
			// exceptions through unchanged. Any other checked exception is wrapped in
			// UnexpectedException.
			try
			{
				if (useNewInvoke)
				{
					return this.@ref.invoke(this, executeTaskMethod, new object[] { task }, 3272821424511182813L);
				}
				// Opnum 1 selects the executeTask entry in operations.
				global::java.rmi.server.RemoteCall call = this.@ref.newCall(this, operations, 1, interfaceHash);
				try
				{
					global::java.io.ObjectOutput output = call.getOutputStream();
					output.writeObject(task);
				}
				catch (global::java.io.IOException e)
				{
					throw new global::java.rmi.MarshalException("error marshalling arguments", e);
				}
				this.@ref.invoke(call);
				object result;
				try
				{
					global::java.io.ObjectInput input = call.getInputStream();
					result = input.readObject();
				}
				catch (global::java.io.IOException e)
				{
					throw new global::java.rmi.UnmarshalException("error unmarshalling return", e);
				}
				catch (global::java.lang.ClassNotFoundException e)
				{
					throw new global::java.rmi.UnmarshalException("error unmarshalling return", e);
				}
				finally
				{
					this.@ref.done(call);
				}
				return result;
			}
			catch (global::java.lang.RuntimeException)
			{
				throw;
			}
			catch (global::java.rmi.RemoteException)
			{
				throw;
			}
			catch (global::java.lang.Exception e)
			{
				throw new global::java.rmi.UnexpectedException("undeclared checked exception", e);
			}
		}
	}
}
