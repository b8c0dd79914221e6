using System;
using CustomExceptions.UIModel.Restrictions;
using Types.General;
using UIModel.UIRestrictions;
using Xunit;

namespace Backend.Tests.UIModel
{
    public class UIRestrictionsTests
    {
        [Fact]
        public void CustomPredicatesRestrictWhenOneHoldsAndKeepToTheFirstType()
        {
            var restrictions = new UIRestrictions();
            Assert.False(restrictions.IsRestrictedForCustomFunction("x"));

            Predicate<string> empty = s => s.Length == 0;
            restrictions.RestrictForCustomFunction<string>(empty);
            Assert.Throws<UIAlreadyRestrictedByThisCustomRestrictionException>(() => restrictions.RestrictForCustomFunction<string>(empty));
            Assert.Throws<UICustomFunctionTypeNotValidException>(() => restrictions.RestrictForCustomFunction<string>(new Func<string, bool>(s => true)));
            Assert.Throws<UICustomFunctionTypeNotMatchesWithPreviousException>(() => restrictions.RestrictForCustomFunction<int>(new Predicate<int>(i => true)));

            Assert.True(restrictions.IsRestrictedForCustomFunction(""));
            Assert.False(restrictions.IsRestrictedForCustomFunction("abc"));
            Assert.Throws<UICustomFunctionTypeNotMatchesWithPreviousException>(() => restrictions.IsRestrictedForCustomFunction(3));

            restrictions.RestrictForCustomFunction<string>(new Predicate<string>(s => throw new InvalidOperationException()));
            Assert.Throws<UICustomRestrictionExecutionException>(() => restrictions.IsRestrictedForCustomFunction("abc"));
        }

        [Fact]
        public void RestrictsOnlyTheListedInstallationTypesOnce()
        {
            var restrictions = new UIRestrictions();
            Assert.False(restrictions.IsRestrictedForInstallationType(InstallationType.Factory));

            restrictions.RestrictForInstallationType(new[] { InstallationType.Factory });
            Assert.True(restrictions.IsRestrictedForInstallationType(InstallationType.Factory));
            Assert.False(restrictions.IsRestrictedForInstallationType(InstallationType.AdministrationTool));
            Assert.Throws<UIAlreadyRestrictedByInstallationTypeException>(() => restrictions.RestrictForInstallationType(InstallationType.Factory));
        }
    }
}
