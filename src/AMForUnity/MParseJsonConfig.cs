using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using AMConfigsParser;
using Newtonsoft.Json.Linq;

namespace AMForUnity
{
	/// <summary>
	/// Reads the settings files from StreamingAssets into MProjectInfo and MBuildParams.
	/// </summary>
	public class MParseJsonConfig : MonoBehaviour
	{
		public bool printDebug = false;

		public IEnumerator CoroutineOpenProjectInfo()
		{
			Open(TypeJson.ProjectInfo, typeof(MProjectInfo));
			yield break;
		}

		public IEnumerator CoroutineOpenBuildParams()
		{
			Open(TypeJson.BuildParams, typeof(MBuildParams));
			yield break;
		}

		// Fills every field of the settings class from the key of the same name, then marks it loaded.
		void Open(TypeJson type, Type settings)
		{
			string path = Path.Combine(Application.streamingAssetsPath, type + ".json");
			try
			{
				JObject json = JObject.Parse(File.ReadAllText(path));
				foreach (FieldInfo field in settings.GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (field.Name == "_loaded")
						continue;
					JToken value = json[field.Name];
					if (value == null)
						throw new FormatException("no key \"" + field.Name + "\"");
					field.SetValue(null, value.ToObject(field.FieldType));
					if (printDebug)
						Debug.Log(type + "." + field.Name + " = " + value.ToString(Newtonsoft.Json.Formatting.None));
				}
				settings.GetField("_loaded").SetValue(null, true);
			}
			catch (Exception e)
			{
				Debug.LogError("Can't read " + path + ": " + e.Message);
			}
		}
	}
}
