/*
 * Validates, advances and counts vehicle-style marks made of one letter, three digits, two letters
 * and three digits (indices 0, 1-3, 4-5 and 6-8). All four static methods parse the same fixed
 * positions, so each expects a nine-character mark. Any parse or index exception is caught, giving
 * false, "s" or 0 instead of propagating. GetNextMarkAfterInRange repeats the increment logic of
 * GetNextMarkAfter and adds checks against the range bounds.
 */
using System;
using System.Text.RegularExpressions;

namespace REG_MARK_LIB
{
    public class MarkClass
    {
        public static bool CheckMark(string mark)
        {
            try
            {   
                // The shape is fixed to nine characters, so the substring taken below always holds
                // the last three digits.
                string pattern = @"^[a-zA-Z]\d{3}[a-zA-Z]{2}\d{3}$";
                Regex regex = new Regex(pattern);

                if (regex.IsMatch(mark))
                {
                    string fragmentString = mark.Substring(6); 
                    int fragmentValue;

                    if (int.TryParse(fragmentString, out fragmentValue))
                    {
                        // A shape-valid mark ending in "000" still fails here, because the
                        // trailing number must be 1 to 999.
                        if (fragmentValue >= 1 && fragmentValue <= 999)
                        {
                            return true; 
                        }
                    }
                }
                return false; 
            }
            catch (Exception)
            {
                // A null mark makes Regex.IsMatch throw, which lands here and yields false.
                return false; 
            }
        }

        public static string GetNextMarkAfter(string mark)
        {
            try
            {
                char[] mark_array = mark.ToCharArray();

                // Only the middle digits are incremented; for "a123bc045" this gives 124 and the
                // mark "a124bc045".
                int fragment1 = int.Parse(new string(mark_array, 1, 3)) + 1;
                int fragment2 = int.Parse(new string(mark_array, 6, 3));

                // The modulo turns 1000 into 0, which PadLeft writes as "000".
                string fragment1_str = (fragment1 % 1000).ToString().PadLeft(3, '0');
                // The trailing digits pass through unchanged but are parsed and re-padded, so
                // "007" becomes 7 and then "007" again.
                string fragment2_str = fragment2.ToString().PadLeft(3, '0');

                // When the digits pass 999, they restart at 000 and the leading letter moves on,
                // wrapping from z to a (Z to A) with a carry into the letter at index 5.
                if (fragment1 > 999)
                {
                    char char1 = mark_array[0];
                    char char3 = mark_array[4];
                    char char4 = mark_array[5];

                    char1++;

                    // Incrementing 'z' gives '{' (above 'z') and incrementing 'Z' gives '[';
                    // subtracting 26 maps these to 'a' and 'A'. For example, "z999bc001" becomes
                    // "a000bd001".
                    if (char1 > 'z' || char1 == 'Z' + 1)
                    {
                        char1 = (char)(char1 - 26);
                        char4++;
                        if (char4 > 'z' || char4 == 'Z' + 1)
                        {
                            // This throw happens when the letter at index 5 also passes z or Z;
                            // the catch below turns it into "s".
                            throw new Exception();
                        }
                    }

                    return $"{char1}{fragment1_str}{char3}{char4}{fragment2_str}";
                }
                else
                {
                    return $"{mark_array[0]}{fragment1_str}{mark_array[4]}{mark_array[5]}{fragment2_str}";
                }
            }
            catch (Exception)
            {
                return "s";
            }
        }
        public static string GetNextMarkAfterInRange(string prevMark, string rangeStart, string rangeEnd)
        {
            try
            {
                // string.Compare is culture-sensitive, so the range test follows the current
                // culture's ordering rather than raw character codes.
                if (string.Compare(prevMark, rangeEnd) > 0 || string.Compare(prevMark, rangeStart) < 0)
                {
                    return "out of stock"; 
                }

                char[] mark_array = prevMark.ToCharArray();

                int fragment1 = int.Parse(new string(mark_array, 1, 3)) + 1;
                int fragment2 = int.Parse(new string(mark_array, 6, 3));

                string fragment1_str = (fragment1 % 1000).ToString().PadLeft(3, '0');
                string fragment2_str = fragment2.ToString().PadLeft(3, '0');

                if (fragment1 > 999)
                {
                    char char1 = mark_array[0];
                    char char3 = mark_array[4];
                    char char4 = mark_array[5];

                    char1++;
                    if (char1 > 'z' || char1 == 'Z' + 1)
                    {
                        char1 = (char)(char1 - 26);
                        char4++;
                    }
                    // char4 changes only inside the wrap branch above, so this returns "out of
                    // stock" in the same case where GetNextMarkAfter throws.
                    if (char4 > 'z' || char4 == 'Z' + 1)
                    {
                        return "out of stock";
                    }

                    string nextMark = $"{char1}{fragment1_str}{char3}{char4}{fragment2_str}";

                    // This check rejects a successor that lies past rangeEnd even when prevMark
                    // was inside the range, as with "a999bc001" when rangeEnd is "a999bz001".
                    if (string.Compare(nextMark, rangeEnd) > 0)
                    {
                        return "out of stock";
                    }

                    return nextMark;
                }
                else
                {
                    string nextMark = $"{mark_array[0]}{fragment1_str}{mark_array[4]}{mark_array[5]}{fragment2_str}";

                    if (string.Compare(nextMark, rangeEnd) > 0)
                    {
                        return "out of stock";
                    }

                    return nextMark;
                }
            }
            catch (Exception)
            {
                return "s"; 
            }
        }

        public static int GetCombinationsCountInRange(string mark1, string mark2)
        {
            try
            {
                int currentCount = 0;
                if (string.Compare(mark1, mark2) == 0)
                {
                    // Identical marks count as one combination.
                    return 1;
                }

                char[] _mark1 = mark1.ToCharArray();
                char[] _mark2 = mark2.ToCharArray();

                char _char1 = _mark1[0];
                int _fragment1 = int.Parse(new string(_mark1, 1, 3));
                char _char4 = _mark1[5];
                char _char3 = _mark1[4];
                int _fragment2 = int.Parse(new string(_mark1, 6, 3));

                char char1 = _mark2[0];
                int fragment1 = int.Parse(new string(_mark2, 1, 3));
                char char4 = _mark2[5];
                char char3 = _mark2[4];
                int fragment2 = int.Parse(new string(_mark2, 6, 3));

                // The signed differences of the five parts are summed without positional weight,
                // so "a001bc001" to "a005bc001" gives 4 and "a001bc001" to "b001bc001" gives 1.
                currentCount += char1 - _char1;
                currentCount += fragment1 - _fragment1;
                currentCount += fragment2 - _fragment2;
                currentCount += char4 - _char4;
                currentCount += char3 - _char3;

                return currentCount; 
            }
            catch (Exception)
            {
                // Marks that are too short or have non-digit number parts throw while being
                // parsed, and the method then returns 0.
                return 0; 
            }
        }

    }
}
