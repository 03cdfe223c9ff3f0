// Stands in for the XCode ORM's WhereExpression: a WHERE clause being built as text.
using System;
using System.Text;

namespace XCode
{
    public class WhereExpression
    {
        public WhereExpression() { Builder = new StringBuilder(); }
        public WhereExpression(String where) { Builder = new StringBuilder(where); }

        /// <summary>The clause's text.</summary>
        public StringBuilder Builder { get; set; }

        public override String ToString() { return Builder.ToString(); }

        public static implicit operator String(WhereExpression exp) { return exp == null ? null : exp.ToString(); }
        public static explicit operator WhereExpression(String where) { return new WhereExpression(where); }
    }
}
