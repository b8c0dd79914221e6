/*
 * A markup extension that gives a dependency property a fixed value, with an optional separate
 * value used only at design time. The chosen value may itself be a markup extension, which is
 * resolved in turn, or it is converted to the property's type.
 */
using System;

using System.ComponentModel;

using System.Windows;
using System.Windows.Markup;

namespace Heimdal.Views.Users
{
	public class ValueExtension : MarkupExtension
	{
		public ValueExtension()
		{}

		public ValueExtension(object value)
		{
			this.Value = value;
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			var target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
			var property = target.TargetProperty as DependencyProperty;
			var element = target.TargetObject as DependencyObject;

			// When the target is not a dependency property on a dependency object, the extension
			// returns itself rather than a value.
			if (element == null || property == null)
				return this;

			// DesignValue wins only in the designer and only when it was set, otherwise Value is
			// used.
			var value = DesignerProperties.GetIsInDesignMode(element) && DesignValue != DependencyProperty.UnsetValue
					? DesignValue
					: Value;

			// UnsetValue or null is handed back as is, with no conversion attempted.
			if (value == DependencyProperty.UnsetValue || value == null)
				return value;

			if (value is MarkupExtension)
				return ((MarkupExtension)value).ProvideValue(serviceProvider);

			// return conversion if the value isn't the same type as the property
			if (!property.PropertyType.IsInstanceOfType(value))
			{
				// For example, Value "Red" on a Brush property is not a Brush, so the brush
				// converter builds one from the string.
				return TypeDescriptor.GetConverter(property.PropertyType).ConvertFrom(value);
			}

			return value;
		}

		[ConstructorArgument("value")]
		public object Value { get; set; } = DependencyProperty.UnsetValue;

		public object DesignValue { get; set; } = DependencyProperty.UnsetValue;
	}
}
