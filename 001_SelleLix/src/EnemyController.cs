/*
 * Declares shared types: a damage amount tied to its owner, plus mode and state enums.
 */
using UnityEngine;

public struct DamagePackage
{
    public int Damage;
    public GameObject Owner;
}

public enum NavMode
{
    Third,
    Cockpit,
    None,
}

public enum TargetBehavior
{
    Static,
    Moving,
    Flying
}

public enum AIState
{
    /// <summary>
    /// A default AIState is Idle.
    /// </summary>
    Idle = 0,
    Patrol,
    Attacking,
    TurnPosition
}
