// Does Unity's part for one weapon sound controller: loads it with blank placeholder clips (the art is
// missing), then delivers the steps: a number lets that many engine seconds pass, mute / unmute is the
// game's sound option, any other word is an animation event calling that public method.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static int Main(string[] args) {
		MonoBehaviour controller = args.Length > 0 ? Load(args[0]) : null;
		if (controller == null) {
			Console.Error.WriteLine("unknown controller; give one of AugSoundController, DeagleSoundController, M4A1SoundController, Mac10SoundController, Mp5SoundController, then the steps");
			return 1;
		}
		for (int i = 1; i < args.Length; i++) {
			if (float.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Time.Pass(seconds);
			else if (args[i] == "mute" || args[i] == "unmute")
				GameData.isSound = args[i] == "unmute";
			else {
				MethodInfo method = controller.GetType().GetMethod(args[i], Type.EmptyTypes);
				if (method == null) {
					Console.Error.WriteLine(controller.GetType().Name + " has no public method " + args[i]);
					return 1;
				}
				method.Invoke(controller, null);
			}
		}
		Time.Pass(5);
		return 0;
	}

	// Creates a GameObject with the named controller, gives each AudioClip field a blank 0.5 s clip named
	// after it and calls Awake, as Unity does on load; null when no controller has that name.
	public static MonoBehaviour Load(string controllerName) {
		Type type = typeof(GameData).Assembly.GetType(controllerName);
		if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
			return null;
		Time.Reset();
		MonoBehaviour controller = (MonoBehaviour)new GameObject().AddComponent(type);
		foreach (FieldInfo field in type.GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(controller, AudioClip.Create(field.Name, 22050, 1, 44100, false));
		type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controller, null);
		return controller;
	}
}
