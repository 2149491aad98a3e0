/*
 * Reads a plate and a range start and end from the command line and prints what each of four
 * MarkClass methods returns for them.
 */
using System;
using REG_MARK_LIB;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // All three arguments are read by position below, so with fewer than three the usage
            // line is printed and the method returns before indexing past the array.
            if (args.Length < 3)
            {
                Console.WriteLine("usage: dotnet run --project example -- <plate> <range start> <range end>");
                return;
            }

            string plate = args[0];
            string rangeStart = args[1];
            string rangeEnd = args[2];

            Console.WriteLine($"CheckMark({plate}): {MarkClass.CheckMark(plate)}");
            Console.WriteLine($"GetNextMarkAfter({plate}): {MarkClass.GetNextMarkAfter(plate)}");
            Console.WriteLine($"GetNextMarkAfterInRange({plate}, {rangeStart}, {rangeEnd}): {MarkClass.GetNextMarkAfterInRange(plate, rangeStart, rangeEnd)}");
            Console.WriteLine($"GetCombinationsCountInRange({rangeStart}, {rangeEnd}): {MarkClass.GetCombinationsCountInRange(rangeStart, rangeEnd)}");
        }
    }
}
