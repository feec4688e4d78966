// Stand-in for the iTween plug-in: a tween ends at once, setting the target's transform to the
// hash's values (time and easing are not played).
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { spring }

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 s = target.transform.localScale;
		target.transform.localScale = new Vector3(Get(args, "x", s.x), Get(args, "y", s.y), Get(args, "z", s.z));
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 e = target.transform.eulerAngles;
		target.transform.eulerAngles = new Vector3(Get(args, "x", e.x), Get(args, "y", e.y), Get(args, "z", e.z));
	}

	static float Get(Hashtable args, string key, float current) => args[key] is float value ? value : current;
}
