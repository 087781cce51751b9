// The host's part: loads the room, then delivers each line of standard input and prints what a
// viewer would see. As in Unity, an error is printed and the run goes on.
using System;

var home = Room.Load();
for (string line; (line = Console.ReadLine()) != null;)
{
	try
	{
		Room.Deliver(home, line);
		Console.WriteLine(Room.Describe(home));
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
	}
}
