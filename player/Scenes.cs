using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The part the Unity scene files play: the scripts each scene holds, each on an object of its own,
/// and the objects their public fields name, wired by reflection. A name is one object, whatever
/// its case, so scripts that name it share it.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// What a player first sees hidden: panels, error boxes, weather, effects, the level objects, the
	/// carousel's buy and unlock buttons, the bike and level button groups, FirstBike, the finish
	/// camera, its buttons and the coin sound.
	/// </summary>
	static readonly Regex hidden = new Regex (@"Pan[ae]l|Error|^(Snow|Rain|StreamBike|FireWork)\d*$|^Level\d+$|^buy|^UnlockBike|SelectionButtons|^(FirstBike|Camera|MainMenu|Next|Replay|CoinsSound)$", RegexOptions.IgnoreCase);
	static readonly Regex sounds = new Regex ("^(ClickSound|FireSound)$", RegexOptions.IgnoreCase);
	static readonly Regex bodies = new Regex (@"^(Bike|Player)\d$");

	public static void Register ()
	{
		PlayerLoop.scenes ["MainMenuBikeRide"] = () => Build (typeof (BikeMainMenu), typeof (BikeSelectionScript), typeof (LevelSelectionBike), typeof (CameraRotate), typeof (CylinderRotate), typeof (sample), typeof (EwnScript));
		PlayerLoop.scenes ["Touch"] = () => Build (typeof (BikeSelected), typeof (BikeGameManager), typeof (BikeScript), typeof (CompleteScript), typeof (GamePlayScript));
		PlayerLoop.scenes ["Car Selection"] = () => Build (typeof (BikeSelectionScript), typeof (LevelSelectionBike));
	}

	static void Build (params Type[] scripts)
	{
		var named = new Dictionary<string, GameObject> (StringComparer.OrdinalIgnoreCase);
		var markers = 0;
		Func<string, GameObject> get = name => {
			GameObject obj;
			// BikeMainMenu hides as LevelSelectionButtons the level buttons that BikeSelectionScript shows.
			name = name == "LevelSelectionButtons" ? "SelectionButtons" : name;
			if (named.TryGetValue (name, out obj))
				return obj;
			obj = named [name] = new GameObject (name, !hidden.IsMatch (name));
			if (sounds.IsMatch (name))
				obj.AddComponent<AudioSource> ();
			if (bodies.IsMatch (name))
				obj.AddComponent<Rigidbody> ();
			// Level start and checkpoint markers stand apart, so that a move can be seen.
			if (name.EndsWith ("position"))
				obj.transform.position = new Vector3 (10 * ++markers, 0, 0);
			return obj;
		};
		foreach (var type in scripts) {
			var script = get (type.Name).AddComponent (type);
			foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (field.FieldType == typeof (GameObject))
					field.SetValue (script, get (field.Name));
				else if (field.FieldType == typeof (GameObject[]))
					field.SetValue (script, Numbered (field.Name, get));
				else if (typeof (Component).IsAssignableFrom (field.FieldType)) {
					var obj = get (field.Name);
					field.SetValue (script, obj.GetComponent (field.FieldType) ?? obj.AddComponent (field.FieldType));
				}
			}
			if (script is CameraRotate)
				script.transform.position = ((CameraRotate) script).target.position + new Vector3 (0, 0, -10);
			if (script is CylinderRotate)
				((CylinderRotate) script).speed = 2;
			if (script is sample) {
				var animation = script.gameObject.AddComponent<Animation> ();
				animation.AddClip (new AnimationClip (), "Idle");
				animation.AddClip (new AnimationClip (), "Wheelie");
			}
		}
	}

	/// <summary>
	/// cars are the bikes Car1..Car4 that BikeGameManager moves, LevelsObj the levels Level1..Level15,
	/// locks sixteen (LevelSelectionBike opens lvl + 1 of them); others hold four.
	/// </summary>
	static GameObject[] Numbered (string field, Func<string, GameObject> get)
	{
		var prefix = field == "cars" ? "Car" : field == "LevelsObj" ? "Level" : field;
		var objects = new GameObject [field == "LevelsObj" ? 15 : field == "locks" ? 16 : 4];
		for (var i = 0; i < objects.Length; i++)
			objects [i] = get (prefix + (i + 1));
		return objects;
	}
}
