/*
 * Declares one action that applies a checked or unchecked change for an id to the installation
 * rights collection passed in.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.AdminTool;

// ReSharper disable once CheckNamespace
namespace Interfaces.Actions
{
    public interface IFunctionalityActions
    {
        void FunctionalityLogicForCLIQExpress(int id, ObservableCollection<IInstallationRightsItem> functionalityData, bool isChecked);
    }
}
