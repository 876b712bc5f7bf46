// The start: builds the build list, loads scene 0, then reads typed commands until the input ends or the game quits.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.SetOut(new Collapsing(Console.Out));
		Scenes.Register();
		Engine.Load(0);
		string line;
		while (!Engine.Quitted && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Host.Run(line);
		}
		Console.Out.Flush();
	}

	// Repeated lines are shown once with their count, as Unity's console collapses them.
	class Collapsing : TextWriter
	{
		readonly TextWriter inner;
		string last;
		int repeats;

		public Collapsing(TextWriter inner) => this.inner = inner;

		public override Encoding Encoding => inner.Encoding;
		public override void Write(char value) => inner.Write(value);

		public override void WriteLine(string value)
		{
			if (value == last)
			{
				repeats++;
				return;
			}
			Flush();
			inner.WriteLine(value);
			last = value;
		}

		public override void Flush()
		{
			if (repeats > 0)
				inner.WriteLine("  (and " + repeats + " more times)");
			repeats = 0;
			inner.Flush();
		}
	}
}
