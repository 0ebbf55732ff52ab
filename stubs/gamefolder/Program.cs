// Stand-in: writes the hand-made game folder the SDK's readers open. Usage: GameFolder <folder>
GameFolderStub.GameFolder.Write(args.Length > 0 ? args[0] : "gamefolder");
System.Console.WriteLine("game folder written to " + System.IO.Path.GetFullPath(args.Length > 0 ? args[0] : "gamefolder"));
