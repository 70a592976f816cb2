// Stands in for the Unity editor and player: it builds each scene's objects as the editor holds
// them, runs frames (Start once on each new component, then Update, then OnGUI) and takes typed
// commands for mouse and keys on standard input: click X Y, key NAME, wait SECONDS, show, quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

//what one frame drew: a texture, a label or a button
public class Drawn {
	public string kind, text;
	public Rect rect;

	public Drawn(string kind, Rect rect, string text){
		this.kind = kind;
		this.rect = rect;
		this.text = text;
	}

	public override string ToString(){
		return kind + " " + rect + " " + text;
	}
}

public static class Player {
	public const int framesPerSecond = 50;

	//each scene's objects, in the editor's order; a scene not named here loads empty:
	private static Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]> {
		{"MainMenu", new[] {typeof(MainMenu)}},
		{"SelectCharacter", new[] {typeof(SelectCharacter)}},
		{"Game", new[] {typeof(GameSettings), typeof(GameBackground), typeof(AssetLoader), typeof(CollisionDetector),
			typeof(GameExecution), typeof(MachineInput), typeof(SelectDifficulty), typeof(VSscreen), typeof(Countdown),
			typeof(ShowRoundResult), typeof(GameFlow)}},
		{"Tournament", new[] {typeof(GameSettings), typeof(SelectDifficulty), typeof(Tournament)}},
	};

	public static string scene;
	public static List<MonoBehaviour> components = new List<MonoBehaviour>();
	private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	//what the last frame drew:
	public static List<Drawn> drawn = new List<Drawn>();

	//the input of the next frame, and the scene to load at its end:
	public static float[] click;
	public static string key;
	public static string nextScene;

	public static void Main(){
		load("MainMenu");
		frame();
		string line;
		while((line = Console.ReadLine()) != null && line.Trim() != "quit"){
			command(line);
		}
	}

	//a click or a key runs one frame with it:
	public static void command(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0){
			return;
		}
		if(words[0] == "click" && words.Length == 3){
			click = new[] {float.Parse(words[1]), float.Parse(words[2])};
			frame();
		}
		else if(words[0] == "key" && words.Length == 2){
			key = words[1];
			frame();
		}
		else if(words[0] == "wait" && words.Length == 2){
			for(int i = (int) Math.Round(double.Parse(words[1]) * framesPerSecond); i > 0; i--){
				frame();
			}
		}
		else if(words[0] == "show"){
			drawn.ForEach(Console.WriteLine);
		}
		else {
			Console.WriteLine("unknown command: " + line);
		}
	}

	public static void load(string name){
		components.Clear();
		started.Clear();
		scene = name;
		if(scenes.ContainsKey(name)){
			foreach(Type type in scenes[name]){
				new GameObject(type.Name).AddComponent(type.Name);
			}
			components.ForEach(wire);
		}
		Console.WriteLine("scene " + name);
	}

	//fills what the editor holds in a component's empty fields: the scene's other components,
	//a blank texture, a plain style, and a CharacterSM prefab named after each character field
	private static void wire(MonoBehaviour component){
		foreach(FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)){
			Type type = field.FieldType;
			if(field.GetValue(component) != null){
				continue;
			}
			if(type == typeof(Texture2D)){
				field.SetValue(component, new Texture2D { name = field.Name });
			}
			else if(type == typeof(GUIStyle)){
				field.SetValue(component, new GUIStyle());
			}
			else if(type == typeof(CharacterSM)){
				if(!field.Name.StartsWith("player")){
					field.SetValue(component, new CharacterSM { name = field.Name });
				}
			}
			else {
				field.SetValue(component, components.Find(type.IsInstanceOfType));
			}
		}
	}

	public static void frame(){
		MonoBehaviour[] live = components.ToArray();
		foreach(MonoBehaviour component in live){
			if(started.Add(component)){
				call(component, "Start");
			}
		}
		foreach(MonoBehaviour component in live){
			call(component, "Update");
		}
		drawn = new List<Drawn>();
		foreach(MonoBehaviour component in live){
			call(component, "OnGUI");
		}
		click = null;
		key = null;
		if(nextScene != null){
			string name = nextScene;
			nextScene = null;
			load(name);
		}
	}

	//a script's own message method, private or not, as the engine finds it:
	private static void call(MonoBehaviour component, string method){
		for(Type type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType){
			MethodInfo info = type.GetMethod(method, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(info != null){
				try {
					info.Invoke(component, null);
				}
				catch(TargetInvocationException e){
					Console.WriteLine("error in " + type.Name + "." + method + ": " + e.InnerException.Message);
				}
				return;
			}
		}
	}
}
