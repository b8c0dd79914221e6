/*
 * Keeps a registry that maps an interface type, plus an optional name and group, to an
 * implementation type, and builds instances of it on request. Each component is filed in the
 * default group or in a named group, and each group is a dictionary keyed by the component's
 * signature. Renaming or regrouping a registered component raises an event, and the static IoC
 * class handles it by moving the dictionary entry. Resolve finds the group and signature, then
 * picks the implementation constructor with the most parameters it can fill from caller-supplied
 * named values and from other registered components in the same group, resolving those
 * recursively. Singleton components keep their first instance on the component, while Instanced
 * ones are built anew on each call. The registry's state lives in static fields with no locking.
 */
using CustomExceptions.General.IoC;
using Interfaces.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Utilities;

namespace IoCContainer
{
    /// <summary>
    /// Carries a component's old and new group so the registry can remove it from one group's
    /// dictionary and add it to the other.
    /// </summary>
    public class ComponentGroupChangedEventArgs : EventArgs
    {
        public ComponentGroupChangedEventArgs(string oldGroup, string newGroup)
        {
            OldGroup = oldGroup;
            NewGroup = newGroup;
        }

        public string OldGroup { get; private set; }
        public string NewGroup { get; private set; }
    }

    /// <summary>
    /// Carries the group along with the old and new name, because a rename re-keys the entry only
    /// within that group's dictionary.
    /// </summary>
    public class ComponentNameChangedEventArgs : EventArgs
    {
        public ComponentNameChangedEventArgs(string group, string oldName, string newName)
        {
            Group = group;
            OldName = oldName;
            NewName = newName;
        }

        public string OldName { get; private set; }
        public string NewName { get; private set; }
        public string Group { get; private set; }
    }

	public enum InstancingMode
	{
		Singleton,
		Instanced,
		Indexed,
		// Other names the registerers and the configuration loader use for the same modes: one
		// shared instance, or a new instance on every resolve.
		SingleInstance = Singleton,
		Real = Singleton,
		Instance = Instanced,
		PerRequest = Instanced,
		Transient = Instanced,
		Mock = Instanced,
	}

	public static class IoC
    {
        /// <summary>
        /// Holds components registered with a null, empty or whitespace group; it is not stored in
        /// _Groups.
        /// </summary>
        private static IoCComponentGroup _DefaultGroup;
        /// <summary>
        /// Named groups keyed by group name; they are created on first use, and nothing here
        /// removes them, only empties them.
        /// </summary>
        private static Dictionary<string, IoCComponentGroup> _Groups;
        /// <summary>
        /// Interface types registered in any group; ResolveComponent checks it before treating a
        /// constructor parameter as resolvable, and IsEmpty reads its count.
        /// </summary>
        private static HashSet<Type> _RegisteredComponents;

        static IoC()
        {
            _DefaultGroup = new IoCComponentGroup("");
            _Groups = new Dictionary<string, IoCComponentGroup>();
            _RegisteredComponents = new HashSet<Type>();
        }

        /// <summary>
        /// Reports whether any interface type has been registered since start or since the last
        /// UnregisterAllComponents; UnregisterComponent does not remove types from the set, so it
        /// cannot make this true again.
        /// </summary>
        public static bool IsEmpty()
        {
            if (_RegisteredComponents.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static void RegisterComponent<I>()
        {
            RegisterComponent<I, I>().Instanced(InstancingMode.Instanced);
        }

        /// <summary>
        /// Returns the component so callers can chain Named, Grouped and Instanced; these run after
        /// registration, so the change events find a subscriber and the group dictionaries follow
        /// the new key.
        /// </summary>
        public static IoCComponent RegisterComponent<I,T>()
        {
            return RegisterComponent(new IoCComponent(typeof(I), typeof(T)));
        }

        public static IoCComponent RegisterComponent(Type interfaceType, Type implementationType, InstancingMode instancingMode)
        {
            return RegisterComponent(new IoCComponent(interfaceType, implementationType) { InstancingMode = instancingMode });
        }

        /// <summary>
        /// Subscribes to the component's change events, then files it under its signature in its
        /// group; a second registration with the same interface and name in the same group makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public static IoCComponent RegisterComponent(IoCComponent component)
        {
            component.OnComponentNameChanged += OnNameChanged;
            component.OnComponentGroupChanged += OnGroupChanged;
            // GetGroup maps a null, empty or whitespace group to the default group, so null here
            // means a named group that does not exist yet.
            IoCComponentGroup group = GetGroup(component.Group);
            if (group is null)
            {
                if (string.IsNullOrEmpty(component.Group.Trim()))
                {
                    _DefaultGroup.AddComponent(component);
                }
                else
                {
                    group = new IoCComponentGroup(component.Group);
                    _Groups.Add(component.Group, group);
                    group.AddComponent(component);
                }
            }
            else
            {
                group.AddComponent(component);
            }

            // Only the interface type is recorded, so the same interface under several names or
            // groups appears once.
            if (!_RegisteredComponents.Contains(component.ImplementedInterface))
            {
                _RegisteredComponents.Add(component.ImplementedInterface);
            }

            return component;
        }

        /// <summary>
        /// Removes only I's entry with an empty name in the default group; named or grouped
        /// registrations are untouched and the type stays in _RegisteredComponents.
        /// </summary>
        public static void UnregisterComponent<I>()
        {
            string signature = IoCComponent.GetSignature<I>("");
            IoCComponent component = _DefaultGroup.GetComponent(signature);
            _DefaultGroup.RemoveComponent(component);
        }

        /// <summary>
        /// Empties every group and the type set, but keeps the named group objects themselves.
        /// </summary>
        public static void UnregisterAllComponents()
        {
            _RegisteredComponents.Clear();
            foreach(IoCComponentGroup group in _Groups.Values.ToArray())
            {
                group.RemoveAllComponents();
            }

            _DefaultGroup.RemoveAllComponents();
        }

        /// <summary>
        /// Resolves from the default group with no named values; a null result, from no
        /// registration or no satisfiable constructor, becomes IoCCannotResolveTypeException.
        /// </summary>
        public static I Resolve<I>()
        {
            I resolvedComponent = Resolve<I>("", "", new IoCParameterData());
            if (resolvedComponent is null)
            {
                throw new IoCCannotResolveTypeException(typeof(I));
            }

            return resolvedComponent;
        }

        /// <summary>
        /// Same as the parameterless overload, but passes named constructor values; see
        /// IoCParameterData for their layout.
        /// </summary>
        public static I Resolve<I>(IoCParameterData parameterData)
        {
            I resolvedComponent = Resolve<I>("", "", parameterData);
            if (resolvedComponent is null)
            {
                throw new IoCCannotResolveTypeException(typeof(I));
            }
            
            return resolvedComponent;
        }

        /// <summary>
        /// Unlike the shorter overloads, this one returns default(I) rather than throwing when the
        /// group, the signature or a usable constructor is missing. The group name is trimmed
        /// before lookup, but the name goes into the signature as given, so "main" and " main" are
        /// different keys.
        /// </summary>
        public static I Resolve<I>(string group, string name, IoCParameterData parameterData)
        {
            IoCComponentGroup targetGroup = null;
            if (string.IsNullOrEmpty(group) || string.IsNullOrEmpty(group.Trim()))
            {
                targetGroup = _DefaultGroup;
            }
            else
            {
                targetGroup = GetGroup(group.Trim());
            }

            if (targetGroup is null)
                return default(I);

            IoCComponent component = targetGroup.GetComponent(IoCComponent.GetSignature<I>(name));
            if (component is null)
                return default(I);

            return ResolveComponent<I>(component, parameterData, component.InstancingMode);
        }

        /// <summary>
        /// Returns the default group for null, empty or whitespace names, and null for a named
        /// group that does not exist yet.
        /// </summary>
        private static IoCComponentGroup GetGroup(string groupName)
        {
            if (string.IsNullOrEmpty(groupName))
                return _DefaultGroup;
            string targetGroupName = groupName.Trim();
            if (string.IsNullOrEmpty(targetGroupName))
                return _DefaultGroup;

            IoCComponentGroup group = null;
            _Groups.TryGetValue(targetGroupName, out group);

            return group;
        }

        /// <summary>
        /// Dictionary.Add throws if the name is already present, so this is only called after
        /// GetGroup returned null.
        /// </summary>
        private static IoCComponentGroup AddGroup(string groupName)
        {
            IoCComponentGroup group = new IoCComponentGroup(groupName);
            _Groups.Add(groupName, group);

            return group;
        }

        /// <summary>
        /// Runs after the component's name has already changed, so both signatures are rebuilt from
        /// the event's names; component.Signature would give only the new one.
        /// </summary>
        private static void OnNameChanged(object sender, ComponentNameChangedEventArgs e)
        {
            IoCComponentGroup group = GetGroup(e.Group);
            IoCComponent component = (IoCComponent)sender;
            group.RenameComponent(component.GetSignature(e.OldName), component.GetSignature(e.NewName));
        }

        /// <summary>
        /// Removes the entry from the old group, then adds it to the new one, creating that group
        /// if needed; removal uses component.Signature, which still matches because only the group
        /// moved.
        /// </summary>
        private static void OnGroupChanged(object sender, ComponentGroupChangedEventArgs e)
        {
            IoCComponent component = (IoCComponent)sender;
            // An empty or whitespace old group means the default group; e.OldGroup must not be
            // null, since Trim is called on it.
            if (string.IsNullOrEmpty(e.OldGroup.Trim()))
            {
                _DefaultGroup.RemoveComponent(component);
            }
            else
            {
                GetGroup(e.OldGroup).RemoveComponent(component);
            }
            
            IoCComponentGroup newGroup = GetGroup(e.NewGroup);
            if (newGroup is null)
            {
                newGroup = AddGroup(e.NewGroup);
            }

            newGroup.AddComponent(component);
        }

        /// <summary>
        /// Picks a constructor, gathers its arguments, then creates or reuses the instance
        /// according to instanceMode; as a side effect it changes parameterData's used-set.
        /// </summary>
        private static I ResolveComponent<I>(IoCComponent component, IoCParameterData parameterData, InstancingMode instanceMode)
        {
            // A singleton once made is handed out as it is, whatever values made it.
            if (instanceMode == InstancingMode.Singleton && component.SingletonInstance != null)
            {
                return (I)component.SingletonInstance;
            }
            Type implementation = component.Implementation;
            ConstructorInfo ctorInfo = null;
            // Starts at -1 so a parameterless constructor (0 > -1) can still be chosen.
            int numParameters = -1;
            // DeclaredConstructors includes non-public constructors, so they are candidates too.
            IEnumerable<ConstructorInfo> constructors = implementation.GetTypeInfo().DeclaredConstructors;
            IoCComponentGroup componentGroup = GetGroup(component.Group);
            foreach(ConstructorInfo constructor in constructors)
            {
                if (constructor.IsStatic)
                {
                    continue;
                }
                // All candidates share the used-set, so it is cleared before each one is checked.
                parameterData.ResetUsedParameters();
                ParameterInfo[] parameters = constructor.GetParameters();
                bool useConstructor = true;

                foreach(ParameterInfo parameter in parameters)
                {
                    bool canResolveParameter = false;
                    // Supplied values match by parameter name only and their type is not checked
                    // here; a value of the wrong type makes ConstructorInfo.Invoke throw
                    // ArgumentException later.
                    if (parameterData.ExistsParameter(parameter.Name))
                    {
                        parameterData.SetParameterUsed(parameter.Name);
                        canResolveParameter = true;
                    }
                    if (!canResolveParameter)
                    {
                        // This checks that the type was registered and that the component's own
                        // group holds it under the empty name, which is where the resolve below looks.
                        if (_RegisteredComponents.Contains(parameter.ParameterType) && componentGroup != null && componentGroup.GetComponent(new IoCComponent(parameter.ParameterType, null).GetSignature("")) != null)
                        {
                            canResolveParameter = true;
                        }
                    }
                    if (!canResolveParameter)
                    {
                        useConstructor = false;
                        break;
                    }
                }

                // A constructor is kept only if every parameter can be filled, every supplied
                // value is consumed, and it has more parameters than the best so far; on a tie the
                // first one met stays. With ("path","a.txt") and ILogger registered in the same
                // group, () is rejected because path goes unused, (string path) is kept with 1,
                // then (string path, ILogger logger) is kept with 2.
                if (useConstructor && parameterData.AllParametersUsed() && (parameters.Length > numParameters))
                {
                    numParameters = parameters.Length;
                    ctorInfo = constructor;
                }
            }

            // With no qualifying constructor, ctorInfo stays null and the method returns
            // default(I).
            if (ctorInfo != null)
            {
                ParameterInfo[] parameters = ctorInfo.GetParameters();
                int num_parameters = parameters.Count();
                object[] rawParameters = new object[num_parameters];
                for (int i = 1; i <= num_parameters; i++)
                {
                    ParameterInfo parameterInfo = parameters[i-1];
                    // A supplied value takes precedence over a registered component for the same
                    // parameter.
                    if (parameterData.ExistsParameter(parameterInfo.Name))
                    {
                        rawParameters[i-1] = parameterData.GetParameterValue(parameterInfo.Name);
                    }
                    else
                    {
                        Type parameterType = parameters[i - 1].ParameterType;
                        // The parameter type is known only at run time, so the three-argument
                        // generic Resolve is found and closed over it by reflection. It is called
                        // with the component's group, an empty name and a fresh IoCParameterData,
                        // so the caller's named values are not passed on to dependencies.
                        MethodInfo parameterResolve = typeof(IoC).GetRuntimeMethod("Resolve", new[] { typeof(string), typeof(string), typeof(IoCParameterData) });
                        MethodInfo resolver = parameterResolve.MakeGenericMethod(parameterType);
                        object value = resolver.Invoke(null, new object[] { component.Group, "", new IoCParameterData() });
                        rawParameters[i-1] = value;
                    }
                }

                switch (instanceMode)
                {
                    // The null check is repeated because the fast path above only ran if an
                    // instance already existed; the first instance built is stored on the
                    // component and returned from then on.
                    case InstancingMode.Singleton:
                        object instanceSingleton = component.SingletonInstance;
                        if (instanceSingleton is null)
                        {
                            instanceSingleton = (I)ctorInfo.Invoke(rawParameters);
                            component.SingletonInstance = instanceSingleton;
                        }
                        return (I)instanceSingleton;
                    case InstancingMode.Instanced:
                        // Builds a new object on each call and keeps nothing.
                        return (I)ctorInfo.Invoke(rawParameters);
                    case InstancingMode.Indexed:
                        return default(I);
                    default:
                        return default(I);
                }
            }

            return default(I);
        }
    }

    /// <summary>
    /// One registration: interface, implementation, name, group, instancing mode and, for
    /// singletons, the cached instance. The data-contract members are the mode and the two types as
    /// assembly-qualified names; name, group and the cached instance are not among them.
    /// </summary>
    [DataContract]
    public class IoCComponent
    {
        public delegate void ComponentNameChangedHandler(object sender, ComponentNameChangedEventArgs e);
        public delegate void ComponentGroupChangedHandler(object sender, ComponentGroupChangedEventArgs e);
        /// <summary>
        /// IoC subscribes to these in RegisterComponent; Name, Named, Group and Grouped invoke them
        /// without a null check, so on a component that was never registered they throw
        /// NullReferenceException.
        /// </summary>
        public event ComponentNameChangedHandler OnComponentNameChanged;
        public event ComponentGroupChangedHandler OnComponentGroupChanged;

        private Type _Interface = null;
        private Type _Implementation = null;
        private string _Name = "";
        private string _Group = "";
        [DataMember(Name = "InstancingMode")]
        private InstancingMode _InstancingMode = InstancingMode.Instanced;
        /// <summary>
        /// Set on the first Singleton resolve and then returned as is; changing InstancingMode does
        /// not clear it.
        /// </summary>
        private object _SingletonInstance = null;

        public IoCComponent(Type componentInterface, Type componentImplementation)
        {
            _Interface = componentInterface;
            _Implementation = componentImplementation;
            _Name = "";
            _Group = "";
            _SingletonInstance = null;
            _InstancingMode = InstancingMode.Instanced;
        }

        public IoCComponent()
        {
            _Interface = null;
            _Implementation = null;
            _Group = "";
            _Name = "";
            _SingletonInstance = null;
            _InstancingMode = InstancingMode.Instanced;
        }

        public Type ImplementedInterface
        {
            get
            {
                return _Interface;
            }
        }

        public Type Implementation
        {
            get
            {
                return _Implementation;
            }
        }

        public string Group
        {
            get
            {
                return _Group;
            }
            set
            {
                // Assigning the current value raises no event, so the registry only sees real
                // moves.
                if (_Group == value)
                    return;
                var oldGroup = _Group;
                _Group = value;
                var e = new ComponentGroupChangedEventArgs(oldGroup, value);
                OnComponentGroupChanged.Invoke(this, e);
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name == value)
                    return;
                var oldName = _Name;
                _Name = value;
                // Passes the current group so the handler re-keys the entry in the right
                // dictionary.
                var e = new ComponentNameChangedEventArgs(_Group, oldName, value);
                OnComponentNameChanged.Invoke(this, e);
            }
        }

        public InstancingMode InstancingMode
        {
            get
            {
                return _InstancingMode;
            }
            set
            {
                // Raises no event, because the signature, and so the dictionary key, does not
                // depend on the mode.
                if (_InstancingMode == value)
                    return;
                _InstancingMode = value;
            }
        }

        /// <summary>
        /// The key the component's group stores it under; it changes with the name, which is why a
        /// rename has to go through the event.
        /// </summary>
        public string Signature
        {
            get
            {
                return GetSignature(_Name);
            }
        }

        /// <summary>
        /// The signature is the interface's type name with its generic arity marker cut out, then a
        /// dot, then the name. For example Ns.IRepo`1[Ns.A] with name "main" gives
        /// "Ns.IRepo[Ns.A].main", so each closed form of a generic interface has a key of its own.
        /// </summary>
        internal string GetSignature(string name)
        {
            return RemoveGenericSuffix(_Interface.ToString()) + "." + name;
        }

        internal static string GetSignature<I>(string name)
        {
            return RemoveGenericSuffix(typeof(I).ToString()) + "." + name;
        }

        public object SingletonInstance
        {
            get
            {
                return _SingletonInstance;
            }
            set
            {
                _SingletonInstance = value;
            }
        }

        /// <summary>
        /// Same effect as assigning Name, but returns this so registration calls can be chained.
        /// </summary>
        public IoCComponent Named(string name)
        {
            if (name != _Name)
            {
                string oldName = _Name;
                _Name = name;
                var e = new ComponentNameChangedEventArgs(_Group, oldName, name);
                OnComponentNameChanged.Invoke(this, e);
            }
            return this;
        }

        /// <summary>
        /// Same effect as assigning Group, returning this for chaining; the handler moves the entry
        /// and creates the new group if needed.
        /// </summary>
        public IoCComponent Grouped(string group)
        {
            if (group != _Group)
            {
                string oldGroup = _Group;
                _Group = group;
                var e = new ComponentGroupChangedEventArgs(oldGroup, group);
                OnComponentGroupChanged.Invoke(this, e);
            }
            return this;
        }

        public IoCComponent Instanced(InstancingMode instancingMode)
        {
            InstancingMode = instancingMode;

            return this;
        }

        /// <summary>
        /// Any exception from the serializer or the file is caught and reported as false.
        /// </summary>
        public bool SaveXML(IFile file)
        {
            try
            {
                Serializer<IoCComponent> serializer = new Serializer<IoCComponent>();
                serializer.Write(file, this);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies only the interface, implementation and mode from the read object; name and group
        /// stay as they were and no event is raised. A registered component is keyed by a signature
        /// built from its interface, so loading into one leaves it under its old key.
        /// </summary>
        public bool LoadXML(IFile file)
        {
            try
            {
                Serializer<IoCComponent> serializer = new Serializer<IoCComponent>();
                IoCComponent component = serializer.Read(file);
                this._Interface = component._Interface;
                this._Implementation = component._Implementation;
                this._InstancingMode = component._InstancingMode;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the interface as an assembly-qualified name; on read, Type.GetType returns null
        /// if the type cannot be found, which leaves _Interface null.
        /// </summary>
        [DataMember]
        private string TypeInterface
        {
            get
            {
                return _Interface.AssemblyQualifiedName;
            }
            set
            {
                _Interface = Type.GetType(value);
            }
        }
        /// <summary>
        /// The same round trip for the implementation type.
        /// </summary>
        [DataMember]
        private string TypeImplementation
        {
            get
            {
                return _Implementation.AssemblyQualifiedName;
            }
            set
            {
                _Implementation = Type.GetType(value);
            }
        }

        private static string RemoveGenericSuffix(string name)
        {
            // Cuts the arity marker at the first backtick (the backtick and its digits); the type
            // arguments after it stay.
            int trimmedLength = name.IndexOf('`');
            if (trimmedLength == -1)
                return name;
            // For A`2[B`1[C]] the first backtick belongs to A, so "`2" is removed and the result
            // is A[B`1[C]]; the inner marker stays.
            name = name.Remove(trimmedLength, 1 + name.Skip(trimmedLength + 1).TakeWhile(char.IsDigit).Count());

            return name;
        }
    }

    /// <summary>
    /// A group's components keyed by signature, so within one group each interface can be
    /// registered once per name.
    /// </summary>
    internal class IoCComponentGroup
    {
        public IoCComponentGroup(string groupName)
        {
            _Components = new Dictionary<string, IoCComponent>();
            _GroupName = groupName;
        }

        public string GroupName
        {
            get
            {
                return _GroupName;
            }
        }

        internal void AddComponent(IoCComponent component)
        {
            // Dictionary.Add throws ArgumentException when the signature is already present.
            _Components.Add(component.Signature, component);
        }

        internal void RenameComponent(string oldSignature, string newSignature)
        {
            IoCComponent component = null;
            _Components.TryGetValue(oldSignature, out component);
            _Components.Remove(oldSignature);
            // newSignature must not already be taken, or Add throws ArgumentException.
            _Components.Add(newSignature, component);
        }

        internal void RemoveComponent(IoCComponent component)
        {
            // Looks up by the component's current signature, so the name must still be the one it
            // was added under.
            _Components.Remove(component.Signature);
        }

        internal void RemoveAllComponents()
        {
            _Components.Clear();
        }

        internal IoCComponent GetComponent(string signature)
        {
            IoCComponent component = null;
            _Components.TryGetValue(signature, out component);
            return component;
        }

        private Dictionary<string, IoCComponent> _Components;
        private string _GroupName = "";
    }

    /// <summary>
    /// Named values for constructor parameters, plus a used-set that ResolveComponent fills while
    /// testing each constructor, so it can require that every supplied value is consumed.
    /// </summary>
    public class IoCParameterData
    {
        private Dictionary<string, Object> _Parameters;
        private Dictionary<string, Object> _Used;

        public IoCParameterData()
        {
            _Parameters = new Dictionary<string, Object>();
            _Used = new Dictionary<string, Object>();
            CollectParameters(new Object[] { });
        }

        public IoCParameterData(string parameterName, Object parameterValue)
        {
            _Parameters = new Dictionary<string, Object>();
            _Used = new Dictionary<string, Object>();
            CollectParameters(new Object[] { parameterName, parameterValue });
        }

        /// <summary>
        /// Takes alternating names and values: ("path", "a.txt", "size", 3) gives path = "a.txt"
        /// and size = 3.
        /// </summary>
        public IoCParameterData(params Object[] parameterData)
        {
            _Parameters = new Dictionary<string, Object>();
            _Used = new Dictionary<string, Object>();
            CollectParameters(parameterData);
        }

        public int GetNumParameters()
        {
            return _Parameters.Count;
        }

        public int GetNumParametersUsed()
        {
            return _Used.Count;
        }

        public bool ExistsParameter(string parameterName)
        {
            return _Parameters.Keys.Contains(parameterName);
        }

        public bool IsParameterUsed(string parameterName)
        {
            return _Used.ContainsKey(parameterName);
        }

        public Object GetParameterValue(string parameterName)
        {
            Object value = null;
            _Parameters.TryGetValue(parameterName, out value);
            return value;
        }

        public bool AllParametersUsed()
        {
            // Compares counts; ResolveComponent only marks names that exist, so equal counts mean
            // every supplied name was consumed.
            return GetNumParameters() == GetNumParametersUsed();
        }

        public void SetParameterUsed(string parameterName)
        {
            object value = null;
            _Parameters.TryGetValue(parameterName, out value);
            // Add throws if the name is already marked, so ResetUsedParameters must run between
            // candidates.
            _Used.Add(parameterName, value);
        }

        public void ResetUsedParameters()
        {
            _Used.Clear();
        }

        private void CollectParameters(Object[] parameterData)
        {
            // Integer division pairs the items, so 5 items give 2 pairs and the fifth is ignored.
            // A name that is not a string becomes null and Dictionary.Add throws
            // ArgumentNullException; a repeated name throws ArgumentException.
            int noOfParameters = parameterData.Length / 2;
            for (int i = 1; i <= noOfParameters; i++)
            {
                string name = parameterData[(i - 1) * 2] as string;
                Object value = parameterData[(i - 1) * 2 + 1];
                _Parameters.Add(name, value);
            }
        } // End of method CollectParameters

    } // End of class IoCParameterData

} // End of namespace IoCContainer
