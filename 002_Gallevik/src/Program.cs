/*
 * Starts one agent: reads an optional uniform number and host name from the command line,
 * configures an AgentHost with a fixed team name, and runs the goalkeeper or field-player brain
 * depending on the number.
 */
using System;
using System.Linq;
using TinMan;

public sealed class Program {
	public Program() {
	}

	private static void Main(string[] args) {
		try {
			string hostName = StringTable.Lookup(-2094385680);
			// Defaults are uniform 9 and a preset host; args[0] overrides the number and args[1]
			// the host.
			int uniformNumber = 9;

			if (args.Length > 0) {
				// A non-numeric argument throws here and is caught below, so no connection is
				// attempted.
				uniformNumber = Convert.ToInt32(args[0]);
			}

			if (args.Length > 1) {
				hostName = args[1];
			}

			AgentHost host = new AgentHost();
			host.HostName = hostName;
			host.DesiredUniformNumber = uniformNumber;
			host.TeamName = StringTable.Lookup(-2094385696);

			// Shirt number 1 runs the SidekickMind goalkeeper and 2 to 11 run PlayerBrain; any other number is
			// rejected before a connection starts.
			if (uniformNumber == 1) {
				host.Run(new SidekickMind(uniformNumber));
			} else if (uniformNumber > 1 && uniformNumber <= SituationChecks.PlayerCount) {
				host.Run(new PlayerBrain(uniformNumber));
			} else {
				throw new ArgumentException(StringTable.Lookup(-2094385708));
			}
		} catch (Exception ex) {
			// Every failure, including a rejected number, ends with only the exception message
			// printed.
			Console.WriteLine(StringTable.Lookup(-2094385870), ex.Message);
		}
	}
}
