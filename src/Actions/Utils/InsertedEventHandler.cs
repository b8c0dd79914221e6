/*
 * Event arguments that carry one extended CLIQAPI element identity, set once by the constructor
 * and exposed read-only.
 */
using System;
using CLIQAPI.Types.Diagnostics;

namespace Actions.Utils
{
    public class InsertedEventHandler : EventArgs
    {
        private CLIQAPIElementIdentityExtended _CLIQAPIElementIdentityExtended;

        /// <summary>
        /// The identity is stored as given, with no null check, so a null argument comes back as
        /// null from the property.
        /// </summary>
        public InsertedEventHandler(CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended cliqAPIElementIdentityExtended)
        {
            _CLIQAPIElementIdentityExtended = cliqAPIElementIdentityExtended;
        }

        public CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended CLIQAPIElementIdentityExtended => _CLIQAPIElementIdentityExtended;
    }
}
