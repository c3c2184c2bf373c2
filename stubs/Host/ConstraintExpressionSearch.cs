// Stands in for the iOS/Android platform head, which can't run here: the platform's search of a
// layout constraint's expression for the views it reads (RelativeLayout asks for it).
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms.Internals;

namespace BelneTo.DEM.Host
{
    internal class ConstraintExpressionSearch : ExpressionVisitor, IExpressionSearch
    {
        private readonly List<object> found = new List<object>();

        public List<T> FindObjects<T>(Expression expression) where T : class
        {
            this.found.Clear();
            this.Visit(expression);
            var output = new List<T>();
            foreach (var item in this.found)
            {
                if (item is T typed && !output.Contains(typed))
                    output.Add(typed);
            }
            return output;
        }

        // A captured variable or field read from a closure: its value is what the expression uses.
        protected override Expression VisitMember(MemberExpression node)
        {
            if (node.Expression is ConstantExpression constant && node.Member is FieldInfo field)
                this.found.Add(field.GetValue(constant.Value));
            return base.VisitMember(node);
        }
    }
}
