// Stand-in for the iTween tweening plug-in, which can't be had here: MoveTo puts the object where
// the tween ends at once; time and easing are not animated.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeOutBack
	}

	public enum LoopType
	{
		none
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 position = target.transform.position;
		target.transform.position = new Vector3(iTween.Axis(args, "x", position.x), iTween.Axis(args, "y", position.y), iTween.Axis(args, "z", position.z));
	}

	private static float Axis(Hashtable args, string name, float current)
	{
		return args.Contains(name) ? Convert.ToSingle(args[name]) : current;
	}
}
