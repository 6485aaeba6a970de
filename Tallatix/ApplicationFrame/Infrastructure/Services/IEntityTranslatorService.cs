// Own code: missing types of this part, written from their callers (IEntityTranslator, BaseTranslator, 110).
using System;

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
    /// <summary>
    /// Translates entities between two types through the translators registered with it.
    /// </summary>
    public interface IEntityTranslatorService
    {
        void RegisterEntityTranslator(IEntityTranslator translator);

        void RemoveEntityTranslator(IEntityTranslator translator);

        bool CanTranslate(Type targetType, Type sourceType);

        bool CanTranslate<TTarget, TSource>();

        object Translate(Type targetType, object source);

        TTarget Translate<TTarget>(object source);
    }

    /// <summary>
    /// Thrown when no translator can translate to the type asked for.
    /// </summary>
    public class EntityTranslatorException : Exception
    {
        public EntityTranslatorException()
            : base("No entity translator can translate to the type asked for.")
        {
        }

        public EntityTranslatorException(string message)
            : base(message)
        {
        }
    }
}
