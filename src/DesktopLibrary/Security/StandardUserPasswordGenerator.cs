/*
 * Builds a random six-character password into a ProtectedString, drawing every random choice from
 * a cryptographic generator. It first sets how many lowercase, uppercase and digit characters to
 * use, at least one of each. It then fills the string by picking a random group that still has
 * quota left and appending a random character from that group's set. NextRandom supplies every
 * value as an unbiased integer in a half-open range.
 */
using Interfaces.ClassFactory;
using Interfaces.Security;
using OnlineSOs.Misc;
using System;
using System.Security.Cryptography;

namespace DesktopLibrary.Security
{
    public class StandardUserPasswordGenerator : IUserPasswordGenerator

    {
        #region Fields

        private IClassFactory _ClassFactory;

        /// <summary>
        /// These sets leave out lowercase h, l, u and v, uppercase I, O, U and V, and digits 0 and
        /// 1, so those characters never appear in generated passwords.
        /// </summary>
        private string _LowerCase = "abcdefgijkmnopqrstwxyz";
        private string _UpperCase = "ABCDEFGHJKLMNPQRSTWXYZ";
        private string _Numbers = "23456789";

        #endregion Fields

        #region Constructors

        public StandardUserPasswordGenerator(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion Constructors

        #region Private Properties

        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        #endregion Private Properties

        #region IUserPasswordGenerator

        public ProtectedString GenerateUserPassword()
        {
            // Create a new ProtectedString
            ProtectedString lPassword;
            lPassword = ClassFactory.General.Security.GenerateProtectedString();

            // Now setup the random number generator
            RandomNumberGenerator lRandom = RandomNumberGenerator.Create();

            // Generate a string which has at least 1 lower and 1 upper case character
            // and 1 number
            int[] lCharCounts = new int[3];

            // Start off with at least 1 of each type
            lCharCounts[0] = NextRandom(lRandom, 1, 3);
            // The upper bound is exclusive, so each group starts with 1 or 2 characters and the
            // three together with 3 to 6; for example 2, 1, 1 leaves 2 to hand out.
            lCharCounts[1] = NextRandom(lRandom, 1, 3);
            lCharCounts[2] = NextRandom(lRandom, 1, 3);

            // Now add remaining numbers to random array items
            int lRemaining = 6 - (lCharCounts[0] + lCharCounts[1] + lCharCounts[2]);

            // Each leftover slot goes to a random group, so the counts always total exactly six
            // and no group gets more than four.
            for (int lIter1 = 0; lIter1 < lRemaining; lIter1++)
            {
                lCharCounts[NextRandom(lRandom, 0, 3)] += 1;
            }

            char lSelectedChar = 'X';

            string lAvailable = "";

            // Now generate this string
            for (int lIter1 = 0; lIter1 < 6;)
            {
                // Randomly select one from the 3 groups
                int lRandomSelection = NextRandom(lRandom, 0, 3);

                // A group with no quota left is skipped without advancing lIter1, so the loop
                // retries until six characters are appended; it ends because the counts sum to
                // six.
                if (lCharCounts[lRandomSelection] > 0)
                {
                    switch (lRandomSelection)
                    {
                        case 0:
                            lAvailable = _LowerCase;
                            break;

                        case 1:
                            lAvailable = _UpperCase;
                            break;

                        case 2:
                            lAvailable = _Numbers;
                            break;
                    }
                    lSelectedChar = lAvailable[NextRandom(lRandom, 0, lAvailable.Length)];
                    lPassword.AppendChar(lSelectedChar);
                    lCharCounts[lRandomSelection] -= 1;
                    lIter1++;
                }
            }
            return lPassword;
        }

        #endregion IUserPasswordGenerator

        #region Private Methods

        private static int NextRandom(RandomNumberGenerator random, int minValue, int maxValue)
        {
            // Rejection sampling: lLimit is the largest multiple of lRange not above
            // uint.MaxValue, and draws at or above it are redrawn so the modulo stays unbiased.
            // For lRange 8, uint.MaxValue % 8 is 7 and lLimit is 4294967288. maxValue must exceed
            // minValue, since equal bounds would divide by zero.
            uint lRange = (uint)(maxValue - minValue);
            uint lLimit = uint.MaxValue - (uint.MaxValue % lRange);
            byte[] lBytes = new byte[4];
            uint lValue;
            do
            {
                random.GetBytes(lBytes);
                lValue = BitConverter.ToUInt32(lBytes, 0);
            } while (lValue >= lLimit);
            return (int)(minValue + (lValue % lRange));
        }

        #endregion Private Methods
    }
}
