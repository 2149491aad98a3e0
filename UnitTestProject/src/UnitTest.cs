/*
 * Unit tests pin down the expected behaviour of the plate helpers imported statically from
 * MarkClass: a plate is checked against a letter, three digits, two letters and three digits,
 * stepped to its successor, stepped within a range, and counted between two bounds. Each test
 * calls the static methods directly, so there is no shared state or required call order. Bad input
 * is expected to come back as the strings "s" or "out of stock" or as 0, rather than as an
 * exception.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using static REG_MARK_LIB.MarkClass;

namespace UnitTestProject
{
    [TestClass]
    public class UnitTest
    {
        [TestMethod]
        public void CheckMark_IsTrue()
        {
            Assert.IsTrue(CheckMark("a999aa999"));
        }

        [TestMethod]
        public void CheckMark_IsFalse()
        {
            // The digit and letter positions are swapped here, so the shape check fails.
            Assert.IsFalse(CheckMark("аа99а9999"));
        }

        [TestMethod]
        public void CheckMark_AreEquals_True()
        {
            Assert.AreEqual(CheckMark("e963ka207"), true);
        }

        [TestMethod]
        public void CheckMark_AreEquals_False()
        {
            // A letter sits where the first three digits belong, so the check is expected to fail.
            Assert.AreEqual(CheckMark("en63a3092"), false);
        }

        [TestMethod]
        public void CheckMark_SignInLetterPlace_IsFalse()
        {
            // The signs between 'Z' and 'a' are no letters.
            Assert.IsFalse(CheckMark("a123_b045"));
            Assert.IsFalse(CheckMark("a123[]045"));
            // Upper-case Latin letters pass, so either case is accepted.
            Assert.IsTrue(CheckMark("A123BC045"));
        }

        [TestMethod]
        public void GetNextMarkAfter_NextMark_TypeIsString()
        {
            Assert.IsInstanceOfType(GetNextMarkAfter("е963ка207"),typeof(string));
        }

        [TestMethod]
        public void GetNextMarkAfter_NextMark_IsNotNull()
        {
            Assert.IsNotNull(GetNextMarkAfter("е963ка207"));
        }

        [TestMethod]
        public void GetCombinationsCountInRange_Count_TypeIsInt()
        {
            Assert.IsInstanceOfType(GetCombinationsCountInRange("e963ka207","e963ka210"), typeof(int));
        }

        [TestMethod]
        public void GetCombinationsCountInRange_Count_AreEquals()
        {
            // Only the middle digits differ, 963 minus 960, so the count is 3, not 4: one of the
            // two bounds is not counted.
            Assert.AreEqual(GetCombinationsCountInRange("e960ka210", "e963ka210"),3);
        }

        [TestMethod]
        public void GetNextMarkAfter_NextMark_AreEquals()
        {
            // Only the three middle digits go up by one, 963 to 964, and the letters and the
            // trailing digits stay the same.
            Assert.AreEqual(GetNextMarkAfter("e963ka207"),"e964ka207" );
        }

        [TestMethod]
        public void GetNextMarkAfter_NextMark_AreNotEqual()
        {
            Assert.AreNotEqual(GetNextMarkAfter("e963ka207"), "e963ka207");
        }

        [TestMethod]
        public void GetNextMarkAfter_Past999_AreEquals()
        {
            // The digits restart at 000 and the leading letter moves on, wrapping from z to a
            // (Z to A) with a carry into the letter at index 5.
            Assert.AreEqual(GetNextMarkAfter("y999bc045"), "z000bc045");
            Assert.AreEqual(GetNextMarkAfter("z999bc045"), "a000bd045");
            // A carry past z at index 5 has nowhere to go, and this is reported with the same "s"
            // as a malformed plate.
            Assert.AreEqual(GetNextMarkAfter("z999bz045"), "s");
            Assert.AreEqual(GetNextMarkAfter("Z999BC045"), "A000BD045");
        }

        [TestMethod]
        public void HardMethod_GetNextMarkAfterInRange_Past999_AreEqual()
        {
            Assert.AreEqual(GetNextMarkAfterInRange("a999bc045", "a000bc045", "c000bc045"), "b000bc045");
            Assert.AreEqual(GetNextMarkAfterInRange("z999bc045", "a000bc045", "zzzzzzzzz"), "a000bd045");
            // In the range form the same overflow is reported as "out of stock" rather than "s".
            Assert.AreEqual(GetNextMarkAfterInRange("z999bz045", "a000bc045", "zzzzzzzzz"), "out of stock");
            Assert.AreEqual(GetNextMarkAfterInRange("Z999BZ045", "A000BC045", "zzzzzzzzz"), "out of stock");
        }

        [TestMethod]
        public void HardMethod_GetNextMarkAfterInRange_NextMark_AreEqual()
        {
            // "k921na193" sorts before the range start "k921na194", so "out of stock" is expected
            // even though its successor "k922na193" equals the range end.
            Assert.AreEqual(GetNextMarkAfterInRange("k921na193","k921na194","k922na193"),"out of stock" );
        }

        [TestMethod]
        public void HardMethod_GetNextMarkAfter_WrongMark()
        {
           // A malformed plate is reported by the return value "s", not by an exception.
           Assert.AreEqual(GetNextMarkAfter("aa99999aaaa9999"), "s");
        }

        [TestMethod]
        public void HardMethod_GetNextMarkAfterInRange_WrongMark()
        {
            // The first plate sorts before the range start, so the range check answers first.
            Assert.AreEqual(GetNextMarkAfterInRange("aa99999aaaa9999", "adas1424sadg",
                    "gfk5430fdsk39"), "out of stock");
        }

        [TestMethod]
        public void HardMethod_GetCombinationsCountInRange_WrongMark()
        {
            // Malformed bounds give 0 rather than an exception.
            Assert.AreEqual(GetCombinationsCountInRange("aa99999aaaa9999","dsifj39240fdskno"), 0);
        }

    }
}
