/*
 * Value type pairing a path with a priority and size, ordered by priority alone, so sorting puts
 * lower priority values first and ignores path and size.
 */
using System;

public struct PriorityInfo :IComparable<PriorityInfo>
{
    public string path;
    public int priority;
    public int size;

    public int CompareTo(PriorityInfo other)
    {
        if (this.priority < other.priority)
        {
            return -1;
        }
        else if (this.priority > other.priority)
        {
            return 1;
        }
        return 0;
    }
}
