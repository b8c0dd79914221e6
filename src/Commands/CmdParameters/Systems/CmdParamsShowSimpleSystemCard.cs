/*
 * Carries a system, a UI behaviour mode, a notes flag and a window title for showing a simple
 * system card; GetItem returns the stored system cast to the caller's type.
 */
using Interfaces.Entities.Systems;
using Types.General;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowSimpleSystemCard
    {
        private ISystem _System;
        private UIBehaviour _Mode;
        /// <summary>
        /// False unless set.
        /// </summary>
        private bool _IsForNotes;
        private string _WindowTitle;

        #region Properties

        public ISystem System
        {
            get => _System;
            set => _System = value;
        }

        public UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }

        public bool IsForNotes
        {
            get => _IsForNotes;
            set => _IsForNotes = value;
        }

        public string WindowTitle
        {
            get => _WindowTitle;
            set => _WindowTitle = value;
        }

        #endregion

        /// <summary>
        /// Going through object lets any T compile; a system that is not a T throws
        /// InvalidCastException, and an unset system gives null for a reference-type T.
        /// </summary>
        public T GetItem<T>()
        {
            return (T)(object)_System;
        }
    }
}
