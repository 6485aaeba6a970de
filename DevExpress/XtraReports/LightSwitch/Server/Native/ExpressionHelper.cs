/*
 * Returns the name of the method called in a lambda body, so x => x.Foo() gives "Foo". Conversions
 * are unwrapped recursively, which covers the boxing that Func<object> adds around a
 * value-returning call. Any other body shape returns null.
 */
using System;
using System.Linq.Expressions;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    static class ExpressionHelper {
        public static string GetMethodName<T>(Expression<Action<T>> expression) {
            return GetMethodName(expression.Body);
        }
        public static string GetMethodName(Expression<Func<object>> expression) {
            return GetMethodName(expression.Body);
        }

        static string GetMethodName(Expression expression) {
            MethodCallExpression call = expression as MethodCallExpression;
            if(call != null) {
                return call.Method.Name;
            }
            UnaryExpression expr = expression as UnaryExpression;
            if(expr != null) {
                return GetMethodName(expr.Operand);
            }
            return null;
        }
    }
}
