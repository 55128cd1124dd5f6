// A small replacement for the iTween tweening library, not iTween itself: own code written from
// its callers here. MoveTo and ScaleFrom run on the game clock from a component on the object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInOutSine,
		spring
	}

	Hashtable args;
	bool scale, local, running;
	float elapsed, delay, time;
	Vector3 from, to;

	/// <summary>
	/// Key and value pairs. Keys match whatever their case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>
	/// Moves the axes given to their targets, in localPosition when "islocal" is true.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, args, false);
	}

	/// <summary>
	/// Sets the given scale axes at once and grows back to the object's own scale.
	/// </summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, args, true);
		tween.to = target.transform.localScale;
		tween.from = target.transform.localScale = Axes(args, tween.to);
	}

	static iTween Add(GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
		tween.local = args["islocal"] is true;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		if (!running && !scale)
		{
			from = Value;
			to = Axes(args, from);
		}
		running = true;
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		Value = from + (to - from) * Ease(t);
		if (t >= 1)
		{
			Value = to;
			Destroy(this);
			if (args["oncomplete"] is string method)
			{
				gameObject.SendMessage(method);
			}
		}
	}

	float Ease(float t)
	{
		switch (args["easetype"])
		{
			case EaseType.easeInOutSine:
				return (1 - (float)Math.Cos(Math.PI * t)) / 2;
			case EaseType.spring:
				// Overshoots, then settles on the target.
				return 1 - (1 - t) * (1 - t) * (float)Math.Cos(3 * Math.PI * t);
			default:
				return t;
		}
	}

	Vector3 Value
	{
		get { return scale ? transform.localScale : local ? transform.localPosition : transform.position; }
		set
		{
			if (scale)
			{
				transform.localScale = value;
			}
			else if (local)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	static Vector3 Axes(Hashtable args, Vector3 value)
	{
		return new Vector3(Number(args, "x", value.x), Number(args, "y", value.y), Number(args, "z", value.z));
	}

	static float Number(Hashtable args, string key, float value)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}
}
