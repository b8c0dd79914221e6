using System;
using System.Collections.Generic;
using Actions.System.SubActions;
using Interfaces.Actions;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Services;

namespace Actions.System
{
    /// <summary>
    /// The actions of one opened system. Each set of sub-actions is made on first use for this
    /// system's context and kept until DestroyActions; the list, remote PD, local PD and save actions are built here, the others
    /// come from the container, bound to the context.
    /// </summary>
    public abstract class SystemActionsBase : ActionBase, ISystemActions
    {
        private readonly IClassFactory _classFactory;
        private readonly ISystemContext _systemContext;
        private readonly Dictionary<Type, object> _subActions = new Dictionary<Type, object>();

        protected SystemActionsBase(IClassFactory classFactory, ISystemContext systemContext)
        {
            _classFactory = classFactory;
            _systemContext = systemContext;
        }

        public ICylindersActions CylindersActions => Get(Generate<ICylindersActions>);

        public IElectronicKeysActions ElectronicKeysActions => Get(Generate<IElectronicKeysActions>);

        public IKeyGroupsActions KeyGroupsActions => Get(Generate<IKeyGroupsActions>);

        public IRemotePDsActions RemotePDsActions => Get<IRemotePDsActions>(() => new RemotePDsActions(_classFactory, _systemContext));

        public ILocalPDsActions LocalPDsActions => Get<ILocalPDsActions>(() => new LocalPDsActions(_classFactory, _systemContext));

        public IKeyListActions KeyListActions => Get<IKeyListActions>(() => new KeyListActions(_classFactory, _systemContext));

        public ICylinderListActions CylinderListActions => Get<ICylinderListActions>(() => new CylinderListActions(_classFactory, _systemContext));

        public IPDListActions PDListActions => Get<IPDListActions>(() => new PDListActions(_classFactory, _systemContext));

        public ISaveSystemActions SaveSystemActions => Get<ISaveSystemActions>(() => new SaveSystemActions(_classFactory, _systemContext));

        public ICKeysActions CKeysActions => Get(Generate<ICKeysActions>);

        /// <summary>
        /// Disposes the sub-actions that can be disposed and forgets all of them.
        /// </summary>
        public void DestroyActions()
        {
            foreach (var actions in _subActions.Values)
            {
                (actions as IDisposable)?.Dispose();
            }

            _subActions.Clear();
        }

        private T Generate<T>()
        {
            return _classFactory.Actions.GenerateGenericSystemActions<T>(_systemContext);
        }

        private T Get<T>(Func<T> create)
        {
            if (!_subActions.TryGetValue(typeof(T), out object actions))
            {
                actions = create();
                _subActions.Add(typeof(T), actions);
            }

            return (T)actions;
        }
    }

    public class MechanicalSystemActions : SystemActionsBase
    {
        public MechanicalSystemActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext) { }
    }

    public class StandardCLIQSystemActions : SystemActionsBase
    {
        public StandardCLIQSystemActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext) { }
    }

    public class SMBSystemActions : SystemActionsBase
    {
        public SMBSystemActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext) { }
    }
}
