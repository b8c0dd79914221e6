/*
 * Gives the program its authentication key text, read through a delegate that returns the current
 * string groups.
 */
using System;
using Interfaces.Services.IO.LanguagesService;
using Strings;

namespace CLIQ_Express
{
    public class CliqExpressStrings : IProgramDependentStrings
    {
        private readonly Func<StringGroups> _stringGroups;

        public CliqExpressStrings(Func<StringGroups> stringGroups) =>
            _stringGroups =
                stringGroups;

        /// <summary>
        /// Invokes the delegate on every read, so the result is never cached.
        /// </summary>
        public string AuthenticationKey =>
            _stringGroups.Invoke()
                         .StringGroup_AdminToolAAKeyList.CLIQExpressKey;
    }
}
