// The host's part: picks the level, then feeds it one command a line.
Host.Load (args[0], args.Length > 1 && args[1] == "client");
for (string line; (line = System.Console.ReadLine ()) != null;)
	System.Console.Write (Host.Run (line));
