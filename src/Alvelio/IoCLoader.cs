/*
 * Reads an XML configuration file, loads the plug-in assemblies it lists and registers their types
 * with the IoC container and with UI managers resolved from it. Each category has a Load method:
 * components with interfaces, views, frames, view models, commands, template selectors and style
 * selectors. Each Load method builds a short-name-to-type lookup from the assemblies listed under
 * one tag, then registers the types named under a second tag. RegisterComponentsForInstallation
 * repeats every category with tags prefixed by an installation type name and merges into the
 * lookups the Load methods built, so those must run first. Failures are rethrown as
 * category-specific exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IoCContainer;
using Interfaces.Managers;

using CustomExceptions.General.IoC.IoCLoader;

using Types.General;
using System.Xml;
using System.Reflection;

namespace Alvelio
{
     /// <summary>
     /// One instance holds one parsed configuration, and every Load method and the installation
     /// pass read their tags from that same document.
     /// </summary>
     public class IoCLoader
    {
        /// <summary>
        /// Component implementation types keyed by short name; null until LoadComponents assigns
        /// it, then replaced by a merged copy on each installation pass.
        /// </summary>
        private Dictionary<string, Type> _Types;
        /// <summary>
        /// Interface types that component entries map to; only LoadComponents sets it, so
        /// installation components must name interfaces found through the base InterfaceAssembly
        /// elements.
        /// </summary>
        private Dictionary<string, Type> _Interfaces;
        /// <summary>
        /// Like _Types, each of these lookups stays null until its own Load method runs, and each
        /// is read only by its own Register method, except that _Commands also serves command
        /// parameters.
        /// </summary>
        private Dictionary<string, Type> _ViewModels;
        private Dictionary<string, Type> _Views;
        private Dictionary<string, Type> _Frames;
        private Dictionary<string, Type> _Commands;
        private Dictionary<string, Type> _TemplateSelectors;
        private Dictionary<string, Type> _ControlTemplateSelectors;
        private Dictionary<string, Type> _StyleSelectors;
        private Dictionary<string, Type> _CellStyleSelectors;

        /// <summary>
        /// Parsed once in the constructor and queried by tag name on every later call.
        /// </summary>
        private XmlDocument _Doc;

        public IoCLoader(string fileName)
        {
            _Doc = new XmlDocument();

            // XmlDocument.Load throws on a missing file or malformed XML, so a bad configuration
            // fails at construction rather than at a later Load call.
            _Doc.Load(fileName);
        }

        /// <summary>
        /// Tag names are the enum member's name followed by the usual suffix, so a member named Lab
        /// reads LabComponentAssembly and then LabComponent. Stages run in a fixed order, each
        /// loading and registering before the next starts, and a failure leaves the earlier stages
        /// registered. If the value is not a defined member, Enum.GetName gives null and the tags
        /// become the base ones such as ComponentAssembly.
        /// </summary>
        public void RegisterComponentsForInstallation(InstallationType installationType)
        {
            try
            {
                Dictionary<string, Type> allComponents = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "ComponentAssembly");

                // On a shared short name the existing entry wins. For example, if the base lookup
                // holds Logger and the installation assembly also exports Logger, the base type
                // stays and LabComponent entries naming Logger get the base type. The existing
                // lookup must already be built, so LoadComponents has to run before this method.
                _Types = _Types.Concat(allComponents.Where(kvp => !_Types.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                // The loader's generic exceptions become component-specific ones with the original
                // kept as inner exception; every stage below follows the same pattern.
                throw new IoCLoaderComponentAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderComponentTypeAlreadyLoadedException(e.TypeName, e);
            }

            // Installation-prefixed Component elements are resolved against the merged _Types but
            // the unmerged _Interfaces.
            RegisterComponents(Enum.GetName(typeof(InstallationType), installationType) + "Component");


            try
            {
                Dictionary<string, Type> allViews = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "ViewAssembly");

                // Same merge rule as for components: a view already loaded under a short name is
                // kept over the installation's one.
                _Views = _Views.Concat(allViews.Where(kvp => !_Views.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderViewAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderViewAlreadyLoadedException(e.TypeName, e);
            }

            RegisterViews(Enum.GetName(typeof(InstallationType), installationType) + "View");


            try
            {
                Dictionary<string, Type> allFrames = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "FrameAssembly");

                _Frames = _Frames.Concat(allFrames.Where(kvp => !_Frames.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderFrameAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderFrameAlreadyLoadedException(e.TypeName, e);
            }

            // Frame entries resolve only against _Frames after the merge, so a frame that exists
            // solely in an installation assembly is found only from this point on.
            RegisterFrames(Enum.GetName(typeof(InstallationType), installationType) + "Frame");


            try
            {
                Dictionary<string, Type> allViewModels = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "ViewModelAssembly");

                // The merged lookup requires LoadViewModels to have run, as the other merges
                // require their Load methods.
                _ViewModels = _ViewModels.Concat(allViewModels.Where(kvp => !_ViewModels.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderViewModelAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderViewModelAlreadyLoadedException(e.TypeName, e);
            }

            RegisterViewModels(Enum.GetName(typeof(InstallationType), installationType) + "ViewModel");


            try
            {
                Dictionary<string, Type> allCommands = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "CommandAssembly");

                _Commands = _Commands.Concat(allCommands.Where(kvp => !_Commands.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderCommandAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderCommandAlreadyLoadedException(e.TypeName, e);
            }

            // Commands are registered before parameters, and both resolve against the same merged
            // _Commands lookup.
            RegisterCommands(Enum.GetName(typeof(InstallationType), installationType) + "Command");
            RegisterCommandParameters(Enum.GetName(typeof(InstallationType), installationType) + "CommandParameter");


            try
            {
                // The assembly tag uses the plural "Selectors" while the entry tag registered
                // afterwards is the singular "TemplateSelector"; the same split holds for the
                // three selector stages that follow.
                Dictionary<string, Type> allTemplateSelectors = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "TemplateSelectorsAssembly");

                _TemplateSelectors = _TemplateSelectors.Concat(allTemplateSelectors.Where(kvp => !_TemplateSelectors.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderTemplateSelectorAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderTemplateSelectorAlreadyLoadedException(e.TypeName, e);
            }

            RegisterTemplateSelectors(Enum.GetName(typeof(InstallationType), installationType) + "TemplateSelector");


            try
            {
                Dictionary<string, Type> allControlTemplateSelectors = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "ControlTemplateSelectorsAssembly");

                _ControlTemplateSelectors = _ControlTemplateSelectors.Concat(allControlTemplateSelectors.Where(kvp => !_ControlTemplateSelectors.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderControlTemplateAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderControlTemplateAlreadyLoadedException(e.TypeName, e);
            }

            // Control template selector entries go to their own manager, separate from data
            // template selectors.
            RegisterControlTemplateSelectors(Enum.GetName(typeof(InstallationType), installationType) + "ControlTemplateSelector");


            try
            {
                Dictionary<string, Type> allStyleSelectors = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "StyleSelectorsAssembly");

                _StyleSelectors = _StyleSelectors.Concat(allStyleSelectors.Where(kvp => !_StyleSelectors.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderStyleAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderStyleAlreadyLoadedException(e.TypeName, e);
            }

            RegisterStyleSelectors(Enum.GetName(typeof(InstallationType), installationType) + "StyleSelector");


            try
            {
                Dictionary<string, Type> allCellStyleSelectors = LoadAssemblyTypes(Enum.GetName(typeof(InstallationType), installationType) + "CellStyleSelectorsAssembly");

                _CellStyleSelectors = _CellStyleSelectors.Concat(allCellStyleSelectors.Where(kvp => !_CellStyleSelectors.ContainsKey(kvp.Key))).ToDictionary(x => x.Key, x => x.Value);
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderCellStyleAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderCellStyleAlreadyLoadedException(e.TypeName, e);
            }

            // The cell style stage is last, so a failure in any earlier stage means no cell style
            // selectors are registered for the installation.
            RegisterCellStyleSelectors(Enum.GetName(typeof(InstallationType), installationType) + "CellStyleSelector");
        }

        /// <summary>
        /// Implementations and interfaces come from separate tags and both lookups are built before
        /// registration, since each Component entry needs one of each. Both lookups are replaced,
        /// not merged, so calling this again discards installation types.
        /// </summary>
        public void LoadComponents()
        {
            try
            {
                _Types = LoadAssemblyTypes("ComponentAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderComponentAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderComponentTypeAlreadyLoadedException(e.TypeName, e);
            }


            try
            {
                _Interfaces = LoadAssemblyTypes("InterfaceAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderInterfaceAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderInterfaceTypeAlreadyLoadedException(e.TypeName, e);
            }


            // Component registration comes after both lookups exist; the manager-based Register
            // methods need IoC to resolve their managers, which these registrations can supply.
            RegisterComponents("Component");
        }

        /// <summary>
        /// Replaces _ViewModels outright, dropping types merged by an earlier installation pass,
        /// then registers the ViewModel entries.
        /// </summary>
        public void LoadViewModels()
        {
            try
            {
                _ViewModels = LoadAssemblyTypes("ViewModelAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderViewModelAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderViewModelAlreadyLoadedException(e.TypeName, e);
            }

            RegisterViewModels("ViewModel");
        }

        /// <summary>
        /// Replaces _Views and registers the View entries through the view manager.
        /// </summary>
        public void LoadViews()
        {
            try
            {
                _Views = LoadAssemblyTypes("ViewAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderViewAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderViewAlreadyLoadedException(e.TypeName, e);
            }

            RegisterViews("View");
        }

        /// <summary>
        /// Replaces _Frames and registers the Frame entries through the frame manager.
        /// </summary>
        public void LoadFrames()
        {
            try
            {
                _Frames = LoadAssemblyTypes("FrameAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderFrameAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderFrameAlreadyLoadedException(e.TypeName, e);
            }

            RegisterFrames("Frame");
        }

        /// <summary>
        /// Both Command and CommandParameter entries resolve against the one lookup built from
        /// CommandAssembly elements, so parameter types must ship in the command assemblies.
        /// </summary>
        public void LoadCommands()
        {
            try
            {
                _Commands = LoadAssemblyTypes("CommandAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderCommandAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderCommandAlreadyLoadedException(e.TypeName, e);
            }
            
            RegisterCommands("Command");
            RegisterCommandParameters("CommandParameter");
        }

        /// <summary>
        /// Replaces _TemplateSelectors and registers TemplateSelector entries as data template
        /// selectors.
        /// </summary>
        public void LoadTemplateSelectors()
        {
            try
            {
                _TemplateSelectors = LoadAssemblyTypes("TemplateSelectorsAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderTemplateSelectorAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderTemplateSelectorAlreadyLoadedException(e.TypeName, e);
            }

            RegisterTemplateSelectors("TemplateSelector");
        }

        /// <summary>
        /// Replaces _ControlTemplateSelectors and registers ControlTemplateSelector entries.
        /// </summary>
        public void LoadControlTemplateSelectors()
        {
            try
            {
                _ControlTemplateSelectors = LoadAssemblyTypes("ControlTemplateSelectorsAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderControlTemplateAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderControlTemplateAlreadyLoadedException(e.TypeName, e);
            }

            RegisterControlTemplateSelectors("ControlTemplateSelector");
        }

        /// <summary>
        /// Replaces _StyleSelectors and registers StyleSelector entries.
        /// </summary>
        public void LoadStyleSelectors()
        {
            try
            {
                _StyleSelectors = LoadAssemblyTypes("StyleSelectorsAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderStyleAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderStyleAlreadyLoadedException(e.TypeName, e);
            }

            RegisterStyleSelectors("StyleSelector");
        }

        /// <summary>
        /// Replaces _CellStyleSelectors and registers CellStyleSelector entries.
        /// </summary>
        public void LoadCellStyleSelectors()
        {
            try
            {
                _CellStyleSelectors = LoadAssemblyTypes("CellStyleSelectorsAssembly");
            }
            catch (IoCLoaderAsemblyNotLoadedException e)
            {
                throw new IoCLoaderCellStyleAsemblyNotLoadedException(e.AssemblyName, e);
            }
            catch (IoCLoaderTypeAlreadyLoadedException e)
            {
                throw new IoCLoaderCellStyleAlreadyLoadedException(e.TypeName, e);
            }

            RegisterCellStyleSelectors("CellStyleSelector");
        }

        /// <summary>
        /// Each matching element's Type and Interface attributes are resolved through the two
        /// lookups, and the pair is registered with IoC. Both names lose any generic arity before
        /// lookup, so Type="Map`2" matches the key Map. The first failing element stops the loop,
        /// with earlier elements already registered.
        /// </summary>
        private void RegisterComponents(string NodesName)
        {
            // GetElementsByTagName matches the tag at any depth of the document, in document
            // order.
            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                InstancingMode instMode = InstancingMode.Real;

                string classType = DLLNode.Attributes.GetNamedItem("Type").InnerText;
                string interfaceType = DLLNode.Attributes.GetNamedItem("Interface").InnerText;

                // Blank or whitespace-only names are rejected before any lookup.
                if (classType.Trim() == "")
                {
                    throw new IoCLoaderComponentTypeNameNotValidException(classType, null);
                }

                if (interfaceType.Trim() == "")
                {
                    throw new IoCLoaderComponentInterfaceNameNotValid(interfaceType, null);
                }


                // The attribute is optional and the mode stays Real without it. Enum.Parse takes a
                // member name or a numeric string, case-sensitively, and throws ArgumentException
                // for text it cannot parse.
                XmlNode mode = DLLNode.Attributes.GetNamedItem("InstancingMode");

                if (mode != null)
                {
                    if (Enum.Parse(typeof(InstancingMode), mode.InnerText) == null)
                    {
                        throw new IoCLoaderComponentInstancingModeNotValid(mode.InnerText, null);
                    }

                    instMode = (InstancingMode)Enum.Parse(typeof(InstancingMode), mode.InnerText);
                }


                Type t = null;

                // A miss names the type as written in the configuration, generic suffix included.
                if (!_Types.TryGetValue(RemoveGenericSuffix(classType), out t))
                {
                    throw new IoCLoaderComponentTypeNotFoundException(classType, null);
                }


                Type it = null;

                if (!_Interfaces.TryGetValue(RemoveGenericSuffix(interfaceType), out it))
                {
                    throw new IoCLoaderComponentInterfaceNotFoundException(interfaceType, null);
                }

                // The interface is the registration key and the class the implementation.
                IoC.RegisterComponent(it, t, instMode);
            }
        }

        /// <summary>
        /// Element text is the key itself, matched exactly with no generic-suffix stripping, unlike
        /// component names. The manager is resolved before the loop, so IoC must resolve
        /// IViewModelManager even when no ViewModel element exists.
        /// </summary>
        private void RegisterViewModels(string NodesName)
        {
            IViewModelManager ViewModelManager = IoC.Resolve<IViewModelManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string viewModelType = DLLNode.InnerText;


                Type vmt = null;

                if (!_ViewModels.TryGetValue(viewModelType, out vmt))
                {
                    throw new IoCLoaderViewModelTypeNotFoundException(viewModelType, null);
                }


                ViewModelManager.RegisterViewModel(vmt);
            }
        }

        private void RegisterViews(string NodesName)
        {
            // Resolved before the loop, so IViewManager must be registered even when no View
            // element exists.
            IViewManager ViewManager = IoC.Resolve<IViewManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string viewType = DLLNode.InnerText;


                Type vt = null;

                // Exact match on the element text, as for view models.
                if (!_Views.TryGetValue(viewType, out vt))
                {
                    throw new IoCLoaderViewTypeNotFoundException(viewType, null);
                }

                ViewManager.RegisterView(vt);
            }
        }

        private void RegisterFrames(string NodesName)
        {
            // Resolved up front as in the other manager-based Register methods.
            IFrameManager FrameManager = IoC.Resolve<IFrameManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string frameType = DLLNode.InnerText;


                Type ft = null;

                if (!_Frames.TryGetValue(frameType, out ft))
                {
                    throw new IoCLoaderFrameTypeNotFoundException(frameType, null);
                }


                FrameManager.RegisterFrame(ft);
            }
        }

        private void RegisterCommands(string NodesName)
        {
            // ICommandManager is resolved before the loop here and again in
            // RegisterCommandParameters.
            ICommandManager CommandManager = IoC.Resolve<ICommandManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string commandType = DLLNode.InnerText;


                Type ct = null;

                if (!_Commands.TryGetValue(commandType, out ct))
                {
                    throw new IoCLoaderCommandTypeNotFoundException(commandType, null);
                }


                CommandManager.RegisterCommand(ct);
            }
        }

        private void RegisterCommandParameters(string NodesName)
        {
            ICommandManager CommandManager = IoC.Resolve<ICommandManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string commandParameterType = DLLNode.InnerText;


                Type cpt = null;

                // Parameter types are found in _Commands, the lookup built from command
                // assemblies; there is no separate parameter lookup.
                if (!_Commands.TryGetValue(commandParameterType, out cpt))
                {
                    throw new IoCLoaderCommandParameterTypeNotFoundException(commandParameterType, null);
                }


                CommandManager.RegisterCommandParameter(cpt);
            }
        }

        private void RegisterTemplateSelectors(string NodesName)
        {
            // Each matching type is handed to the data template selector manager, one call per
            // element.
            IDataTemplateSelectorManager DataTemplateSelectorManager = IoC.Resolve<IDataTemplateSelectorManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string templateSelectorType = DLLNode.InnerText;

                
                Type dts = null;

                if (!_TemplateSelectors.TryGetValue(templateSelectorType, out dts))
                {
                    throw new IoCLoaderTemplateSelectorTypeNotFoundException(templateSelectorType, null);
                }


                DataTemplateSelectorManager.RegisterDataTemplateSelector(dts);
            }
        }

        private void RegisterControlTemplateSelectors(string NodesName)
        {
            IControlTemplateSelectorManager ControlTemplateSelectorManager = IoC.Resolve<IControlTemplateSelectorManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string templateSelectorType = DLLNode.InnerText;


                Type cts = null;

                // A miss throws the control-template exception, named after the element text.
                if (!_ControlTemplateSelectors.TryGetValue(templateSelectorType, out cts))
                {
                    throw new IoCLoaderControlTemplateTypeNotFoundException(templateSelectorType, null);
                }


                ControlTemplateSelectorManager.RegisterControlTemplateSelector(cts);
            }
        }

        private void RegisterStyleSelectors(string NodesName)
        {
            IStyleSelectorManager StyleSelectorManager = IoC.Resolve<IStyleSelectorManager>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string templateSelectorType = DLLNode.InnerText;


                Type sts = null;

                // Lookup is exact, so the element text must equal the short name the type was
                // stored under.
                if (!_StyleSelectors.TryGetValue(templateSelectorType, out sts))
                {
                    throw new IoCLoaderStyleTypeNotFoundException(templateSelectorType, null);
                }


                StyleSelectorManager.RegisterStyleSelector(sts);
            }
        }

        private void RegisterCellStyleSelectors(string NodesName)
        {
            // Cell style selector types are passed to this manager's RegisterStyleSelector method.
            ICellStyleSelectorManager CellStyleSelectorManager = IoC.Resolve<ICellStyleSelectorManager>();
            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                string templateSelectorType = DLLNode.InnerText;


                Type csts = null;

                if (!_CellStyleSelectors.TryGetValue(templateSelectorType, out csts))
                {
                    throw new IoCLoaderCellStyleTypeNotFoundException(templateSelectorType, null);
                }


                CellStyleSelectorManager.RegisterStyleSelector(csts);
            }
        }

        /// <summary>
        /// Builds a lookup of short type name to type from every assembly path listed under
        /// elements with the given tag. Keys drop the generic arity, so "Repository`1" is stored as
        /// "Repository". A name that two assemblies under one tag both export throws
        /// IoCLoaderTypeAlreadyLoadedException, so two plug-ins of the same category cannot export
        /// types with the same short name; within one assembly such types are keyed by full name. If no element has the tag, the result is an empty
        /// dictionary.
        /// </summary>
        private Dictionary<string, Type> LoadAssemblyTypes(string NodesName)
        {
            // This local shadows the _Types field; the method only returns a fresh dictionary, and
            // callers decide whether to replace or merge.
            Dictionary<string, Type> _Types = new Dictionary<string, Type>();

            foreach (XmlElement DLLNode in _Doc.GetElementsByTagName(NodesName))
            {
                Assembly assembly;

                try
                {
                    // The element text is a file path given to Assembly.LoadFrom; any failure,
                    // such as a missing file or an invalid image, is wrapped with that path.
                    assembly = Assembly.LoadFrom(DLLNode.InnerText);
                }
                catch (Exception e)
                {
                    throw new IoCLoaderAsemblyNotLoadedException(DLLNode.InnerText, e);
                }

                // Types whose namespace is exactly XamlGeneratedNamespace are left out, so they
                // are never registered or counted as duplicates.
                foreach (Type t in ExportedTypes(assembly).Where(t => t.Namespace != "XamlGeneratedNamespace"))
                {
                    try
                    {
                        // Dictionary.Add throws on a duplicate key; that exception is the
                        // duplicate-name signal. One assembly may hold one short name in several
                        // namespaces: those types are found by their full names as well, a
                        // generic one with its arity (a plain type may share its name).
                        string name = RemoveGenericSuffix(t.Name);
                        // Example: an assembly exporting A.Item, then B.Item, ends with Item and
                        // A.Item both mapped to A.Item, and B.Item mapped to B.Item. A third Item
                        // from the same assembly adds its full name the same way, since the short
                        // key still points to the first.
                        if (_Types.TryGetValue(name, out Type held) && held.Assembly == t.Assembly)
                        {
                            _Types[held.FullName] = held;
                            name = t.FullName;
                        }
                        _Types.Add(name, t);
                    }
                    catch (Exception e)
                    {
                        // The exception carries the type's Name, which for a generic type still
                        // includes its arity, such as Map`2.
                        throw new IoCLoaderTypeAlreadyLoadedException(t.Name, e);
                    }
                }
            }

            return _Types;
        }

        /// <summary>
        /// Where a library that some types derive from is not there (WPF off Windows), the types
        /// that load.
        /// </summary>
        private static IEnumerable<Type> ExportedTypes(Assembly assembly)
        {
            try
            {
                // Returns all exported types when the property succeeds.
                return assembly.ExportedTypes;
            }
            catch (ReflectionTypeLoadException e)
            {
                // ReflectionTypeLoadException.Types holds null for each type that failed to load,
                // so only the nulls are dropped and the rest are kept.
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>
        /// Cuts at the first backtick: "Map`2" gives "Map", and a name without a backtick comes
        /// back unchanged.
        /// </summary>
        private string RemoveGenericSuffix(string name)
        {
            int indexOfTick = name.IndexOf('`');

            if (indexOfTick == -1)
            {
                return name;
            }
            else
            {
                name = name.Substring(0, indexOfTick);

                return name;
            }
        }
    }
}
