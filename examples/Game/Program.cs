// The engine's part for the game: loads the menu, runs the player loop, and takes typed lines as
// the mouse and keyboard. A line names an object to click, a key to press for one frame, or the
// seconds of play to let pass; "gizmos" draws the Scene view's gizmos. After each line it prints
// what the screen shows.
using System;
using System.Globalization;

using UnityEngine;
using UnityEngine.SceneManagement;

using Transmission.Runtime.Components;

public static class Program
{
	private	const	float	FrameTime	=	1f / 30f;

	public static void Main()
	{
		bool	quit	=	false;
		Application.quitting	+=	() => quit = true;
		SceneManager.scenesInBuild.AddRange(Scenes.InBuild);
		SceneManager.LoadScene(0);
		PlayerLoop.Frame(FrameTime);
		PrintScreen();

		string	line;
		while(!quit && (line = Console.ReadLine()) != null)
		{
			line	=	line.Trim();
			if(line.Length == 0)
			{
				continue;
			}
			GameObject	target	=	GameObject.Find(line);
			if(float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			{
				PlayerLoop.Run(seconds, FrameTime);
			}
			else if(line == "gizmos")
			{
				PlayerLoop.DrawGizmos();
			}
			else if(target != null)
			{
				PlayerLoop.Click(target);
				PlayerLoop.Frame(FrameTime);
			}
			else if(Enum.TryParse(line, true, out KeyCode key))
			{
				PlayerLoop.Press(key);
				PlayerLoop.Frame(FrameTime);
			}
			else
			{
				Console.WriteLine("Nothing on screen is called {0}", line);
			}
			PrintScreen();
		}
	}

	private static void PrintScreen()
	{
		if(SceneManager.GetActiveScene().buildIndex == 0)
		{
			Console.WriteLine("== Menu: the phone rings (scale {0:F3}); press a key or click to start", GameObject.Find("Phone").transform.localScale.x);
			return;
		}
		Radio	radio	=	Radio.Instance;
		Console.WriteLine("== {0} station, channel {1} | detection {2:F2}{3}",
			(radio.StationDial.State == -1) ? "Friendly" : "Enemy", radio.ChannelDial.State, radio.DetectionLevel,
			(radio.State == OperatorState.Dead) ? " | operator dead" : "");
		Console.WriteLine("== Radio: {0}", radio.Text.text);
		foreach(string screen in new[]{ "Win", "Lose" })
		{
			GameObject	shown	=	GameObject.Find(screen);
			if(shown != null)
			{
				Console.WriteLine("== {0} is up (scale {1:F2}): Restart or Quit", screen, shown.transform.localScale.x);
			}
		}
	}
}
