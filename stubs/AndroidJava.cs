// Stand-in for the engine's bridge to the phone's Java classes (AndroidJavaClass, AndroidJavaObject): there is
// no phone here, so each call is recorded and logged with its class, method and arguments.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AndroidJavaObject
{
	public static List<string> calls = new List<string>();
	protected readonly string className;

	public AndroidJavaObject(string className)
	{
		this.className = className;
	}

	public override string ToString()
	{
		return className;
	}
}

public class AndroidJavaClass : AndroidJavaObject
{
	public AndroidJavaClass(string className) : base(className) { }

	public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
	{
		return (T)new AndroidJavaObject(className + "." + fieldName);
	}

	public void CallStatic(string methodName, params object[] args)
	{
		string call = className + "." + methodName + "(" + string.Join(", ", args.Select(a => "\"" + a + "\"")) + ")";
		calls.Add(call);
		Debug.Log("android: " + call);
	}
}
