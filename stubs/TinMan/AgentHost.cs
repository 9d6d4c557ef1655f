// Replacement for the TinMan library (not served by any registry): the agent base and the host that runs an agent
// against the simulator over TCP.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace TinMan {
	public interface IAgent {
		IBody Body { get; }
		ISimulationContext Context { set; }
		void Think(PerceptorState state);
	}

	public interface ISimulationContext {
		FieldSide TeamSide { get; }
		void Say(string message);
		void Beam(double x, double y, Angle rotation);
	}

	public abstract class AgentBase<TBody> : IAgent where TBody : class, IBody {
		protected AgentBase(TBody body) {
			Body = body;
		}

		public TBody Body { get; }
		protected ISimulationContext Context { get; private set; }
		IBody IAgent.Body => Body;
		ISimulationContext IAgent.Context { set { Context = value; } }

		public abstract void Think(PerceptorState state);
	}

	/// <summary>Runs one agent: each server message is parsed, handed to Think, and answered with the queued commands.</summary>
	public sealed class AgentHost {
		public string HostName { get; set; } = "localhost";
		public int PortNumber { get; set; } = 3100;
		public int DesiredUniformNumber { get; set; }
		public string TeamName { get; set; }

		/// <summary>Connects, sends scene and init, and answers every server message until the server closes the connection.</summary>
		public void Run(IAgent agent) {
			SimulationContext context = new SimulationContext();
			agent.Context = context;
			using (TcpClient client = new TcpClient(HostName, PortNumber)) {
				NetworkStream stream = client.GetStream();
				Send(stream, "(scene " + agent.Body.RsgPath + ")");
				Send(stream, "(init (unum " + DesiredUniformNumber + ") (teamname " + TeamName + "))");
				string message;
				while ((message = Receive(stream)) != null) {
					PerceptorState state = PerceptorState.Parse(message, TeamName);
					Angle angle;
					foreach (Hinge hinge in agent.Body.AllHinges) {
						if (state.HingeAngles.TryGetValue(hinge.PerceptorLabel, out angle)) {
							hinge.Angle = angle;
						}
					}
					if (state.TeamSide != FieldSide.Unknown) {
						context.TeamSide = state.TeamSide;
					}
					try {
						agent.Think(state);
					} catch (Exception ex) {
						Console.Error.WriteLine(ex.Message);
					}
					StringBuilder reply = new StringBuilder(context.TakeCommands());
					foreach (Hinge hinge in agent.Body.AllHinges) {
						if (hinge.Control != null) {
							hinge.Speed = hinge.Control(hinge);
						}
						double speed = hinge.Speed.RadiansPerSecond;
						if (!double.IsNaN(speed) && !speed.Equals(hinge.SentSpeed.RadiansPerSecond)) {
							// The simulator takes degrees per 20 ms cycle.
							reply.Append("(" + hinge.EffectorLabel + " " + Format(speed * 0.02 * 180 / Math.PI) + ")");
							hinge.SentSpeed = hinge.Speed;
						}
					}
					reply.Append("(syn)");
					Send(stream, reply.ToString());
				}
			}
		}

		internal static string Format(double value) {
			return value.ToString("0.######", CultureInfo.InvariantCulture);
		}

		/// <summary>Writes one message: a 4-byte big-endian length, then the ASCII text.</summary>
		private static void Send(Stream stream, string text) {
			byte[] frame = new byte[4 + text.Length];
			frame[0] = (byte)(text.Length >> 24);
			frame[1] = (byte)(text.Length >> 16);
			frame[2] = (byte)(text.Length >> 8);
			frame[3] = (byte)text.Length;
			Encoding.ASCII.GetBytes(text, 0, text.Length, frame, 4);
			stream.Write(frame, 0, frame.Length);
		}

		/// <summary>Reads one message, or null when the server has closed the connection.</summary>
		private static string Receive(Stream stream) {
			byte[] header = ReadBytes(stream, 4);
			if (header == null) {
				return null;
			}
			byte[] body = ReadBytes(stream, header[0] << 24 | header[1] << 16 | header[2] << 8 | header[3]);
			return body == null ? null : Encoding.ASCII.GetString(body);
		}

		private static byte[] ReadBytes(Stream stream, int count) {
			byte[] buffer = new byte[count];
			int read = 0;
			while (read < count) {
				int n = stream.Read(buffer, read, count - read);
				if (n == 0) {
					return null;
				}
				read += n;
			}
			return buffer;
		}

		/// <summary>The agent's view of the simulation; Say and Beam are queued for the current cycle's reply.</summary>
		private sealed class SimulationContext : ISimulationContext {
			private string say;
			private string beam;

			public FieldSide TeamSide { get; internal set; }

			public void Say(string message) {
				say = "(say " + message + ")";
			}

			public void Beam(double x, double y, Angle rotation) {
				beam = "(beam " + Format(x) + " " + Format(y) + " " + Format(rotation.Degrees) + ")";
			}

			/// <summary>The queued commands, which are then cleared.</summary>
			internal string TakeCommands() {
				string commands = say + beam;
				say = null;
				beam = null;
				return commands;
			}
		}
	}
}
