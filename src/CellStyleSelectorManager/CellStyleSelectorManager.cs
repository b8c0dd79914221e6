/*
 * Passes style selector registrations through to a register object. The register comes from the
 * constructor or, if that is null, is created on first use through the class factory. Both
 * overloads reach the register only through the lazy property, so callers need no setup beyond
 * construction.
 */
using System;
using IoCContainer;
using Interfaces.ClassFactory;
using Interfaces.Managers;


namespace CellStyleSelectorManager
{
    public class CellStyleSelectorManager : ICellStyleSelectorManager
    {
        private IClassFactory _ClassFactory;

        private ICellStyleSelectorRegister _CellStyleSelectorRegister; 


        public CellStyleSelectorManager(IClassFactory classFactory, ICellStyleSelectorRegister cellStyleSelectorRegister)
        {
            this._ClassFactory = classFactory;
            this._CellStyleSelectorRegister = cellStyleSelectorRegister;
        }

        private IClassFactory ClassFactory
        {
            get
            {
                return this._ClassFactory;
            }
        }

        private ICellStyleSelectorRegister CellStyleSelectorRegister
        {
            get
            {
                // A null register from the constructor is replaced once by a factory-made one and
                // then reused; ClassFactory must be non-null for this.
                if (this._CellStyleSelectorRegister == null)
                {
                   this._CellStyleSelectorRegister = this.ClassFactory.General.Registerers.GenerateCellStyleSelectorRegisterer();
                }

                return this._CellStyleSelectorRegister;
            }
        }


        public void RegisterStyleSelector<TStyleSelector>()
        {
            this.CellStyleSelectorRegister.RegisterStyleSelector<TStyleSelector>();
        }

        public void RegisterStyleSelector(Type t)
        {
            this.CellStyleSelectorRegister.RegisterStyleSelector(t);
        }
    }
}
