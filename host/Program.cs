// The host: plays Unity's part for these scripts. It starts at scene 0 (Scenes builds each scene),
// runs frames, and reads one command a line from standard input, printing the screen after each:
//   Type.Method [arg]   calls that public method of the live script, as its UI button would; a
//                       GameObject's name or a static method works as well (FS_StoreScreen.SetActive
//                       True, Application.LoadLevel 3)
//   Type.Field value    sets a static field or property, as the inspector would (GlobalData.Health 40)
//   click X Y           a click at that screen point, for OnGUI buttons
//   frame N             runs N frames
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		Show();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			if(line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				Run(line.Trim().Split(' ', 2));
			}
			catch(Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
			Show();
		}
	}

	static void Run(string[] words)
	{
		string arg = words.Length > 1 ? words[1] : null;
		if(words[0] == "frame")
		{
			for(int i = int.Parse(arg); i > 0; i--) Engine.Frame();
			return;
		}
		if(words[0] == "click")
		{
			string[] xy = arg.Split(' ');
			Engine.click = (float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			Engine.Frame();
			return;
		}
		int dot = words[0].LastIndexOf('.');
		if(dot < 1) throw new Exception("unknown command " + words[0]);
		string name = words[0].Substring(0, dot), member = words[0].Substring(dot + 1);
		Type type = typeof(Program).Assembly.GetTypes().FirstOrDefault(t => t.Name == name || t.FullName == name);
		FieldInfo field = type?.GetField(member, BindingFlags.Public | BindingFlags.Static);
		PropertyInfo property = type?.GetProperty(member, BindingFlags.Public | BindingFlags.Static);
		if(field != null) field.SetValue(null, Parse(arg, field.FieldType));
		else if(property != null) property.SetValue(null, Parse(arg, property.PropertyType));
		else
		{
			MethodInfo method = type?.GetMethod(member, BindingFlags.Public | BindingFlags.Static);
			object target = method != null ? null : type != null
				? Engine.Objects.SelectMany(o => o.components).FirstOrDefault(c => c.GetType() == type)
				: Engine.Objects.FirstOrDefault(o => o.name == name);
			if(method == null && target == null) throw new Exception("no live " + name);
			method ??= target.GetType().GetMethod(member, BindingFlags.Public | BindingFlags.Instance) ?? throw new Exception("no method " + name + "." + member);
			method.Invoke(target, method.GetParameters().Select(p => Parse(arg, p.ParameterType)).ToArray());
		}
		Engine.Frame();
	}

	static object Parse(string text, Type type)
	{
		if(text == null) throw new Exception("a value is needed");
		return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static void Show()
	{
		Console.WriteLine("[scene " + SceneManager.GetActiveScene().name + (Cursor.visible ? "" : ", cursor hidden") + "]");
		foreach(GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string shown = string.Join(", ", new[]
			{
				o.GetComponent<Text>() is Text text ? "\"" + text.text + "\"" : null,
				o.GetComponent<Image>() is Image image ? (image.sprite != null ? "sprite " + image.sprite.name : "image")
					+ (image.material != null ? ", material " + image.material.name : "")
					+ (image.fillAmount != 1f ? ", fill " + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) : "") : null,
				o.GetComponent<Slider>() is Slider slider ? "slider " + slider.value.ToString("0.##", CultureInfo.InvariantCulture) : null,
				o.GetComponent<Scrollbar>() is Scrollbar bar ? "scroll " + bar.value.ToString("0.##", CultureInfo.InvariantCulture) : null,
				o.GetComponent<AudioSource>() is AudioSource audio && audio.isPlaying ? "playing" + (audio.mute ? ", muted" : "") : null,
				o.transform.eulerAngles.z != 0 ? "turned " + o.transform.eulerAngles.z.ToString("0.#", CultureInfo.InvariantCulture) : null,
			}.Where(s => s != null));
			if(shown.Length > 0) Console.WriteLine("  " + o.name + ": " + shown);
		}
	}
}
