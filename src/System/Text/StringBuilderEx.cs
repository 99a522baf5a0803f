/*
 * Wraps one System.Text.StringBuilder and forwards every constructor, property, Append,
 * AppendFormat, Insert, Remove, Replace, CopyTo and ToString call to it. Each member checks the
 * wrapped builder for null first and only then delegates; otherwise it returns 0, '\0', false or
 * null, or does nothing. The mutating methods return the inner StringBuilder, not this wrapper, so
 * a chain such as Append(1).Append(2) goes on through the raw builder while still changing the
 * text the wrapper reads. Argument checks and exceptions come from StringBuilder itself.
 */
using System.Runtime.CompilerServices;

namespace System.Text
{
    /// <summary>
    /// Declared in System.Text, so the same using directive that brings in StringBuilder also
    /// brings in this type. It does not derive from StringBuilder and cannot be passed where one is
    /// expected.
    /// </summary>
    public class StringBuilderEx
    {
        /// <summary>
        /// The single builder that every member acts on; each constructor assigns it, and nothing
        /// in this class reassigns it.
        /// </summary>
        private StringBuilder mStrBuilder;
        /// <summary>
        /// Starts empty with StringBuilder's default capacity.
        /// </summary>
        public StringBuilderEx()
        {
            mStrBuilder = new StringBuilder();
        }

        /// <summary>
        /// Preallocates room for capacity characters; a negative capacity throws
        /// ArgumentOutOfRangeException from StringBuilder.
        /// </summary>
        public StringBuilderEx(int capacity)
        {
            mStrBuilder = new StringBuilder(capacity);
        }

        /// <summary>
        /// Copies value in as the initial text; StringBuilder treats a null value as empty.
        /// </summary>
        public StringBuilderEx(string value)
        {
            mStrBuilder = new StringBuilder(value);
        }

        /// <summary>
        /// maxCapacity caps how long the text may grow, and appends past it throw; a capacity above
        /// maxCapacity throws here.
        /// </summary>
        public StringBuilderEx(int capacity, int maxCapacity)
        {
            mStrBuilder = new StringBuilder(capacity, maxCapacity);
        }

        /// <summary>
        /// Starts with value and reserves room for at least capacity characters.
        /// </summary>
        public StringBuilderEx(string value, int capacity)
        {
            mStrBuilder = new StringBuilder(value, capacity);
        }

        /// <summary>
        /// Takes length characters of value from startIndex, so ("abcdef", 2, 3, 16) starts as
        /// "cde"; indices outside the string throw.
        /// </summary>
        public StringBuilderEx(string value, int startIndex, int length, int capacity)
        {
            mStrBuilder = new StringBuilder(value, startIndex, length, capacity);
        }

        /// <summary>
        /// Setting Capacity below the current Length throws from StringBuilder; the getter reports
        /// 0 only when no builder is held.
        /// </summary>
        public int Capacity
        {
            get
            {
                if (mStrBuilder != null)
                {
                    return mStrBuilder.Capacity;
                }

                return 0;
            }

            set
            {
                if (mStrBuilder != null)
                {
                    mStrBuilder.Capacity = value;
                }
            }
        }
        /// <summary>
        /// A smaller Length truncates the text, and a larger one pads it with '\0', so Length = 5
        /// on "abc" gives "abc\0\0".
        /// </summary>
        public int Length
        {
            get
            {
                if (mStrBuilder != null)
                {
                    return mStrBuilder.Length;
                }

                return 0;
            }

            set
            {
                if (mStrBuilder != null)
                {
                    mStrBuilder.Length = value;
                }
            }
        }

        /// <summary>
        /// Read-only cap fixed at construction; it is int.MaxValue unless the (capacity,
        /// maxCapacity) constructor set it.
        /// </summary>
        public int MaxCapacity
        {
            get
            {
                if (mStrBuilder != null)
                {
                    return mStrBuilder.MaxCapacity;
                }

                return 0;
            }
        }

        /// <summary>
        /// Reads and writes treat a bad index differently: the getter passes any index to
        /// StringBuilder, which throws outside 0..Length-1, while the setter checks the range
        /// itself.
        /// </summary>
        public char this[int index]
        {
            get
            {
                if (mStrBuilder != null)
                {
                    return mStrBuilder[index];
                }

                return '\0';
            }

            set
            {
                // On "abc", an index of 3 or -1 fails this check and the write is dropped with no
                // exception.
                if (mStrBuilder != null && mStrBuilder.Length > index && index >= 0)
                {
                    mStrBuilder[index] = value;
                }
            }
        }

        /// <summary>
        /// Appends the text form of value, so true appends "True"; the returned inner builder takes
        /// any chained calls.
        /// </summary>
        public StringBuilder Append(bool value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            // Reached only when the inner builder is null, so that null reference is what gets
            // returned.
            return mStrBuilder;
        }
        public StringBuilder Append(byte value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(char value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// A null array appends nothing.
        /// </summary>
        public StringBuilder Append(char[] value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Numeric overloads format with the current culture, so on a comma-decimal locale a value
        /// of 1.5 appends "1,5".
        /// </summary>
        public StringBuilder Append(decimal value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(double value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(float value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(int value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(long value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Appends value.ToString(); a null object appends nothing.
        /// </summary>
        public StringBuilder Append(object value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(sbyte value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(short value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// A null string appends nothing.
        /// </summary>
        public StringBuilder Append(string value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(uint value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(ulong value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        public StringBuilder Append(ushort value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Appends value repeatCount times, so ('-', 3) adds "---"; a negative count throws.
        /// </summary>
        public StringBuilder Append(char value, int repeatCount)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value, repeatCount);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Appends charCount characters from startIndex; a range outside the array throws.
        /// </summary>
        public StringBuilder Append(char[] value, int startIndex, int charCount)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value, startIndex, charCount);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Appends a substring, so ("hello", 1, 3) adds "ell".
        /// </summary>
        public StringBuilder Append(string value, int startIndex, int count)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Append(value, startIndex, count);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Composite formatting: ("x={0}", 5) appends "x=5", and a placeholder index beyond the
        /// supplied arguments throws FormatException.
        /// </summary>
        public StringBuilder AppendFormat(string format, object arg0)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendFormat(format, arg0);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// The params form takes any number of arguments and formats them with the current culture.
        /// </summary>
        public StringBuilder AppendFormat(string format, params object[] args)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendFormat(format, args);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// provider sets the culture; CultureInfo.InvariantCulture, for example, keeps "." as the
        /// decimal separator whatever the thread culture is.
        /// </summary>
        public StringBuilder AppendFormat(IFormatProvider provider, string format, params object[] args)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendFormat(provider, format, args);
            }

            return mStrBuilder;
        }

        public StringBuilder AppendFormat(string format, object arg0, object arg1)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendFormat(format, arg0, arg1);
            }

            return mStrBuilder;
        }

        public StringBuilder AppendFormat(string format, object arg0, object arg1, object arg2)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendFormat(format, arg0, arg1, arg2);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Appends Environment.NewLine, which differs between platforms.
        /// </summary>
        public StringBuilder AppendLine()
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendLine();
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Appends value and then Environment.NewLine.
        /// </summary>
        public StringBuilder AppendLine(string value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.AppendLine(value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Copies count characters from sourceIndex into destination at destinationIndex; when no
        /// builder is held, destination stays untouched.
        /// </summary>
        public void CopyTo(int sourceIndex, char[] destination, int destinationIndex, int count)
        {
            if (mStrBuilder != null)
            {
                mStrBuilder.CopyTo(sourceIndex, destination, destinationIndex, count);
            }
        }

        /// <summary>
        /// Grows storage to at least capacity and returns the resulting Capacity, or 0 when no
        /// builder is held.
        /// </summary>
        public int EnsureCapacity(int capacity)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.EnsureCapacity(capacity);
            }

            return 0;
        }

        /// <summary>
        /// This overloads object.Equals rather than overriding it, so it runs only for a
        /// StringBuilder argument. Comparing two StringBuilderEx instances through object.Equals
        /// still uses reference equality.
        /// </summary>
        public bool Equals(StringBuilder sb)
        {
            return mStrBuilder != null && mStrBuilder.Equals(sb);
        }

        /// <summary>
        /// Insert overloads put the value's text at index and shift later characters right; index
        /// must lie in 0..Length, so Insert(3, 'x') on "abc" adds at the end.
        /// </summary>
        public StringBuilder Insert(int index, bool value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, byte value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, char value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, char[] value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, decimal value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, double value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, float value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, int value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, long value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, object value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, sbyte value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, short value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// A null string inserts nothing.
        /// </summary>
        public StringBuilder Insert(int index, string value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, uint value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, ulong value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        public StringBuilder Insert(int index, ushort value)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Inserts count copies of value, so (0, "ab", 2) on "c" gives "ababc".
        /// </summary>
        public StringBuilder Insert(int index, string value, int count)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value, count);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Inserts charCount characters of value, starting at its startIndex.
        /// </summary>
        public StringBuilder Insert(int index, char[] value, int startIndex, int charCount)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Insert(index, value, startIndex, charCount);
            }

            return mStrBuilder;
        }

        /// <summary>
        /// Removes length characters from startIndex, so (1, 2) on "abcd" leaves "ad".
        /// </summary>
        public StringBuilder Remove(int startIndex, int length)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Remove(startIndex, length);
            }

            return mStrBuilder;
        }

        /// <summary>
        /// Replaces every occurrence across the whole text.
        /// </summary>
        public StringBuilder Replace(char oldChar, char newChar)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Replace(oldChar, newChar);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Case-sensitive ordinal match. A null or empty oldValue throws, and a null newValue
        /// deletes each match.
        /// </summary>
        public StringBuilder Replace(string oldValue, string newValue)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Replace(oldValue, newValue);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Only positions startIndex through startIndex+count-1 change, so ('a', 'b', 1, 2) on
        /// "aaaa" gives "abba".
        /// </summary>
        public StringBuilder Replace(char oldChar, char newChar, int startIndex, int count)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Replace(oldChar, newChar, startIndex, count);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// A match must lie wholly inside the given range to be replaced.
        /// </summary>
        public StringBuilder Replace(string oldValue, string newValue, int startIndex, int count)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.Replace(oldValue, newValue, startIndex, count);
            }

            return mStrBuilder;
        }
        /// <summary>
        /// Returns a new string holding the current text, or null when no builder is held.
        /// </summary>
        public override string ToString()
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.ToString();
            }

            return null;
        }
        /// <summary>
        /// Returns length characters from startIndex, so (1, 2) on "abcd" gives "bc".
        /// </summary>
        public string ToString(int startIndex, int length)
        {
            if (mStrBuilder != null)
            {
                return mStrBuilder.ToString(startIndex, length);
            }

            return null;
        }
    }

}
