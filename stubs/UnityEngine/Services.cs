// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in a file (its path from the
// environment variable PLAYERPREFS_PATH), WWW over real HTTP, and Application.LoadLevel, which
// PlayerLoop carries out at the end of the frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		/// <summary>
		/// In the stub, prefs live in a JSON file at this path, unlike Unity, which keeps them in a
		/// platform store such as the Windows registry.
		/// </summary>
		static string path
		{
			get
			{
				string configured = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
				if (!string.IsNullOrEmpty(configured)) return configured;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gameflat", "playerprefs.json");
			}
		}

		static Store prefs
		{
			get
			{
				if (store == null)
					store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
				return store;
			}
		}

		public static void SetInt(string key, int value)
		{
			prefs.strings.Remove(key);
			prefs.ints[key] = value;
		}

		public static int GetInt(string key)
		{
			return prefs.ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetString(string key, string value)
		{
			prefs.ints.Remove(key);
			prefs.strings[key] = value ?? "";
		}

		public static string GetString(string key)
		{
			return prefs.strings.TryGetValue(key, out string value) ? value : "";
		}

		public static bool HasKey(string key)
		{
			return prefs.ints.ContainsKey(key) || prefs.strings.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			store = new Store();
		}

		public static void Save()
		{
			string dir = Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(path, JsonSerializer.Serialize(prefs));
		}
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	// A coroutine that yields a WWW resumes on the next frame with the reply in hand.
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<HttpResponseMessage> request;
		string body = "", failure;
		bool finished;

		public WWW(string url)
		{
			request = Task.Run(() => client.GetAsync(url));
		}

		public WWW(string url, WWWForm form)
		{
			request = Task.Run(() => client.PostAsync(url, new FormUrlEncodedContent(form.fields)));
		}

		public string text { get { Finish(); return body; } }
		public string error { get { Finish(); return failure; } }

		internal void Finish()
		{
			if (finished) return;
			finished = true;
			try
			{
				HttpResponseMessage response = request.GetAwaiter().GetResult();
				body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			PlayerLoop.pendinglevel = name;
		}
	}
}
