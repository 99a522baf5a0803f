/// <summary>
/// Performs 64-bit bitwise operations on decimal strings: each method parses operands with
/// long.Parse, which throws on non-numeric or out-of-range text, applies the operator and formats
/// the result. Shifts are arithmetic on long, so rshift("-8","1") gives "-4", and C# masks shift
/// counts to six bits.
/// </summary>
public class Bit
{
	public static string bnot(string num)
	{
		long n = long.Parse(num);
		n = ~n;
		return n.ToString();
	}

	public static string band(string num_a, string num_b)
	{
		long a = long.Parse(num_a);
		long b = long.Parse(num_b);
		a &= b;
		return a.ToString();
	}

	public static string bor(string num_a, string num_b)
	{
		long a = long.Parse(num_a);
		long b = long.Parse(num_b);
		a |= b;
		return a.ToString();
	}

	public static string rshift(string num, string len)
	{
		long n = long.Parse(num);
		int value = int.Parse(len);
		n >>= value;
		return n.ToString();
	}

	public static string lshift(string num, string len)
	{
		long n = long.Parse(num);
		int value = int.Parse(len);
		n <<= value;
		return n.ToString();
	}

	public static string bxor(string num_a, string num_b)
	{
		long a = long.Parse(num_a);
		long b = long.Parse(num_b);
		a ^= b;
		return a.ToString();
	}
}
