/// <summary>
/// Two patrol phases: moving to the next point (0) or waiting (1).
/// </summary>
public enum PatrolBehaviorState
{
    MovingToNextPatrolPoint = 0,
    WaitingForNextMove = 1
}
