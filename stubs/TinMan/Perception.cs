// Replacement for the TinMan library (not served by any registry): the perceptor state parsed from one server message.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TinMan {
	public enum PlayMode {
		Unknown, BeforeKickOff, KickOffLeft, KickOffRight, PlayOn, KickInLeft, KickInRight, GoalKickLeft, GoalKickRight,
		GoalLeft, GoalRight
	}

	public enum FieldSide { Unknown, Left, Right }

	public enum Landmark {
		FlagLeftTop, FlagLeftBottom, FlagRightTop, FlagRightBottom, GoalLeftTop, GoalLeftBottom, GoalRightTop, GoalRightBottom
	}

	public struct LandmarkPosition {
		internal LandmarkPosition(Landmark landmark, Polar polarPosition) {
			Landmark = landmark;
			PolarPosition = polarPosition;
		}

		public Landmark Landmark { get; }
		public Polar PolarPosition { get; }
	}

	public struct BodyPartPosition {
		internal BodyPartPosition(Polar polarPosition) {
			PolarPosition = polarPosition;
		}

		public Polar PolarPosition { get; }
	}

	public struct PlayerPosition {
		internal PlayerPosition(int playerId, List<BodyPartPosition> partPositions) {
			PlayerId = playerId;
			PartPositions = partPositions;
		}

		public int PlayerId { get; }
		public IEnumerable<BodyPartPosition> PartPositions { get; }
	}

	/// <summary>Angular speeds in degrees per second.</summary>
	public struct GyroState {
		private readonly Vector3 rates;

		internal GyroState(Vector3 rates) {
			this.rates = rates;
		}

		public double XOrientation => rates.X;
		public double YOrientation => rates.Y;
		public double ZOrientation => rates.Z;
	}

	public struct AccelerometerState {
		internal AccelerometerState(Vector3 accelerationVector) {
			AccelerationVector = accelerationVector;
		}

		public Vector3 AccelerationVector { get; }
	}

	public struct ForceState {
		internal ForceState(string label) {
			Label = label;
		}

		public string Label { get; }
	}

	public sealed class HeardMessage {
		internal HeardMessage(string text) {
			Text = text;
		}

		public string Text { get; }
	}

	/// <summary>What one server message reports; a perceptor missing from the message gives null.</summary>
	public sealed class PerceptorState {
		/// <summary>
		/// Only these ten play-mode strings are mapped in this stub, so any other mode the server
		/// reports, such as corner_kick_left, free_kick_left or GameOver, is parsed as
		/// PlayMode.Unknown; TinMan's own PlayMode has members for those modes.
		/// </summary>
		private static readonly Dictionary<string, PlayMode> PlayModes = new Dictionary<string, PlayMode> {
			{ "BeforeKickOff", PlayMode.BeforeKickOff }, { "KickOff_Left", PlayMode.KickOffLeft }, { "KickOff_Right", PlayMode.KickOffRight },
			{ "PlayOn", PlayMode.PlayOn }, { "KickIn_Left", PlayMode.KickInLeft }, { "KickIn_Right", PlayMode.KickInRight },
			{ "goal_kick_left", PlayMode.GoalKickLeft }, { "goal_kick_right", PlayMode.GoalKickRight },
			{ "Goal_Left", PlayMode.GoalLeft }, { "Goal_Right", PlayMode.GoalRight }
		};

		private static readonly Dictionary<string, Landmark> Landmarks = new Dictionary<string, Landmark> {
			{ "F1L", Landmark.FlagLeftTop }, { "F2L", Landmark.FlagLeftBottom }, { "F1R", Landmark.FlagRightTop },
			{ "F2R", Landmark.FlagRightBottom }, { "G1L", Landmark.GoalLeftTop }, { "G2L", Landmark.GoalLeftBottom },
			{ "G1R", Landmark.GoalRightTop }, { "G2R", Landmark.GoalRightBottom }
		};

		private List<GyroState> gyroStates;
		private List<AccelerometerState> accelerometerStates;
		private List<ForceState> forceStates;
		private List<LandmarkPosition> landmarkPositions;
		private List<PlayerPosition> teamMatePositions;
		private List<PlayerPosition> oppositionPositions;
		private List<HeardMessage> heardMessages;

		/// <summary>Hinge angles by perceptor label.</summary>
		internal readonly Dictionary<string, Angle> HingeAngles = new Dictionary<string, Angle>();
		internal FieldSide TeamSide { get; private set; }

		public TimeSpan SimulationTime { get; private set; }
		public TimeSpan GameTime { get; private set; }
		public PlayMode PlayMode { get; private set; }
		public Polar? BallPosition { get; private set; }
		public IEnumerable<GyroState> GyroStates => gyroStates;
		public IEnumerable<AccelerometerState> AccelerometerStates => accelerometerStates;
		public IEnumerable<ForceState> ForceStates => forceStates;
		public IEnumerable<LandmarkPosition> LandmarkPositions => landmarkPositions;
		public IEnumerable<PlayerPosition> TeamMatePositions => teamMatePositions;
		public IEnumerable<PlayerPosition> OppositionPositions => oppositionPositions;
		public IEnumerable<HeardMessage> HeardMessages => heardMessages;

		/// <summary>Parses one message; a seen player whose team is the given team name counts as a team-mate.</summary>
		internal static PerceptorState Parse(string message, string teamName) {
			PerceptorState state = new PerceptorState();
			foreach (List<object> perceptor in ReadExpressions(message)) {
				switch (perceptor[0] as string) {
					case "time":
						state.SimulationTime = TimeSpan.FromSeconds(Number(Find(perceptor, "now"), 1));
						break;
					case "GS":
						state.ParseGameState(perceptor);
						break;
					case "GYR":
						List<object> rt = Find(perceptor, "rt");
						Add(ref state.gyroStates, new GyroState(new Vector3(Number(rt, 1), Number(rt, 2), Number(rt, 3))));
						break;
					case "ACC":
						List<object> a = Find(perceptor, "a");
						Add(ref state.accelerometerStates, new AccelerometerState(new Vector3(Number(a, 1), Number(a, 2), Number(a, 3))));
						break;
					case "HJ":
						state.HingeAngles[(string)Find(perceptor, "n")[1]] = Angle.FromDegrees(Number(Find(perceptor, "ax"), 1));
						break;
					case "FRP":
						Add(ref state.forceStates, new ForceState((string)Find(perceptor, "n")[1]));
						break;
					case "See":
						state.ParseVision(perceptor, teamName ?? "");
						break;
					case "hear":
						Add(ref state.heardMessages, new HeardMessage((string)perceptor[perceptor.Count - 1]));
						break;
				}
			}
			return state;
		}

		private void ParseGameState(List<object> perceptor) {
			PlayMode playMode;
			foreach (List<object> item in Lists(perceptor)) {
				string value = item[1] as string;
				switch (item[0] as string) {
					case "team":
						TeamSide = value == "left" ? FieldSide.Left : value == "right" ? FieldSide.Right : FieldSide.Unknown;
						break;
					case "t":
						GameTime = TimeSpan.FromSeconds(Number(item, 1));
						break;
					case "pm":
						PlayMode = PlayModes.TryGetValue(value, out playMode) ? playMode : PlayMode.Unknown;
						break;
				}
			}
		}

		private void ParseVision(List<object> perceptor, string teamName) {
			Landmark landmark;
			foreach (List<object> item in Lists(perceptor)) {
				string name = item[0] as string;
				if (name == "B") {
					BallPosition = ToPolar(Find(item, "pol"));
				} else if (name == "P") {
					List<BodyPartPosition> parts = new List<BodyPartPosition>();
					foreach (List<object> part in Lists(item)) {
						List<object> pol = Find(part, "pol");
						if (pol != null) {
							parts.Add(new BodyPartPosition(ToPolar(pol)));
						}
					}
					List<object> id = Find(item, "id");
					PlayerPosition player = new PlayerPosition(id == null ? 0 : (int)Number(id, 1), parts);
					List<object> team = Find(item, "team");
					if ((team != null && team.Count > 1 ? (string)team[1] : "") == teamName) {
						Add(ref teamMatePositions, player);
					} else {
						Add(ref oppositionPositions, player);
					}
				} else if (name != null && Landmarks.TryGetValue(name, out landmark)) {
					Add(ref landmarkPositions, new LandmarkPosition(landmark, ToPolar(Find(item, "pol"))));
				}
			}
		}

		private static Polar ToPolar(List<object> pol) {
			return new Polar(Number(pol, 1), Angle.FromDegrees(Number(pol, 2)), Angle.FromDegrees(Number(pol, 3)));
		}

		private static void Add<T>(ref List<T> list, T item) {
			if (list == null) {
				list = new List<T>();
			}
			list.Add(item);
		}

		private static double Number(List<object> expression, int index) {
			return double.Parse((string)expression[index], CultureInfo.InvariantCulture);
		}

		/// <summary>The sub-expressions of an expression.</summary>
		private static IEnumerable<List<object>> Lists(List<object> expression) {
			foreach (object item in expression) {
				if (item is List<object> list && list.Count > 0) {
					yield return list;
				}
			}
		}

		/// <summary>The first sub-expression that starts with the given name, or null.</summary>
		private static List<object> Find(List<object> expression, string name) {
			foreach (List<object> list in Lists(expression)) {
				if (list[0] as string == name) {
					return list;
				}
			}
			return null;
		}

		/// <summary>The top-level S-expressions of a message; an expression is a list of atoms (strings) and lists.</summary>
		private static IEnumerable<List<object>> ReadExpressions(string message) {
			Stack<List<object>> open = new Stack<List<object>>();
			List<object> current = new List<object>();
			int i = 0;
			while (i < message.Length) {
				char c = message[i];
				if (c == '(') {
					open.Push(current);
					current = new List<object>();
					i++;
				} else if (c == ')') {
					List<object> done = current;
					current = open.Pop();
					current.Add(done);
					i++;
				} else if (char.IsWhiteSpace(c)) {
					i++;
				} else {
					int start = i;
					while (i < message.Length && message[i] != '(' && message[i] != ')' && !char.IsWhiteSpace(message[i])) {
						i++;
					}
					current.Add(message.Substring(start, i - start));
				}
			}
			return Lists(current);
		}
	}
}
