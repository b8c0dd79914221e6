using System;
using Commands.Base;
using Interfaces.Commands;
using OnlineSOs.Entities.ElectronicProductMapping;
using Optional;

namespace ViewModels.Frames.Lists.ElectronicProducts
{
    /// <summary>
    /// A row of the mapping rule list, with the command that deletes the rule.
    /// </summary>
    public class MappingRuleViewModel : NotifyPropertyChangedBase
    {
        public MappingRuleViewModel(ExistingElectronicProductMappingSo rule)
        {
            Rule = rule;
        }

        /// <summary>
        /// Raised once the rule has been deleted on the server.
        /// </summary>
        public event EventHandler Deleted;

        public ExistingElectronicProductMappingSo Rule { get; }

        public string Name => Rule.Name;

        public string ProductId => Rule.ProductId.ValueOr(string.Empty);

        public string Features => Rule.Features.ValueOr(string.Empty);

        /// <summary>
        /// False when the user may not delete rules.
        /// </summary>
        public bool CanDelete { get; set; } = true;

        public ICommandBase CmdDelete { get; set; }

        public void OnDeleted() => Deleted?.Invoke(this, EventArgs.Empty);
    }
}
