/*
 * Property attribute that also acts as a converter, rendering the value's own text with a fixed
 * comment.
 */
using System;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EntityCommentAttribute : System.Attribute, IEntityFieldConverter
    {
        private readonly string _comment;

        public EntityCommentAttribute(string comment)
        {
            _comment = comment;
        }

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            // SomeNotNull leaves the comment empty when null was passed.
            return new ValueEntityWithOptionalComment(entity.ToString(), _comment.SomeNotNull()); 
        }
    }
}
