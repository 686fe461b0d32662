/*
 * Declares global enums for how an object is found, what operation is done on it, which event
 * system runs it, and eight swipe directions plus None. PerfotmState and performActionOn list the
 * same six lifecycle and physics triggers.
 */
using UnityEngine;

public enum ObjectDectctor
{
	ObjectName,
	ObjectTag,
}
public enum OperationType
{
	Activate,
	Deactivate,
	DestroyThisObject,
	DestroyTarget
}
public enum PerformType
{
	GameEvents,
	UnityEvents
};
public enum PerfotmState {OnEnable,OnDisable,OnTriggerEnter,OnTriggerExit,OnCollisionEnter,OnCollisionExit};

public enum anotherObj { AnyOne,SpecifiedName,SpecifiedTag}

/// <summary>
/// None is 0, so an unset Swipes value means no swipe.
/// </summary>
public enum Swipes
{
    None,
    Up,
    Down,
    Left,
    TopLeft,
    BottomLeft,
    Right,
    TopRight,
    BottomRight
}

public enum Eventmethod{thisObject,byCollision,byTriggered,byTag,byName }

public enum performActionOn{OnEnable,OnDisable,OnTriggerEnter,OnTriggerExit,OnCollisionEnter,OnCollisionExit }
