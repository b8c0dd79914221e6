using System;

namespace Commands.Annotations
{
    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC master. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Controller.View(String, String)</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
        /// <summary>
        /// No arguments are taken; the attribute only marks the parameter for analysis tools and
        /// carries no state.
        /// </summary>
        public AspMvcMasterAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC model type. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Controller.View(String, Object)</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
        /// <summary>
        /// Parameterless, so the attribute holds no data beyond its presence on the parameter.
        /// </summary>
        public AspMvcModelTypeAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC partial view. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Html.RenderPartialExtensions.RenderPartial(HtmlHelper, String)</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcPartialViewAttribute : Attribute
    {
        /// <summary>
        /// Allowed on methods as well as parameters, so a method's return can be treated as a
        /// partial view name.
        /// </summary>
        public AspMvcPartialViewAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. Allows disabling all inspections
    ///   for MVC views within a class or a method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSuppressViewErrorAttribute : Attribute
    {
        /// <summary>
        /// A marker with no state; applying it to a class covers every method in that class.
        /// </summary>
        public AspMvcSuppressViewErrorAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   specifies a display template. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Html.DisplayExtensions.DisplayForModel(HtmlHelper, String)</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute
    {
        /// <summary>
        /// Empty constructor; the mark alone tells the analyzer the string names a display
        /// template.
        /// </summary>
        public AspMvcDisplayTemplateAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    /// specifies an editor template. Use this attribute for custom wrappers similar to
    /// <c>System.Web.Mvc.Html.EditorExtensions.EditorForModel(HtmlHelper, String)</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    {
        /// <summary>
        /// Empty constructor; the mark alone tells the analyzer the string names an editor
        /// template.
        /// </summary>
        public AspMvcEditorTemplateAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    /// specifies a template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
        /// <summary>
        /// Unlike the display and editor variants, this one does not say which kind of template is
        /// meant.
        /// </summary>
        public AspMvcTemplateAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC view. Use this attribute for custom wrappers similar to
    ///   <c>System.Web.Mvc.Controller.View(Object)</c>
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcViewAttribute : Attribute
    {
        /// <summary>
        /// Also allowed on methods, so a wrapper method's return value can be treated as a view
        /// name.
        /// </summary>
        public AspMvcViewAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC view component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcViewComponentAttribute : Attribute
    {
        /// <summary>
        /// A marker with no state; presence on the parameter is all it conveys.
        /// </summary>
        public AspMvcViewComponentAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter
    ///   is an MVC view component view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcViewComponentViewAttribute : Attribute
    {
        /// <summary>
        /// Also allowed on methods, like the view attribute.
        /// </summary>
        public AspMvcViewComponentViewAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. When applied to a parameter of an attribute,
    ///   indicates that this parameter is an MVC action name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class AspMvcActionSelectorAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple is false, so one member can carry this mark only once.
        /// </summary>
        public AspMvcActionSelectorAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET MVC attribute. Indicates that marked parameter or method is a Razor section.
    ///   Use this attribute for custom wrappers similar to
    ///   <c>System.Web.WebPages.WebPageBase.RenderSection(String)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class RazorSectionAttribute : Attribute
    {
        /// <summary>
        /// May mark a method or a parameter; it holds no state.
        /// </summary>
        public RazorSectionAttribute()
        {
        }
    }
}
