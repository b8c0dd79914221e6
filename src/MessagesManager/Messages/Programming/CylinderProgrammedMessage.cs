/*
 * Pairs an ICylinder with a ProgrammingCylinderSide; both are fixed at construction and exposed
 * read-only.
 */
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Managers;
using Types.Programming;

namespace MessagesManager.Messages.Programming
{
    public class CylinderProgrammedMessage : IMessageBase
    {
        #region Atributos
        private ICylinder _Cylinder;
        /// <summary>
        /// The side is stored exactly as passed; the class does not check it against the cylinder.
        /// </summary>
        private ProgrammingCylinderSide _Side;
        #endregion Atributos

        #region Constructores
        public CylinderProgrammedMessage(ICylinder cylinder,
                                         ProgrammingCylinderSide side)
        {
            _Cylinder = cylinder;
            _Side = side;
        }
        #endregion
        #region Propiedades
        public ICylinder Cylinder
        {
            get { return _Cylinder; }
        }
        public ProgrammingCylinderSide Side
        {
            get { return _Side; }
        }
        #endregion
    }
}
