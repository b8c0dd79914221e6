/*
 * Renders annotated entity objects as plain-text tables and appends them to a shared
 * StringBuilder. AppendConvertedContent takes a table converter and sets its header and subheader
 * from the entity type's attributes. It then adds one row per annotated property whose value is
 * not null. Each row's text comes from GetValueWithComment, which chooses a converter type, a
 * converter attribute, nested table formatting or ToString. Nested tables run the same property
 * discovery on each list item and lay out its fields through a tabular string builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CLIQAPIBasicCommands;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Conversions.BRISANIA.CLIQAPI;
using Optional;
using Optional.Collections;
using Optional.Unsafe;
using Types;
using ITabularStringBuilderFactory = CLIQAPIBasicCommands.Diagnostics.Entity.Converter.ITabularStringBuilderFactory;

namespace Actions.DiagnosticsReport
{
    public class PlainTextFormatter : IFormatter
    {
        private readonly IPlainTextTableConverterFactory _textTableConverterFactory;
        private readonly ITabularStringBuilderFactory _tabularStringBuilderFactory;

        public PlainTextFormatter(
            IPlainTextTableConverterFactory textTableConverterFactory,
            ITabularStringBuilderFactory tabularStringBuilderFactory)
        {
            _textTableConverterFactory = textTableConverterFactory;
            _tabularStringBuilderFactory = tabularStringBuilderFactory;
        }

        public void AppendConvertedContent<T>(T entity, StringBuilder content) where T : class
        {
            AddEntitySeparator(content);
            IPlainTextTableConverter plainTextTableConverter = _textTableConverterFactory.Create();

            AddOptionalHeader<T>(plainTextTableConverter);
            AddOptionalSubheader<T>(plainTextTableConverter);
            AddRows(entity, plainTextTableConverter);

            content.Append(plainTextTableConverter.GetTable());
        }

        private static void AddEntitySeparator(StringBuilder content)
        {
            // Two newlines leave one blank line between entities, and nothing is added before the
            // first entity.
            if (content.Length != 0)
            {
                content.Append((Environment.NewLine + Environment.NewLine));
            }
        }

        private static void AddOptionalHeader<T>(IPlainTextTableConverter plainTextTableConverter) where T : class
        {
            // The attribute is looked up on the static type T, not on the entity's runtime type,
            // so a subclass header shows only when T names that subclass.
            EntityHeaderAttribute header = GetFirstAttributeOfType<T, EntityHeaderAttribute>();
            if (header != null)
            {
                plainTextTableConverter.SetHeader(header.Header);
            }
        }

        private static void AddOptionalSubheader<T>(IPlainTextTableConverter plainTextTableConverter) where T : class
        {
            EntitySubheaderAttribute subheader = GetFirstAttributeOfType<T, EntitySubheaderAttribute>();
            if (subheader != null)
            {
                plainTextTableConverter.SetSubheader(subheader.Subheader);
            }
        }

        private static T2 GetFirstAttributeOfType<T1, T2>() where T1 : class where T2 : class
        {
            // ValueOrDefault turns a missing attribute into null, which the header and subheader
            // methods test for.
            return GetFirstAttributeOfType<T2>(typeof(T1)).ValueOrDefault();
        }

        private static Option<TAtt> GetFirstAttributeOfType<TAtt>(Type t) where TAtt : class
        {
            return t.GetCustomAttributes().OfType<TAtt>().FirstOrNone();
        }

        private void AddRows<T>(T entity, IPlainTextTableConverter plainTextTableConverter) where T : class
        {
            IEnumerable<EntityFieldDescription> descriptiveEntities = GetDescriptiveEntities(entity);

            // Annotated properties holding null add no row at all.
            foreach (EntityFieldDescription descEntity in descriptiveEntities.Where(p => p.Value != null))
            {
                ValueEntityWithOptionalComment valueWithComment = GetValueWithComment(entity, descEntity);

                plainTextTableConverter.AddRow(descEntity.Name, valueWithComment.Value, valueWithComment.Comment);
            }
        }

        private ValueEntityWithOptionalComment GetValueWithComment<T>(T entity, EntityFieldDescription descEntity)
            where T : class
        {
            // Order of precedence: a converter type from EntityConverterAttribute, then an
            // attribute that is itself an IEntityFieldConverter, then FormatAsTable for list
            // values, and last the value's ToString text.
            return descEntity.EntityConverter
                .Match(
                    x => x.Match(
                        t => Convert(descEntity.Value, entity, t),
                        c => c.Convert<object>(descEntity.Value)
                    ),
                    () => descEntity.FormatAsTableAttribute.Match(
                        v => FormatAsTable(descEntity),
                        () => (ValueEntityWithOptionalComment)descEntity.Value.ToString()
                    )
                );
        }

        private ValueEntityWithOptionalComment FormatAsTable(EntityFieldDescription descEntity)
        {
            // The value must be an IList or the cast throws. OfType drops null items, so a list of
            // only nulls counts as empty.
            IList<object> values = ((IList)descEntity.Value).OfType<object>().ToList();

            if (!values.Any())
            {
                // ValueOrFailure cannot fail here, because this method is only reached from the
                // branch where FormatAsTableAttribute has a value.
                return descEntity.FormatAsTableAttribute.ValueOrFailure().WhenEmpty;
            }

            return FormatAsTable(values);
        }

        private static IEnumerable<EntityFieldDescription> GetDescriptiveEntities<T>(T entity) where T : class
        {
            // Sorting by the depth of the declaring type puts base-class properties first. For C :
            // B : object, B's properties (depth 1) come before C's (depth 2). OrderBy is stable,
            // so properties at equal depth keep reflection's order.
            IOrderedEnumerable<PropertyInfo> orderedProperties = entity.GetType().GetProperties().OrderBy(p => GetInheritanceDepth<T>(p.DeclaringType));
            // Only properties with a name, converter-type, converter or FormatAsTable attribute
            // are described. All others are ignored.
            IEnumerable<EntityFieldDescription> entities = orderedProperties.Select(pi => new
            {
                pi,
                nameAttr = pi.GetInheritedCustomAttributes<EntityNameAttribute>(),
                entityConverterAttributes = pi.GetInheritedCustomAttributes<EntityConverterAttribute>(),
                entityConverters = pi.GetInheritedCustomAttributes<IEntityFieldConverter>(),
                formatAsTableAttributes = pi.GetInheritedCustomAttributes<FormatAsTableAttribute>()
            }).Where(x =>
                x.nameAttr.Count() > 0 ||
                x.entityConverterAttributes.Count() > 0 ||
                x.entityConverters.Count() > 0 ||
                x.formatAsTableAttributes.Count() > 0
            ).Select(x =>
            {
                Option<EntityNameAttribute> entityName = x.nameAttr.FirstOrDefault().SomeNotNull();
                return new EntityFieldDescription()
                {
                    PropertyName = x.pi.Name,
                    Name = entityName.Map(n => n.Name),
                    Value = x.pi.GetValue(entity),
                    EntityConverter = x.entityConverterAttributes.Select(t => t.ConverterType).FirstOrNone().Match(
                        c => Either<Type, IEntityFieldConverter>.FromLeft(c).SomeNotNull(),
                        () =>
                        {
                            // Reached only when no EntityConverterAttribute exists, so a converter
                            // type always wins over a converter attribute.
                            return x.entityConverters.FirstOrNone().Map(Either<Type, IEntityFieldConverter>.FromRight);
                        }
                    ),
                    FormatAsTableAttribute = x.formatAsTableAttributes.FirstOrNone()
                };
            });
            // ToList reads each property value once, here, instead of on every enumeration.
            return entities.ToList();
        }

        private static int GetInheritanceDepth<T>(Type t) where T : class
        {
            // Counts base-type steps down to object or ValueType. A plain class or a struct gives
            // 1, and a class deriving from that class gives 2.
            return (t == typeof(object) || t == typeof(ValueType)) ? 0 : (GetInheritanceDepth<T>(t.BaseType) + 1);
        }

        private static ValueEntityWithOptionalComment Convert(object value, object entity, Type x)
        {
            // Uses a public parameterless constructor when there is one; otherwise calls a public
            // static Create method with no arguments.
            object conv = x.GetConstructor(new Type[0]) != null
                ? Activator.CreateInstance(x)
                : x.GetMethod("Create", BindingFlags.Static | BindingFlags.Public)?.Invoke(null, new object[0]);
            IEntityFieldConverter fieldConverter = conv as IEntityFieldConverter;
            if (fieldConverter != null)
            {
                return fieldConverter.Convert<object>(value);
            }
            else if (conv.GetType().GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEntityConverter<>)))
            {
                // An IEntityConverter<> gets the whole containing entity instead of the field
                // value, through its Convert method found by name.
                return (ValueEntityWithOptionalComment)x.GetMethod("Convert")?.Invoke(conv, new object[] { entity });
            }
            else
            {
                return value.ToString();
            }
        }

        private ValueEntityWithOptionalComment FormatAsTable(IEnumerable<object> values)
        {
            string indentation = new string(' ', 2);
            ITabularStringBuilder stringBuilder = _tabularStringBuilderFactory.Create();
            foreach (object val in values)
            {
                // Each list item becomes one row. A header on the item's type starts the row with
                // "header:" and indents every caption after it by two spaces. Without a header,
                // only the first caption stays flush, because indent is set after each property.
                // Named properties A = 1 and B = null give "A:", "1", "  B:", "". With header H
                // they give "H:", "  A:", "1", "  B:", "".
                stringBuilder.AppendRow();

                bool indent = false;
                void processText(string text)
                {
                    stringBuilder.AppendField(text + ":");
                }
                IEnumerable<EntityFieldDescription> subDescriptiveEntities = GetDescriptiveEntities(val);

                GetFirstAttributeOfType<EntityHeaderAttribute>(val.GetType())
                    .MatchSome(n =>
                    {
                        processText(n.Header);
                        indent = true;
                    });

                string addIndent(string str) => (indent ? indentation : String.Empty) + str;

                void processCaption(string n)
                {
                    processText(addIndent(n));
                }

                foreach (EntityFieldDescription descEntity in subDescriptiveEntities)
                {
                    descEntity.Name.MatchSome(processCaption);

                    // The item itself is passed as the entity. A comment renders as "value
                    // (comment)", and a null value still adds an empty field.
                    Option<string> str = descEntity.Value.SomeNotNull().Map(
                        v => GetValueWithComment(val, descEntity)
                    ).Map(
                        value => value.Value + (value.Comment.Map(c => " (" + c + ")").ValueOr(String.Empty))
                    );
                    stringBuilder.AppendField(str.ValueOr(String.Empty));
                    indent = true;
                }
            }

            return stringBuilder.Build(1);
        }

        /// <summary>
        /// One annotated property: its optional display name, its value as read during discovery,
        /// the converter choice (a type on the left, an instance on the right) and any table-format
        /// attribute.
        /// </summary>
        private class EntityFieldDescription
        {
            public Option<string> Name { get; set; }

            public object Value { get; set; }

            public Option<Either<Type, IEntityFieldConverter>> EntityConverter { get; set; }

            public string PropertyName { get; set; }

            public Option<FormatAsTableAttribute> FormatAsTableAttribute { get; set; }
        }
    }
}
