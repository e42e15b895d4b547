// Small working replacement for the GoKit tween library; each tween is a script on its own GameObject and tweens one property.
using System;
using UnityEngine;

public enum GoEaseType { Linear, CubicInOut }

public class GoTweenConfig
{
	internal string name;
	internal dynamic end;
	internal float delay;
	internal GoEaseType ease;
	internal Action<GoTween> complete, iterationStart;

	/// <summary>
	/// isRelative is ignored here, while in GoKit it makes the end value an offset from the start
	/// value.
	/// </summary>
	public GoTweenConfig floatProp(string propName, float endValue, bool isRelative = false) { (name, end) = (propName, endValue); return this; }
	public GoTweenConfig vector2Prop(string propName, Vector2 endValue, bool isRelative = false) { (name, end) = (propName, endValue); return this; }
	public GoTweenConfig setDelay(float seconds) { delay = seconds; return this; }
	public GoTweenConfig setEaseType(GoEaseType easeType) { ease = easeType; return this; }
	public GoTweenConfig onComplete(Action<GoTween> onComplete) { complete = onComplete; return this; }
	public GoTweenConfig onIterationStart(Action<GoTween> onIterationStart) { iterationStart = onIterationStart; return this; }
}

public class GoTween : MonoBehaviour
{
	internal object target;
	internal float duration;
	internal GoTweenConfig config;
	float elapsed;
	dynamic start;

	void Update()
	{
		float t = (elapsed += Time.deltaTime) - config.delay, k = Math.Min(t / duration, 1);
		if (t < 0) return;
		var property = target.GetType().GetProperty(config.name);
		if (start == null) { start = property.GetValue(target); config.iterationStart?.Invoke(this); }
		if (config.ease == GoEaseType.CubicInOut) k = k < .5f ? 4 * k * k * k : 1 - MathF.Pow(2 - 2 * k, 3) / 2;
		property.SetValue(target, start * (1 - k) + config.end * k);
		if (k < 1) return;
		Destroy(gameObject);
		config.complete?.Invoke(this);
	}
}

public static class Go
{
	public static void to(object target, float duration, GoTweenConfig config)
	{
		var tween = new GameObject().AddComponent<GoTween>();
		(tween.target, tween.duration, tween.config) = (target, duration, config);
	}

	public static void killAllTweensWithTarget(object target) => GameObject.scene.RemoveAll(g => g.GetComponent<GoTween>()?.target == target);
}
