using System;
using Types;
using Types.Services.Users.UserRights;

namespace OnlineSOs.Security
{
   /// <summary>
   /// This attribute is used at the secure server interfaces to dictate which users can execute certain methods.
   /// </summary>
   [AttributeUsage(AttributeTargets.Method | AttributeTargets.Interface, AllowMultiple = true)]
   public abstract class BasicAuthorizationAttribute : Attribute
   {
      /// <summary>
      /// The business authorization flags that are required to use this method.
      /// </summary>
      public BusinessAuthorizationFlags BusinessAuthorizations { get; set; }

      /// <summary>
      /// Can be used to document further why this method can only be called by these kinds of users.
      /// </summary>
      public string Comment { get; set; } = string.Empty;

      /// <summary>
      /// This only allows users with specified installation rights to use this method.
      /// </summary>
      public InstallationRightId[] InstallationRights { get; set; } = new InstallationRightId[0];

      /// <summary>
      /// This friendly name is used in the statistics report.
      /// </summary>
      public abstract string FriendlyName { get; }
   }

   /// <summary>
   /// Only factory service technicians with super rights can use the method.
   /// </summary>
   public class SuperUserAuthorizationAttribute : BasicAuthorizationAttribute
   {
      /// <inheritdoc />
      public override string FriendlyName => "Super user";
   }

   /// <summary>
   /// Only users with admin rights can use the method.
   /// </summary>
   public class AdminUserAuthorizationAttribute : BasicAuthorizationAttribute
   {
      /// <inheritdoc />
      public override string FriendlyName => "Administrator";
   }

   /// <summary>
   /// Extends authorization with specifying the user rights in order to access the method as well.
   /// </summary>
   public abstract class BaseUserRightsAuthorizationAttribute : BasicAuthorizationAttribute
   {
      /// <summary>
      /// params with no arguments gives an empty array, and the weaver then treats the attribute as
      /// allowing all rights.
      /// </summary>
      protected BaseUserRightsAuthorizationAttribute(params UserRightItemType[] rights) => Rights = rights;

      /// <summary>
      /// The user rights (incl. default ones) that are required to use this method.
      /// If specified then it has to be had at least one of these rights.
      /// </summary>
      public UserRightItemType[] Rights { get; set; }
   }

   /// <summary>
   /// This is a exceptional role in that any user is allowed to use this method. Use this wisely.
   /// </summary>
   public class AnyUserAuthorizationAttribute : BaseUserRightsAuthorizationAttribute
   {
      /// <summary>
      /// Rights can be left empty to allow any right.
      /// </summary>
      public AnyUserAuthorizationAttribute(params UserRightItemType[] rights) : base(rights)
      { }

      /// <summary>
      /// Can be use to specify whether whether it should be restricted to logged users.
      /// This property is residual from the time before CLIQ Configuration Manager where any user was still in use and it was actually required to preserve the semantics.
      /// New usage are discouraged.
      /// The default is to restrict to logged users.
      /// </summary>
      public bool IsLoggedIn { get; set; } = true;

      /// <inheritdoc />
      public override string FriendlyName => IsLoggedIn ? "Any logged user" : "Any user (incl. not logged in)";
   }

   /// <summary>
   /// Only users with factory rights can use this method.
   /// If used statistic reports should also declare to use <see cref="AdminUserAuthorizationAttribute"/>.
   /// </summary>
   public class FactoryUserAuthorizationAttribute : BaseUserRightsAuthorizationAttribute
   {
      /// <summary>
      /// Must be paired with AdminUserAuthorizationAttribute on the same target or the weaver
      /// reports an error.
      /// </summary>
      public FactoryUserAuthorizationAttribute(params UserRightItemType[] rights)
         : base(rights)
      { }

      /// <inheritdoc />
      public override string FriendlyName => "Factory user";
   }

   /// <summary>
   /// Only users with reseller rights can use this method.
   /// If used statistic reports should also declare to use <see cref="SuperUserAuthorizationAttribute"/>.
   /// </summary>
   public class ResellerUserAuthorizationAttribute : BaseUserRightsAuthorizationAttribute
   {
      /// <summary>
      /// Must be paired with SuperUserAuthorizationAttribute on the same target or the weaver
      /// reports an error.
      /// </summary>
      public ResellerUserAuthorizationAttribute(params UserRightItemType[] rights)
         : base(rights)
      { }

      /// <inheritdoc />
      public override string FriendlyName => "Reseller user";
   }
}
