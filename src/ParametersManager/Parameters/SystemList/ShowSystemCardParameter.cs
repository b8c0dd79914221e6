/*
 * Collects what the system card needs: the system, its UI behaviour, a notes flag, a window title,
 * an ID card number and a system number. Three constructors chain from shortest to longest, each
 * adding one value, and all properties are read-only afterwards.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Types.General;

namespace ParametersManager.Parameters.SystemList
{
    public class ShowSystemCardParameter : BaseParameter
    {
        #region Fields
        ISystem _System;
        UIBehaviour _Behaviour;
        bool _IsForNotes;
        string _WindowTitle;
        string _IDCardNo;
        string _CYMENEXSystemNumber;
        #endregion

        #region constructors

        public ShowSystemCardParameter(
            ISystem system,
            UIBehaviour behaviour,
            bool IsForNotes,
            string WindowTitle)
        {
            _System = system;
            _Behaviour = behaviour;
            _IsForNotes = IsForNotes;
            _WindowTitle = WindowTitle;
            // Set to empty rather than left null, so receivers built with the four-argument
            // constructor read IDCardNo as an empty string.
            _IDCardNo = "";
        }

        /// <summary>
        /// Runs the four-argument constructor first, which sets IDCardNo to empty, then overwrites
        /// it with idCardNo; a null idCardNo therefore ends up null.
        /// </summary>
        public ShowSystemCardParameter(
            ISystem system,
            UIBehaviour behaviour,
            bool IsForNotes,
            string WindowTitle,
            string idCardNo) : this(system, behaviour, IsForNotes, WindowTitle)
        {
            _IDCardNo = idCardNo;
        }

        /// <summary>
        /// Chains through the five-argument constructor, so the first five values are set exactly
        /// as there before the system number is stored.
        /// </summary>
        public ShowSystemCardParameter(
           ISystem system,
           UIBehaviour behaviour,
           bool IsForNotes,
           string WindowTitle,
           string idCardNo,
           string cymenexSystemNumber) : this(system, behaviour, IsForNotes, WindowTitle, idCardNo)
        {
            // Only this constructor sets CYMENEXSystemNumber; the shorter ones leave it null, unlike
            // IDCardNo.
            _CYMENEXSystemNumber = cymenexSystemNumber;
        }

        #endregion

        #region Properties
        public ISystem System { get { return _System; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }
        public bool IsForNotes { get { return _IsForNotes; } }
        public string WindowTitle { get { return _WindowTitle; } }
        public string IDCardNo { get { return _IDCardNo; } }
        public string CYMENEXSystemNumber { get { return _CYMENEXSystemNumber; } }
        #endregion
    }
}
