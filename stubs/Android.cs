// Stand-in for the Unity engine's bridge to the phone's Java side (AndroidJavaObject,
// AndroidJavaClass): there is no Java here, so each static field read and call is recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// "Class.member" for each GetStatic, "Class.method(arguments)" for each CallStatic.
		public static readonly List<string> calls = new List<string> ();
		readonly string className;

		public AndroidJavaObject (string className, params object[] args) { this.className = className; }

		public T GetStatic<T> (string fieldName)
		{
			calls.Add (className + "." + fieldName);
			return typeof (T) == typeof (AndroidJavaObject) ? (T)(object)new AndroidJavaObject (className + "." + fieldName) : default (T);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			calls.Add (className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public override string ToString () { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) {}
	}
}
