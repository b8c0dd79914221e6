/*
 * Checks, at build time, the authorization attributes placed on interfaces and their methods in
 * the woven module, and changes nothing in it. For each interface and each of its methods, it maps
 * the Cecil attributes to runtime types from the assembly that defines BasicAuthorizationAttribute
 * and keeps only subclasses of it. Two checks then run on them. The first logs an error when
 * Factory is used without Admin, or Reseller without Super. The second turns each attribute into
 * sets of user types, business flags, installation rights, user rights and logged-in states, and
 * logs an error for every pair where one attribute's sets are all subsets of the other's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fody;
using Mono.Cecil;
using Optional;
using Optional.Collections;
using Optional.Linq;
using Optional.Unsafe;
using Types;
using Types.Services.Users.UserRights;

namespace OnlineSOs.Security
{
   public class AuthorizationAttributeUsageValidatorWeaver : BaseModuleWeaver
   {
      /// <summary>
      /// Keys must cover each concrete authorization attribute that can appear, because
      /// GetUserTypes indexes this dictionary directly and throws on a missing type.
      /// </summary>
      private static readonly IDictionary<Type, UserTypes> AttributeToUserTypesMapping = new Dictionary<Type, UserTypes>
      {
         { typeof(AdminUserAuthorizationAttribute), UserTypes.Admin },
         { typeof(AnyUserAuthorizationAttribute), UserTypes.Any },
         { typeof(FactoryUserAuthorizationAttribute), UserTypes.Factory },
         { typeof(ResellerUserAuthorizationAttribute), UserTypes.Reseller },
         { typeof(SuperUserAuthorizationAttribute), UserTypes.Super }
      };
      public override void Execute()
      {
         // Only interfaces are visited; the context string, such as "IName" or "IName.Method", is
         // appended to every logged error.
         foreach (var type in ModuleDefinition.GetTypes().Where(t => t.IsInterface))
         {
            ValidateAttributes(type.CustomAttributes, type.Name);
            foreach (var method in type.Methods)
            {
               ValidateAttributes(method.CustomAttributes, $"{type.Name}.{method.Name}");
            }
         }
      }

      private void ValidateAttributes(IEnumerable<CustomAttribute> attributes, string context)
      {
         // An attribute whose full name is not found in that assembly yields None and is dropped,
         // as is any type that does not derive from BasicAuthorizationAttribute.
         var authorizationAttributes = attributes.SelectMany(att =>
            GetAssemblyType(att.AttributeType).Where(IsAuthorizationAttribute).Select(type => new { Type = type, Attribute = att }).ToEnumerable()).ToArray();

         ValidateRequiredUserPairs(authorizationAttributes.Select(att => att.Type).ToArray(), context);

         CheckRedundancy(authorizationAttributes.Select(att => CreateAttributeRedundancyComparable(att.Attribute)).ToArray(), context);
      }

      static class AttributeValueExtractor
      {
         /// <summary>
         /// ValueOrFailure cannot fail here, since only attributes whose type was already resolved
         /// reach this point.
         /// </summary>
         internal static UserTypes GetUserTypes(ref EffectiveAttributeArguments a) => AttributeToUserTypesMapping[GetAssemblyType(a.customAttribute.AttributeType).ValueOrFailure()];

         internal static BusinessAuthorizationFlags GetBusinessAuthorizations(ref EffectiveAttributeArguments a) =>
            FindAndExtractNamedArgument<BusinessAuthorizationFlags>("BusinessAuthorizations", ref a).ValueOr(BusinessAuthorizationFlags.None);

         internal static IEnumerable<InstallationRightId> GetInstallationRights(ref EffectiveAttributeArguments a) =>
            FindAndExtractNamedArgument<IEnumerable<CustomAttributeArgument>>("InstallationRights", ref a).Select(s => s.Select(Extract<InstallationRightId>)).ValueOr(Enumerable.Empty<InstallationRightId>);

         /// <summary>
         /// With no constructor argument, as for Admin and Super, which take no rights, the rights
         /// set holds every UserRightItemType, so such an attribute counts as allowing all rights.
         /// </summary>
         internal static IEnumerable<UserRightItemType> GetRights(ref EffectiveAttributeArguments a) =>
            FindAndExtractFirstParameters<IEnumerable<CustomAttributeArgument>>(0, ref a).Select(s => s.Select(Extract<UserRightItemType>)).ValueOr(GetAllUserRights);

         /// <summary>
         /// Missing named arguments fall back to the same defaults the attribute classes use:
         /// IsLoggedIn true, BusinessAuthorizations None, InstallationRights empty.
         /// </summary>
         internal static bool GetIsLoggedIn(ref EffectiveAttributeArguments a) => FindAndExtractNamedArgument<bool>("IsLoggedIn", ref a).ValueOr(true);

         internal static IEnumerable<UserRightItemType> GetAllUserRights => Enum.GetValues(typeof(UserRightItemType)).Cast<UserRightItemType>();
      }

      /// <summary>
      /// For array arguments Cecil's Value is itself an array of CustomAttributeArgument, so
      /// callers extract that sequence first and then unwrap each element with this method.
      /// </summary>
      internal static T Extract<T>(CustomAttributeArgument wrapped) => (T)wrapped.Value;

      private static Option<T> FindAndExtractNamedArgument<T>(string property, ref EffectiveAttributeArguments a) => a.customAttribute.Properties.FirstOrNone(b => b.Name == property).Select(att => att.Argument).Select(Extract<T>);

      /// <summary>
      /// Skip plus FirstOrNone gives None instead of throwing when the attribute has fewer
      /// constructor arguments than the index.
      /// </summary>
      private static Option<T> FindAndExtractFirstParameters<T>(int index, ref EffectiveAttributeArguments a) => a.customAttribute.ConstructorArguments.Skip(index).FirstOrNone().Select(Extract<T>);

      private static bool IsAuthorizationAttribute(Type type) => type.IsSubclassOf(typeof(BasicAuthorizationAttribute));

      private static Option<Type> GetAssemblyType(TypeReference typeReference) => typeof(BasicAuthorizationAttribute).Assembly.GetType(typeReference.FullName).SomeNotNull();

      private void CheckRedundancy(IReadOnlyCollection<AttributeRedundancyComparable> attributes, string context)
      {
         foreach (var combination in GetCombinations(attributes))
         {
            // Each unordered pair is compared once, and every redundant pair logs its own error.
            combination.Item1.CheckForRedundnacyError(combination.Item2).MatchSome(error => LogError($"{error} ({context})"));
         }
      }

      /// <summary>
      /// Pairs each item only with later items, so [A,B,C] gives (A,B), (A,C), (B,C) and never
      /// (B,A) or (A,A).
      /// </summary>
      private static IEnumerable<Tuple<T, T>> GetCombinations<T>(IReadOnlyCollection<T> source) =>
         source.SelectMany((_, i) => source.Skip(i + 1), (item1, item2) => new Tuple<T, T>(item1, item2));

      private void ValidateRequiredUserPairs(IReadOnlyCollection<Type> types, string context)
      {
         // Both rules are checked separately, so a method with Factory and Reseller but neither
         // partner gets two errors.
         if (types.Contains(typeof(FactoryUserAuthorizationAttribute)) && !types.Contains(typeof(AdminUserAuthorizationAttribute)))
         {
            LogError($"When {nameof(FactoryUserAuthorizationAttribute)} is used you should also use {nameof(AdminUserAuthorizationAttribute)} ({context})");
         }

         if (types.Contains(typeof(ResellerUserAuthorizationAttribute)) && !types.Contains(typeof(SuperUserAuthorizationAttribute)))
         {
            LogError($"When {nameof(ResellerUserAuthorizationAttribute)} is used you should also use {nameof(SuperUserAuthorizationAttribute)} ({context})");
         }
      }

      /// <summary>
      /// Every member carries the Any bit, so a type's expanded set always includes Any; Any alone
      /// is therefore a subset of every other user type's set.
      /// </summary>
      [Flags]
      private enum UserTypes
      {
         Any      = 1,
         Factory  = 1 << 1 | Any,
         Reseller = 1 << 2 | Any,
         Super    = 1 << 3 | Any,
         Admin    = 1 << 4 | Any
      }

      private class AttributeRedundancyComparable
      {
         private readonly ISet<UserTypes>                   _userTypes;
         private readonly ISet<BusinessAuthorizationFlags>  _businessAuthorizations;
         private readonly ISet<InstallationRightId>         _installationRights;
         private readonly ISet<UserRightItemType>           _rights;
         private readonly ISet<bool>                        _isLoggedIns;

         private AttributeRedundancyComparable(ISet<UserTypes> userTypes, ISet<BusinessAuthorizationFlags> businessAuthorizations, ISet<InstallationRightId> installationRights, ISet<UserRightItemType> rights, ISet<bool> isLoggedIns)
         {
            _userTypes               = userTypes;
            _businessAuthorizations  = businessAuthorizations;
            _installationRights      = installationRights;
            _rights                  = rights;
            _isLoggedIns             = isLoggedIns;
         }

         public static AttributeRedundancyComparable Create(UserTypes userType, BusinessAuthorizationFlags businessAuthorizations, IEnumerable<InstallationRightId> installationRights, IEnumerable<UserRightItemType> rights, bool isLoggedIn)
         {
            // Not logged in means any caller, so false expands to {true,false}; {true} is then a
            // subset of it and a logged-in Any attribute is covered by a non-logged-in one.
            bool[] DenormalizeIsLoggedIn() => isLoggedIn ? new[] { true } : new[] { true, false };

            return new AttributeRedundancyComparable(ConvertToSet(ConvertFlagToValues(userType)),
               ConvertToSet(ConvertFlagToValues(businessAuthorizations)),
               ConvertToSet(installationRights),
               ConvertToSet(rights),
               ConvertToSet(DenormalizeIsLoggedIn()));
         }

         internal static ISet<T> ConvertToSet<T>(IEnumerable<T> values) => new HashSet<T>(values);

         /// <summary>
         /// One attribute is covered by another only when all five of its sets are subsets of the
         /// other's matching sets.
         /// </summary>
         private bool IsSubsetOf(AttributeRedundancyComparable second) =>
            _userTypes.IsSubsetOf(second._userTypes) && 
            _businessAuthorizations.IsSubsetOf(second._businessAuthorizations) && 
            _installationRights.IsSubsetOf(second._installationRights) && 
            _rights.IsSubsetOf(second._rights) && 
            _isLoggedIns.IsSubsetOf(second._isLoggedIns);

         /// <summary>
         /// Subset is tested in both directions, so the pair order from GetCombinations does not
         /// matter.
         /// </summary>
         public Option<string> CheckForRedundnacyError(AttributeRedundancyComparable other) =>
            IsSubsetOf(other) || other.IsSubsetOf(this) ? Option.Some<string>($"Redundant authorizations {this.ToString()} and {other.ToString()}.") : Option.None<string>();

         /// <summary>
         /// Returns each declared member the value has as a flag; for example Factory (3) gives
         /// {Any, Factory}, since 3 contains 1 and 3.
         /// </summary>
         private static IEnumerable<T> ConvertFlagToValues<T>(T value) => Enum.GetValues(typeof(T)).OfType<Enum>().ToArray().Where(((Enum)(object)value).HasFlag).OfType<T>();

         /// <summary>
         /// Shows at most five values, then appends "..." if a sixth exists; seven rights print as
         /// the first five followed by "...".
         /// </summary>
         private static string Format<T>(IEnumerable<T> values) => $"{string.Join(",", values.Take(5))}{values.Skip(5).FirstOrNone().Select(_ => "...").ValueOr(string.Empty)}";

         /// <summary>
         /// Max picks the most specific user type, e.g. {Any, Factory} prints as Factory because 3
         /// is greater than 1.
         /// </summary>
         private string UserType => _userTypes.Max().ToString();

         private string ToString() => $"{UserType}UserAuthorization(BusinessAuthorizations=[{Format(_businessAuthorizations)}], InstallationRightId=[{Format(_installationRights)}], UserRights=[{Format(_rights)}], IsLoggedIn=[{Format(_isLoggedIns)}])";
      }

      private static AttributeRedundancyComparable CreateAttributeRedundancyComparable(ICustomAttribute customAttribute)
      {
         var arguments = new EffectiveAttributeArguments { customAttribute = customAttribute };

         return AttributeRedundancyComparable.Create(AttributeValueExtractor.GetUserTypes(ref arguments), AttributeValueExtractor.GetBusinessAuthorizations(ref arguments), AttributeValueExtractor.GetInstallationRights(ref arguments), AttributeValueExtractor.GetRights(ref arguments), AttributeValueExtractor.GetIsLoggedIn(ref arguments));
      }

      /// <summary>
      /// Returns an empty sequence, so no extra assemblies are given to Fody for scanning.
      /// </summary>
      public override IEnumerable<string> GetAssembliesForScanning()
      {
         yield break;
      }

      /// <summary>
      /// Wraps the Cecil attribute so the extractor methods can all take the same argument by
      /// reference.
      /// </summary>
      private struct EffectiveAttributeArguments
      {
         public ICustomAttribute customAttribute;
      }
   }
}
