/// <summary>
/// Tests whether a string ends or starts with another by comparing characters one at a time,
/// ordinally and with no culture rules. A suffix or prefix longer than the value returns false at
/// once, an empty one always matches, and a null argument throws at .Length.
/// </summary>
public class StringUtil
{
    public StringUtil()
    {
    }

    public static bool CustomEndsWith(string value, string end)
    {
        int index_d = value.Length - 1;
        int index_s = end.Length - 1;
        if (index_s > index_d)
        {
            return false;
        }

        // For "report" and "ort", three matches walk both indices back until index_s is -1, so the
        // method returns true.
        for (; index_d >= 0 && index_s >= 0 && value[index_d] == end[index_s]; --index_d, --index_s)
        {
            continue;
        }

        return index_s < 0;
    }

    public static bool CustomStartsWith(string value, string start)
    {
        int d_length = value.Length;
        int start_length = start.Length;
        int index_d = 0, index_s = 0;
        if (start_length > d_length)
        {
            return false;
        }

        for (; index_d < d_length && index_s < start_length && value[index_d] == start[index_s]; ++index_d, ++index_s)
        {
            continue;
        }

        return index_s >= start_length;
    }
}
