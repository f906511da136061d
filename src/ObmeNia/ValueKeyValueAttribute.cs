using System;

namespace ObmeNia
{
    /// <summary>
    /// Tags an enum member with its code (first argument) and its description text (second).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ValueKeyValueAttribute : Attribute
    {
        public ValueKeyValueAttribute(string Value, string Text)
        {
            this.Value = Value;
            this.Text = Text;
        }

        public string Value { get; }

        public string Text { get; }
    }
}
