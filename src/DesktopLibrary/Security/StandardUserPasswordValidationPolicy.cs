/*
 * Checks a password against a fixed policy and reports the first failure as an exception. The
 * length must lie between MinPasswordLength and MaxPasswordLength inclusive, and every character
 * must come from the lowercase, uppercase or digit set. Each of those three classes must also
 * occur at least once, and a normal return means the password passed.
 */
using CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy;
using Interfaces.Security;
using OnlineSOs.Misc;
using System;

namespace DesktopLibrary.Security
{
    public class StandardUserPasswordValidationPolicy : IUserPasswordValidationPolicy
    {
        #region Fields

        private string _LowerCase = "abcdefghijklmnopqrstuvwxyz";
        private string _UpperCase = "ABCDEFGHIJKLMNPQRSTUVWXYZ";
        private string _Numbers = "1234567890";

        #endregion Fields

        #region IUserPasswordValidationPolicy

        public void ValidateUserPassword(ProtectedString password)
        {
            // Works on a plain string copy from GetData; a null password throws here, before the
            // try, so the finally does not run.
            string lDup_Password = password.GetData();
            {
                try
                {
                    // Length is checked before any character, so "ab!" fails on length (3 is below
                    // 6) rather than on the '!'.
                    if ((lDup_Password.Length < MinPasswordLength) ||
                         (lDup_Password.Length > MaxPasswordLength))
                    {
                        throw new UserPasswordValidationPolicyInvalidLengthException(lDup_Password.Length, null/*Inner exception*/);
                    }
                    Int32 lLowerCaseCount = 0;
                    Int32 lUpperCaseCount = 0;
                    Int32 lNumberCaseCount = 0;

                    for (Int32 lIter1 = 0; lIter1 < lDup_Password.Length; lIter1++)
                    {
                        // Characters are tried against the lowercase, uppercase and digit sets in
                        // that order, and the first one in none of them throws at once; "Abc12!"
                        // fails at the '!'.
                        Char lChar = lDup_Password[lIter1];

                        if (_LowerCase.IndexOf(lChar) >= 0)
                        {
                            lLowerCaseCount++;
                        }
                        else if (_UpperCase.IndexOf(lChar) >= 0)
                        {
                            lUpperCaseCount++;
                        }
                        else if (_Numbers.IndexOf(lChar) >= 0)
                        {
                            lNumberCaseCount++;
                        }
                        else
                        {
                            throw new UserPasswordValidationPolicyInvalidCharacterException(null/*Inner exception*/);
                        }
                    }
                    // All three missing-class checks raise the same exception type. For example,
                    // "abc123" passes the length and character checks but fails here because it
                    // has no uppercase letter.
                    if (lLowerCaseCount == 0)
                    {
                        throw new UserPasswordValidationPolicyRequestedCharactersMissingException(null/*Inner exception*/);
                    }
                    if (lUpperCaseCount == 0)
                    {
                        throw new UserPasswordValidationPolicyRequestedCharactersMissingException(null/*Inner exception*/);
                    }
                    if (lNumberCaseCount == 0)
                    {
                        throw new UserPasswordValidationPolicyRequestedCharactersMissingException(null/*Inner exception*/);
                    }
                }
                finally
                {
                    lDup_Password = "";
                }
            }
            return;
        }

        public int MinPasswordLength
        { get { return 6; } }

        public int MaxPasswordLength
        { get { return 20; } }

        #endregion IUserPasswordValidationPolicy
    }
}
