/*
 * General exception for an invalid program type byte, reported through ExceptionData when nonzero.
 */
using CustomExceptions.Entities.General.Base;
using System;

namespace CustomExceptions.Entities.General
{
    public class HistoricalProgramTypeNotValidException : GeneralBaseException
    {
        /// <summary>
        /// 0 after the parameterless constructor.
        /// </summary>
        private Byte _ProgramType;

        public HistoricalProgramTypeNotValidException(Exception innerException = null) : base(innerException)
        {
        }

        /// <summary>
        /// Stores the rejected byte for catchers to read through ProgramType.
        /// </summary>
        public HistoricalProgramTypeNotValidException(Byte programType, Exception innerException = null) : base(innerException)
        {
            _ProgramType = programType;
        }

        public Byte ProgramType { get { return _ProgramType; } }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Type 0 is treated as unset and omitted; type 4 adds "ProgramType = 4".
            if (this.ProgramType != 0)
            {
                sData.AddCustomData("ProgramType = " + this.ProgramType.ToString());
            }

            return sData.ToString();
        }        
    }
}
