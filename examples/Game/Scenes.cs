// The engine's part: the game's two scenes, built in code with the objects, children and field
// values that the scene files hold. Each is built under an inactive root that is then activated,
// so Awake sees the values. Build index 0 is the menu, 1 the game.
using System;
using System.Collections.Generic;

using UnityEngine;

using Discord.Runtime.Data;

using Transmission.Runtime.Components;
using Transmission.Runtime.Editing;

public static class Scenes
{
	/// <summary>
	/// Program adds these in order to SceneManager.scenesInBuild and loads index 0, and its
	/// PrintScreen treats build index 0 as the menu, so Menu must stay first.
	/// </summary>
	public	static	readonly	Action[]	InBuild	=	{ Menu, Game };

	public static void Menu()
	{
		GameObject	root	=	Root("Menu");
		MainMenu	menu	=	Make("Main Menu", root.transform).AddComponent<MainMenu>();
		// Program.PrintScreen finds this object by the name Phone to read its scale, so renaming
		// it breaks the menu readout.
		menu.Phone			=	Make("Phone", menu.transform).transform;
		root.SetActive(true);
	}

	public static void Game()
	{
		GameObject	root	=	Root("Game");
		Transform	scene	=	root.transform;

		ChatterManager	chatter		=	Make("Chatter Manager", scene).AddComponent<ChatterManager>();
		chatter.MessageDecayRate	=	new Interval(6f, 8f);
		chatter.Stations			=	new List<ChatterStation>();
		// Program reports the station as Friendly when the radio's station dial is at -1, so -1 is
		// the friendly station and 1 the enemy one.
		foreach(int frequency in new[]{ -1, 1 })
		{
			ChatterStation	station	=	Make((frequency == -1) ? "Friendly Station" : "Enemy Station", chatter.transform).AddComponent<ChatterStation>();
			station.Frequency		=	frequency;
			station.SubStations		=	new List<ChatterSubStation>();
			// Each station gets four channels, 0 to 3, and each channel starts with empty text.
			for(int channel = 0; channel < 4; channel++)
			{
				ChatterSubStation	substation	=	Make("Channel " + channel, station.transform).AddComponent<ChatterSubStation>();
				substation.Channel	=	channel;
				substation.Text		=	"";
			}
		}

		// Root leaves the boat inactive and outside the Game root, so activating the root does not
		// wake it; it serves BoatManager as its Prefab.
		GameObject	boat_prefab	=	Root("Boat");
		Boat		boat		=	boat_prefab.AddComponent<Boat>();
		boat.SpeedRange			=	new Interval(1f, 1.5f);
		boat.MessageRate		=	new Interval(6f, 10f);
		boat.NormalSprite		=	Make("Normal Sprite", boat_prefab.transform);
		boat.SinkSequence		=	new List<GameObject>();
		for(int index = 0; index < 3; index++)
		{
			GameObject	sink_frame	=	Make("Sink " + index, boat_prefab.transform);
			// Only the normal sprite starts visible; the three sink frames stay hidden.
			sink_frame.SetActive(false);
			boat.SinkSequence.Add(sink_frame);
		}
		boat_prefab.AddComponent<BoxCollider2D>().size	=	new Vector2(1f, 0.5f);

		BoatManager	boats	=	Make("Boat Manager", scene).AddComponent<BoatManager>();
		boats.Prefab		=	boat_prefab;
		boats.MaxBoats		=	4;
		boats.SpawnTime		=	new Interval(5f, 8f);
		boats.SpawnPoints	=	new List<BoatSpawn>();
		boats.LandingPoints	=	new List<Landing>();
		boats.Boats			=	new List<Boat>();
		boats.gameObject.AddComponent<DrawBoatSpawnPoints>();
		foreach(float y in new[]{ -4f, 0f, 4f })
		{
			// Spawns stand at x = -14 and the landings at x = 14; the float's text makes the names
			// Spawn -4, Spawn 0 and Spawn 4.
			Make("Spawn " + y, boats.transform, -14f, y).AddComponent<BoatSpawn>();
		}
		// Landings sit at the boats' depth, so a boat can come within reach of one.
		Make("North Beach", boats.transform, 14f, 6f, 50f).AddComponent<Landing>();
		Make("South Beach", boats.transform, 14f, -6f, 50f).AddComponent<Landing>();

		EnemyManager	enemies	=	Make("Enemy Manager", scene).AddComponent<EnemyManager>();
		// The fast unit moves at 1.5 to 2 with a reach of 1.2, and the strong one moves at 0.8 to
		// 1.2 with a reach of 1.8.
		enemies.FastUnit		=	UnitPrefab("Fast Unit", new Interval(1.5f, 2f), 1.2f);
		enemies.StrongUnit		=	UnitPrefab("Strong Unit", new Interval(0.8f, 1.2f), 1.8f);
		enemies.gameObject.AddComponent<DrawWaypoints>();
		string[]		names		=	{ "Alpha", "Bravo", "Charlie", "Delta", "Echo", "Foxtrot" };
		List<Waypoint>	waypoints	=	new List<Waypoint>();
		for(int index = 0; index < names.Length; index++)
		{
			// Indexes 0 to 2 form the north row at y = 5, and 3 to 5 form the south row at y = -5,
			// with x = -6, 0 or 6 by index % 3; so Echo (4) sits at (0, -5).
			Waypoint	waypoint	=	Make(names[index], enemies.transform, -6f + 6f * (index % 3), (index < 3) ? 5f : -5f).AddComponent<Waypoint>();
			waypoint.Targets		=	new List<Waypoint>();
			waypoints.Add(waypoint);
		}
		// A ladder: along the north row, along the south row, and across.
		foreach(int[] link in new[]{ new[]{ 0, 1 }, new[]{ 1, 2 }, new[]{ 3, 4 }, new[]{ 4, 5 }, new[]{ 0, 3 }, new[]{ 1, 4 }, new[]{ 2, 5 } })
		{
			// Each link is added both ways, so Targets are symmetric: Bravo ends with Alpha,
			// Charlie and Echo.
			waypoints[link[0]].Targets.Add(waypoints[link[1]]);
			waypoints[link[1]].Targets.Add(waypoints[link[0]]);
		}

		Radio	radio			=	Make("Radio", scene, 0f, -9f).AddComponent<Radio>();
		radio.FriendlyColor		=	Color.green;
		radio.EnemyColor		=	Color.red;
		radio.DetectionDecay	=	0.02f;
		radio.Switches			=	new List<VerticalSwitch>();
		radio.Text				=	Make("Text", radio.transform, 0f, 1f).AddComponent<TextMesh>();
		radio.DetectionBar		=	Make("Detection Bar", radio.transform, 6f, 0f).transform;
		StationKnob		station_knob	=	Make("Station Knob", radio.transform, -6f, 0f).AddComponent<StationKnob>();
		station_knob.Dial				=	Make("Station Dial", station_knob.transform).transform;
		SubStationKnob	channel_knob	=	Make("Channel Knob", radio.transform, -4f, 0f).AddComponent<SubStationKnob>();
		channel_knob.Dial				=	Make("Channel Dial", channel_knob.transform).transform;
		string[]	switch_names	=	{ "Slow Switch", "Fast Switch", "Change Switch" };
		for(int index = 0; index < switch_names.Length; index++)
		{
			// The switches stand at x = -1, 0.5 and 2, and each Index is its place in
			// switch_names. The lever starts at y = 0.5, its NormalPosition.
			VerticalSwitch	vertical_switch	=	Make(switch_names[index], radio.transform, -1f + 1.5f * index, 0f).AddComponent<VerticalSwitch>();
			vertical_switch.Index			=	index;
			vertical_switch.NormalPosition	=	0.5f;
			vertical_switch.FlippedPosition	=	-0.5f;
			vertical_switch.ResetTime		=	new Interval(2f, 3f);
			vertical_switch.SwitchSprite	=	Make("Lever", vertical_switch.transform, 0f, 0.5f).transform;
		}

		GameManager	game	=	Make("Game Manager", scene).AddComponent<GameManager>();
		game.ScaleSpeed		=	2f;
		game.Back			=	Make("Back", game.transform);
		// Back starts hidden, like the two result screens.
		game.Back.SetActive(false);
		// ResultScreen names them Win and Lose, the names PrintScreen looks for; while they are
		// inactive, Find passes over them.
		game.Win			=	ResultScreen("Win", game);
		game.Lose			=	ResultScreen("Lose", game);

		root.SetActive(true);
	}

	/// <summary>
	/// The object is deactivated before any component is added, so the Awake of its components
	/// waits for a later SetActive(true). It has no parent.
	/// </summary>
	private static GameObject Root(string name)
	{
		GameObject	go	=	new GameObject(name);
		go.SetActive(false);
		return	go;
	}
	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent.
	/// </summary>
	private static GameObject Make(string name, Transform parent, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject	go				=	new GameObject(name);
		go.transform.parent			=	parent;
		go.transform.localPosition	=	new Vector3(x, y, z);
		return	go;
	}
	/// <summary>
	/// This is another inactive template, like the boat; range becomes the CircleCollider2D radius.
	/// </summary>
	private static GameObject UnitPrefab(string name, Interval speed, float range)
	{
		GameObject	prefab		=	Root(name);
		EnemyUnit	unit		=	prefab.AddComponent<EnemyUnit>();
		unit.SpeedRange			=	speed;
		unit.MovingSendDelay	=	new Interval(5f, 9f);
		unit.WaitingSendDelay	=	new Interval(3f, 6f);
		unit.Sprite				=	Make("Sprite", prefab.transform).transform;
		prefab.AddComponent<CircleCollider2D>().radius	=	range;
		return	prefab;
	}
	/// <summary>
	/// Both screens have children called Restart and Quit. Because Find sees only active objects, a
	/// typed Restart reaches the buttons of the screen that is shown.
	/// </summary>
	private static GameObject ResultScreen(string name, GameManager game)
	{
		GameObject	screen	=	Make(name, game.transform);
		Make("Restart", screen.transform).AddComponent<Button>().OnClick	=	game.Restart;
		Make("Quit", screen.transform).AddComponent<Button>().OnClick		=	game.QuitGame;
		screen.SetActive(false);
		return	screen;
	}
}

/// <summary>
/// A button on a result screen, wired in the scene: a click calls what OnClick holds.
/// </summary>
public class Button : MonoBehaviour
{
	/// <summary>
	/// ResultScreen sets this to the GameManager's Restart or QuitGame.
	/// </summary>
	public	Action	OnClick;

	public void OnMouseDown()
	{
		OnClick();
	}
}
