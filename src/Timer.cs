/*
 * Declares timer callback delegates (plain, object-state and generic-state) and an enum of tick
 * priorities.
 */
using UnityEngine;

public delegate void TimerCallback();
public delegate void TimerStateCallback(object state);
public delegate void TimerStateCallback<T>(T state);

public enum TimerPriority
{
	EveryTick,
	TenMS,
	TwentyFiveMS,
	FiftyMS,
	TwoFiftyMS,
	OneSecond,
	FiveSeconds,
	OneMinute
}
