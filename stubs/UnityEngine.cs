// Stands in for the Unity engine, which can't be had here: only the UnityEngine members that the
// game's scripts call, done plainly. The frames and the scenes are run by Player (Player.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		//a copy under the same name:
		public static Object Instantiate(Object original){
			if(original == null){
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			return (Object) original.MemberwiseClone();
		}
	}

	public class MonoBehaviour : Object {
		public static void print(object message){
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object {
		private List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject() : this("New Game Object") {}

		public GameObject(string name){
			this.name = name;
		}

		//the new component is live in the scene from the next frame:
		public MonoBehaviour AddComponent(string className){
			MonoBehaviour component = (MonoBehaviour) Activator.CreateInstance(Type.GetType(className));
			component.name = name;
			components.Add(component);
			Player.components.Add(component);
			return component;
		}

		public MonoBehaviour GetComponent(string className){
			return components.Find(c => c.GetType().Name == className);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool contains(float px, float py){
			return px >= x && px < x + width && py >= y && py < y + height;
		}

		public override string ToString(){
			return x + " " + y + " " + width + " " + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Texture2D : Object {}

	public class GUIStyle {
		public static GUIStyle none = new GUIStyle();
		public int fontSize;
	}

	//draws into Player.drawn; a button is true in the frame whose click falls in it, once:
	public static class GUI {
		public static Color contentColor, backgroundColor, color;

		public static void DrawTexture(Rect position, Texture2D image){
			Player.drawn.Add(new Drawn("texture", position, image == null ? "" : image.name));
		}

		public static bool Button(Rect position, string text){
			return Button(position, text, GUIStyle.none);
		}

		public static bool Button(Rect position, string text, GUIStyle style){
			Player.drawn.Add(new Drawn("button", position, text));
			if(Player.click is float[] p && position.contains(p[0], p[1])){
				Player.click = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text){
			Label(position, text, GUIStyle.none);
		}

		public static void Label(Rect position, string text, GUIStyle style){
			Player.drawn.Add(new Drawn("label", position, text));
		}
	}

	public enum EventType {Repaint}

	//the GUI event that OnGUI runs for; the player runs OnGUI once a frame, to draw it:
	public class Event {
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Time {
		public static float deltaTime = 1f / Player.framesPerSecond;
	}

	public static class Input {
		public static bool GetKeyDown(string name){
			return Player.key == name;
		}
	}

	public static class Application {
		//the scene changes at the end of the frame:
		public static void LoadLevel(string name){
			Player.nextScene = name;
		}
	}

	//loads from the Resources folder beside the program; images are PNG files:
	public static class Resources {
		public static Object Load(string path){
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	//kept as key=value lines in a plain text file, so they last between runs:
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";

		private static string[] lines(){
			return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
		}

		public static int GetInt(string key, int defaultValue){
			string line = lines().FirstOrDefault(l => l.StartsWith(key + "="));
			return line == null ? defaultValue : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value){
			File.WriteAllLines(path, lines().Where(l => !l.StartsWith(key + "=")).Append(key + "=" + value));
		}
	}
}
