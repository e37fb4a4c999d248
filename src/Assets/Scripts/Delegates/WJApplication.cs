/*
 * Declares an empty event class and three delegate types that return UnityEngine.Event.
 */
using UnityEngine;

public class WJApplication
{
    public class MoreGameEvent
    {
    }

    public delegate Event OnMoreGameEventCallback(MoreGameEvent moreGameEvent);

    public delegate Event OnApplicationDidEnterBackground();

    public delegate Event OnApplicationWillEnterForeground();
}
